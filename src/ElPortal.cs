/*
 * When a trigger collider tagged Enemigo enters, spawns the FX prefab at the enemy's position and
 * rotation. An eighth of a second later it adds pt to that enemy's SplineAnimator passedTime.
 */
using UnityEngine ;

using System.Collections;

using System;

[System.Serializable]
public class ElPortal : MonoBehaviour {

	public float pt;
	
	public UnityEngine.Transform FX;
	
	public UnityEngine.GameObject col;

	public ElPortal () {
	}
	
	public virtual void Start () {
		
	}

	public virtual void Update () {
	}

	public virtual void OnTriggerEnter (Collider collision) {
		
		if (collision.gameObject.tag == "Enemigo")
		{
			
				UnityEngine.Object.Instantiate(FX, collision.gameObject.transform.position, collision.gameObject.transform.rotation);
				// The entering enemy is handed to the delayed coroutine, so each enemy gets its own
				// pt after the wait. The enemy must carry a SplineAnimator.
				col = collision.gameObject;
				StartCoroutine_Auto(esperaunpoco(col));
					
				
							
	    }
		

	}

	public virtual IEnumerator esperaunpoco (UnityEngine.GameObject col) {
		yield return new WaitForSeconds(0.125f);
		
				((SplineAnimator)col.GetComponent(typeof(SplineAnimator))).passedTime = ((SplineAnimator)col.GetComponent(typeof(SplineAnimator))).passedTime + pt;					
				
	}
	
	public virtual void Main () {
	}
}
