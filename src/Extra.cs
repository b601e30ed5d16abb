/*
 * Each frame, adds EarnedDinero_OBVIVEL, EarnedDinero and Score, and shows the sum divided by 1000
 * with integer division: 500 + 2300 + 1200 gives 4. unasolavez writes kcyo + total + EDObvivel to
 * "Obvivel_Coins" only on the first Update, so the saved value uses first-frame totals.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Extra : MonoBehaviour {

	public Text myText;
	public int EDObvivel;
	public int EDinero;
	public int EScore;
	public GameObject GManager;
	public int suma;
	public int total;
	public int dacyo;
	public int kcyo;
	public int resuma;
	private bool doonce;

	// Use this for initialization
	void Start () {
		myText = gameObject.GetComponent<Text>();
		GManager = GameObject.Find("GameManager");
		kcyo = PlayerPrefs.GetInt ("Obvivel_Coins");
	}
	
	// Update is called once per frame
	void Update () {
		EDObvivel = GManager.GetComponent<GameManager>().EarnedDinero_OBVIVEL;
		EDinero = GManager.GetComponent<GameManager>().EarnedDinero;
		EScore = GManager.GetComponent<GameManager>().Score;
		suma = EDObvivel + EDinero + EScore;
	    total = suma / 1000;
		myText.text = "" + total;
		dacyo = EDObvivel + total;
		resuma = kcyo + total + EDObvivel;
		unasolavez ();
	}

	public virtual void unasolavez(){

		if (!doonce) {

			doonce = true;
			PlayerPrefs.SetInt ("Obvivel_Coins", resuma);
		}
	}
}
