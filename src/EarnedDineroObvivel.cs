/*
 * Shows the GameManager's EarnedDinero_OBVIVEL, the total that Obvivel_Coins adds to on each tap,
 * in this object's Text. The value is refreshed every frame.
 */
using UnityEngine;
using System;

[System.Serializable]
public class EarnedDineroObvivel : MonoBehaviour {

	public UnityEngine.UI.Text myText;
	public int score;
	public UnityEngine.GameObject GManager;
	
	public virtual void Start () {
		myText = this.gameObject.GetComponent<UnityEngine.UI.Text>();	
		GManager = UnityEngine.GameObject.Find("GameManager");
		
	}
	
	public virtual void Update () {
		score = ((GameManager) GManager.GetComponent(typeof(GameManager))).EarnedDinero_OBVIVEL;
		myText.text = string.Empty + score;
	}
	
	public virtual void Main () {
	}
}
