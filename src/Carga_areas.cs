/*
 * Waits one second after the object starts, then uses a coroutine to load the scene named
 * Play_Game.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Carga_areas : MonoBehaviour {

	public Carga_areas () {
	}

	public virtual void Start ()  {
		StartCoroutine_Auto(cargaarea());
	}

	public virtual IEnumerator cargaarea () {
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Play_Game");
	}
	
	public virtual void Main () {
	}
}
