/*
 * Holds the match state: money, premium coins, tower prices, wave and score. Start loads the area
 * prefab named by the PlayerPrefs "area" key and finds the HUD objects by name. Update refreshes
 * the HUD, and once GameFinished is set and no "Enemigo" objects remain, it calls Winner. After a
 * win or a loss, each frame schedules the remaining enemies and coins for removal after 3 s and
 * the area container after 5 s, and hides the joystick and top panel.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class GameManager : MonoBehaviour {


	public GameObject AntiTouch;

	public int Dinero;
	public int EarnedDinero;
	public int Dinero_OBVIVEL;
	public int EarnedDinero_OBVIVEL;
	public GameObject opcionesDeArea;
	public GameObject DineroObj;
	public GameObject DineroObvivelObj;
	public Text DineroTxt;
	public Text DineroObvivelTxt;

	public int NivelActual;
	public int SiguienteNivel;
	public int PrecioTorre1;
	public int PrecioTorre2;
	public int PrecioTorre3;
	public int PrecioTorre4;
	public int PrecioTorre5;
	public int PrecioTorre6;
	public int PrecioTorre7;
	public int PrecioTorre8;
	public int PrecioTorre9;
	public int PrecioTorre10;
	public int PrecioTorre11;
	public int PrecioTorre12;
	public int PrecioTorre13;
	public int PrecioTorre14;
	public int PrecioTorre1_ObviVel;
	public int PrecioTorre2_ObviVel;
	public int PrecioTorre3_ObviVel;
	public int PrecioTorre4_ObviVel;
	public int PrecioTorre5_ObviVel;
	public int PrecioTorre6_ObviVel;
	public int PrecioTorre7_ObviVel;
	public int PrecioTorre8_ObviVel;
	public int PrecioTorre9_ObviVel;
	public int PrecioTorre10_ObviVel;
	public int PrecioTorre11_ObviVel;
	public int PrecioTorre12_ObviVel;
	public int PrecioTorre13_ObviVel;
	public int PrecioTorre14_ObviVel;

	public bool GameStarted;
	public bool GameFinished;
	public bool ImWinner;
	public bool ImLooser;

	public int Oleada;
	public GameObject OleadaObj;
	public Text OleadaTxt;

	public GameObject[] EnemigosEnPantalla;
	public int EnemigosKedan;

	public GameObject[] MonedasObviVelPantalla;
	public int MonedasObviVelKedan;

	public int Score;

	public GameObject ToaErArea;
	public GameObject ContenedorArea;

	public GameObject ContenedorJoystick;
	public GameObject PanelSuperior;

	void Start () {

		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		ImWinner = false;
		ImLooser = false;

		Oleada = 1;

		int area  = PlayerPrefs.GetInt("area");
	
		Dinero_OBVIVEL = PlayerPrefs.GetInt("Obvivel_Coins");

		// Loads the prefab "Area_" plus the area number, for example "Area_4", from a Resources
		// folder and spawns it.
		ToaErArea = (GameObject)Instantiate(Resources.Load("Area_"+area, typeof(GameObject)));
		 
		PanelSuperior = GameObject.Find ("Panel_Superior" );
		ContenedorJoystick = GameObject.Find ("EasyTouchControlsCanvas" );
		ContenedorArea = GameObject.Find ("Contenedor_area" );
		opcionesDeArea = GameObject.Find ("Opciones_Area" );

	 	DineroObvivelObj = GameObject.Find("Dinero_OBVIVEL_Texto");
		OleadaObj = GameObject.Find("Oleada_Texto");

	    // Starting money comes from the OpcionesArea on "Opciones_Area", which is looked up after
	    // the area has been instantiated.
	    Dinero = opcionesDeArea.GetComponent<OpcionesArea>().DineroPaGastar;

       	DineroObj = GameObject.Find("Dinero_Text");

		DineroTxt = DineroObj.GetComponent<Text>();
		DineroObvivelTxt = DineroObvivelObj.GetComponent<Text>();
		OleadaTxt = OleadaObj.GetComponent<Text>();

		NivelActual = PlayerPrefs.GetInt ("area");

		SiguienteNivel = NivelActual + 1;

		AntiTouch = GameObject.Find("AntiTouch");

		// GameObject.Find only returns active objects, so AntiTouch is found first and then
		// hidden. Enemigo.OnMouseDown shows it again.
		AntiTouch.SetActive(false);

		// Caps the unlock target: area 29 gives 30, and area 30 gives 31, which is capped back to
		// 30.
		if (SiguienteNivel >= 30) SiguienteNivel = 30;

	}

	void Update () {


		DineroTxt.text = "" + Dinero;
		DineroObvivelTxt.text = "" + Dinero_OBVIVEL;
		OleadaTxt.text = "Wave : " + Oleada;

		// A win needs both GameFinished and zero objects tagged "Enemigo".
		if (GameFinished == true ) {
			EnemigosEnPantalla = GameObject.FindGameObjectsWithTag ("Enemigo");
			EnemigosKedan = EnemigosEnPantalla.Length;
			if (EnemigosKedan <= 0) Winner();
		}

		// This block keeps running on every frame after the result and searches the tags again
		// each time.
		if (ImLooser || ImWinner) {

			EnemigosEnPantalla = GameObject.FindGameObjectsWithTag ("Enemigo");
			EnemigosKedan = EnemigosEnPantalla.Length;

			MonedasObviVelPantalla = GameObject.FindGameObjectsWithTag ("ObviVelCoins");
 			MonedasObviVelKedan = MonedasObviVelPantalla.Length;

			for (var i = 0; i < EnemigosEnPantalla.Length; i++)
			Destroy(EnemigosEnPantalla[i], 3f);

			for (var i1 = 0; i1 < MonedasObviVelPantalla.Length; i1++)
			Destroy(MonedasObviVelPantalla[i1], 3f);

			Destroy(ContenedorArea, 5f);

			ContenedorJoystick.SetActive(false);
			PanelSuperior.SetActive(false);

			limpiador();
		}
	
	}

	public virtual void limpiador(){



	}

	/// <summary>
	/// Does nothing after a loss. It raises the unlock key for the current difficulty only when
	/// SiguienteNivel is higher. For example, Dificultad 2, SiguienteNivel 6 and a stored
	/// Block_area_Medium of 5 give 6.
	/// </summary>
	public virtual void Winner(){


		if (ImLooser == false) {
			
			ImWinner = true;

			if (PlayerPrefs.GetInt ("Dificultad") == 1 && SiguienteNivel > PlayerPrefs.GetInt ("Block_area")) PlayerPrefs.SetInt ("Block_area", SiguienteNivel);
			if (PlayerPrefs.GetInt ("Dificultad") == 2 && SiguienteNivel > PlayerPrefs.GetInt ("Block_area_Medium")) PlayerPrefs.SetInt ("Block_area_Medium", SiguienteNivel);
			if (PlayerPrefs.GetInt ("Dificultad") == 3 && SiguienteNivel > PlayerPrefs.GetInt ("Block_area_Hard")) PlayerPrefs.SetInt ("Block_area_Hard", SiguienteNivel);

		}
	}
}
