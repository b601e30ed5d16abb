/*
 * Copies the GameManager's EarnedDinero into the Text on this object every frame. The GameManager
 * object is looked up by name only once, in Start.
 */
using UnityEngine;
using System;

[System.Serializable]
public class EarnedDinero : MonoBehaviour {

	public UnityEngine.UI.Text myText;
	public int score;
	public UnityEngine.GameObject GManager;
	
	public virtual void Start () {
		myText = this.gameObject.GetComponent<UnityEngine.UI.Text>();	
		GManager = UnityEngine.GameObject.Find("GameManager");
		
	}
	
	public virtual void Update () {
		score = ((GameManager) GManager.GetComponent(typeof(GameManager))).EarnedDinero;
		myText.text = string.Empty + score;
	}
	
	public virtual void Main () {
	}
}
