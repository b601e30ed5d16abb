/*
 * A coin drop that the player taps to collect. The first tap adds its amount to the GameManager's
 * Dinero_OBVIVEL and EarnedDinero_OBVIVEL, shows MiText, destroys this object after 0.3 seconds
 * and starts dametiempo.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class Obvivel_Coins : MonoBehaviour {
	
	 public UnityEngine.GameObject MiText;		
	 public UnityEngine.GameObject MiContenedor;	
	 public int CantidadCoins = 0;
	 private bool unasolavez;	
	
	 public UnityEngine.GameObject Gmanager;
	
	public int PlayerObvivelCoins;
	
	public virtual void Start ()  {
		
		Gmanager = UnityEngine.GameObject.Find("GameManager");	
		
		 // Because the integer Random.Range leaves out 5, a drop is worth 1 to 4 coins.
		 PlayerObvivelCoins = UnityEngine.Random.Range(1,5);		
		 CantidadCoins = PlayerObvivelCoins;
	}
	
	
	public virtual void OnMouseDown () {
		// This flag blocks repeat taps, so the amount is credited only once before the object is
		// removed.
		if (unasolavez == false) {
			unasolavez = true;
			((GameManager) Gmanager.GetComponent(typeof(GameManager))).Dinero_OBVIVEL += CantidadCoins;
			((GameManager) Gmanager.GetComponent(typeof(GameManager))).EarnedDinero_OBVIVEL += CantidadCoins;	 
			MiText.SetActive(true);
			UnityEngine.Object.Destroy(this.gameObject, 0.3f);
			StartCoroutine_Auto(dametiempo());
		} 
	}
	
	public virtual IEnumerator dametiempo () {
		yield return new WaitForSeconds(1.5f);
		unasolavez = false;
		UnityEngine.Object.Destroy(this.MiContenedor);
	}
	
	public virtual void Main () {
	}
}
