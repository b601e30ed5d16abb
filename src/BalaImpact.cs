/*
 * Removes its own GameObject half a second after a trigger collider tagged Enemigo enters it;
 * colliders with other tags are ignored.
 */
using UnityEngine;


using System;

[System.Serializable]
public class BalaImpact : MonoBehaviour {

	public BalaImpact () {
	}
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}

	public virtual void OnTriggerEnter (Collider other) {
		
		if (other.gameObject.tag == "Enemigo") UnityEngine.Object.Destroy(this.gameObject, 0.5f);
	}
	
	public virtual void Main () {
	}
}
