/*
 * Destroys the assigned Objetivo, which does not have to be this object, MatameEn seconds after
 * this component starts.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]

public class Destroy_en : MonoBehaviour {
	
	public UnityEngine.GameObject Objetivo;
	public float MatameEn;
	
	public virtual void Start () {
		StartCoroutine_Auto(kill());
	}

	public virtual IEnumerator kill () {
		yield return new WaitForSeconds(MatameEn);
		UnityEngine.Object.Destroy(Objetivo);
	}
	
	public virtual void Main () {
	}
}
