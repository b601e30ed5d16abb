/*
 * Shows one of five fixed tips, picked at random when the object starts, in the Text component on
 * the same GameObject. The constructor fills in the tip strings, and Start finds the Text, draws a
 * number and assigns the matching tip.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Advices : MonoBehaviour {

	public UnityEngine.UI.Text myText;
	
	public string Advice_1;
	public string Advice_2;
	public string Advice_3;
	public string Advice_4;
	public string Advice_5;
	
	public Advices () {
		Advice_1 = "You can Double Tap on any creature, Tower or Base to center the Camera on it";
		Advice_2 = "Some creatures drop usefull resources, remember to Tap on them to collect them";
		Advice_3 = "Your Towers will shine when they are ready to level up";
		Advice_4 = "Hold an eye for the next wave icon";
		Advice_5 = "Resources are scarce, spend your resources meaningful";
	}
	
	public virtual void Start () {
	
		myText = this.gameObject.GetComponent<UnityEngine.UI.Text>();
		
		// The integer overload of Random.Range leaves out its upper bound, so this gives 1 to 5
		// and exactly one of the five checks below matches.
		int MyRandomInt = UnityEngine.Random.Range(1,6);
		
		if (MyRandomInt == 1) myText.text = Advice_1;
		if (MyRandomInt == 2) myText.text = Advice_2;
		if (MyRandomInt == 3) myText.text = Advice_3;
		if (MyRandomInt == 4) myText.text = Advice_4;
		if (MyRandomInt == 5) myText.text = Advice_5;
	}
	
	public virtual void Update () {
	}
	
	public virtual void Main () {
	}
}
