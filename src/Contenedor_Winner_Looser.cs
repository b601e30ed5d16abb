/*
 * Shows the lose or win menu once the GameManager object, found by name in Start, reports ImLooser
 * or ImWinner. Both flags are checked every frame, and the menus are only ever switched on, never
 * hidden again.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Contenedor_Winner_Looser : MonoBehaviour {

	public UnityEngine.GameObject GManager;
	public UnityEngine.GameObject MenuLooser;
	public UnityEngine.GameObject MenuWinner;
	
	public Contenedor_Winner_Looser () {
	}
	
	public virtual void Start () {
		GManager = UnityEngine.GameObject.Find("GameManager");	
	}
	
	public virtual void Update () {
		if (((GameManager) GManager.GetComponent(typeof(GameManager))).ImLooser == true) MenuLooser.SetActive(true);
		if (((GameManager) GManager.GetComponent(typeof(GameManager))).ImWinner == true) MenuWinner.SetActive(true);
	}
	
	public virtual void Main () {
	}
}
