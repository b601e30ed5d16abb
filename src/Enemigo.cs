/*
 * An enemy component that takes hits in batches. Other code sets Danyo, one DanyoTipo flag,
 * TorreMatadora and BajoAtake, and the next Update runs CalcDanyos once while Vida is above zero.
 * CalcDanyos subtracts armour and the flagged resistance, then applies the result. On death it
 * pays XP and a kill to the tower, and money and score to the GameManager. It may also spawn a
 * coin, two worms, a portal or a walker, then shows death effects and destroys the object after
 * 0.3 s. Start finds the shared info-panel UI by name, and OnMouseDown fills that UI with this
 * enemy's data.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

[System.Serializable]
public class Enemigo : MonoBehaviour {

	public int HagoDanyo;

	public Transform Caminante_Transporte;

	public GameObject Quad_number;

	public GameObject Damage_res_Balas;
	public Text BalasText;
	public GameObject Damage_res_Rayo;
	public Text RayoText;
	public GameObject Damage_res_Quimico;
	public Text QuimicoText;
	public GameObject Damage_res_Impacto;
	public Text ImpactoText;
	public GameObject Damage_res_Fuego;
	public Text FuegoText;
	public GameObject Damage_res_Explosion;
	public Text ExplosionText;

	public GameObject MiModelo;
	public GameObject MiQuadVida;
	public GameObject Explosion_FX;
	public bool SoyGusano;
	public bool SoyPortal;
	public bool SoyTransporteDron;
	public Transform Gusanillos;
	public Transform GusanillosB;
	public Transform ElPortal;
	public Transform DineroObvivel;
	public GameObject FxDeath;
	public GameObject GManager;
	public GameObject TorreMatadora;

	public float ValorEnXp;
	public int ValorEnDinero;
	// INTEGER for the Score.
	public int ValorEnPuntos;
	public string MiNombre;
	public string MiDescripcion;
	public string MiStats;
	public Sprite MiImagen;
	public float Vida; 
	private float VidaInicial;
	public float Armadura; //Calculos despues de cib del daño

	public bool BajoAtake;

	//Tipos de daño
	public float Danyo;
	public bool DanyoTipoBalas;
	public bool DanyoTipoExplosivo;
	public bool DanyoTipoFuego;
	public bool DanyoTipoQuimico;
	public bool DanyoTipoElectrico;
	public bool DanyoTipoImpacto;

	public float ResistenciaBalas;
	public float ResistenciaExplosivo;
	public float ResistenciaFuego;
	public float ResistenciaQuimica;
	public float ResistenciaElectrica;
	public float ResistenciaImpacto;

	public bool TierraSolo;
	public bool AireSolo;
	public bool AguaSolo;
	public bool TierraAireAgua;

	private float danyoFinal;

	public bool Seleccionado;

	public Animator animator;
	public GameObject InfoPanel;
	public Animator animatorB;
	public GameObject InfoPanelTorre;
	public Animator animatorC;
	public GameObject Compra_Torre; 

	public GameObject MitextObj;
	public GameObject MiStatsObj;
	public GameObject MiDescriptObj;
	public GameObject MitextureObj;
	public Text myText;
	public Text myDescriptText;
	public Text myStatsText;
	public Image LaImagen;
	public GameObject healthObject;
	public Slider healthSlider;
	public bool pasavida;
	private int unodecien;
	private bool once;

	void Start () {

		// Random.Range with int bounds excludes the maximum, so this rolls 1 to 99 once per enemy.
		// The death check unodecien <= 10 hits 10 of those 99 values, about a 10% coin drop.
		unodecien = UnityEngine.Random.Range(1, 100);

		// The spawn value of Vida is kept as the health bar maximum and as the base of the
		// one-third threshold in CalcDanyos.
		VidaInicial = Vida;

		GManager = GameObject.Find("GameManager");

		healthObject = GameObject.Find("Vida_Slider");

		MitextObj = GameObject.Find("Creature_Type");
		MiDescriptObj = GameObject.Find("Creature_Description");
		MiStatsObj = GameObject.Find("Creature_Stats");
		MitextureObj = GameObject.Find("Creature_Image");

		myText = MitextObj.GetComponent<Text>();
		myStatsText = MiStatsObj.GetComponent<Text>();
		myDescriptText = MiDescriptObj.GetComponent<Text>();
		LaImagen = MitextureObj.GetComponent<Image>();

		healthSlider = healthObject.GetComponent<Slider>();

		InfoPanel = GameObject.Find ("Panel_Info");
		animator = InfoPanel.GetComponent ("Animator") as Animator;

		InfoPanelTorre = GameObject.Find ("Panel_Info_Torre");
		animatorB = InfoPanelTorre.GetComponent ("Animator") as Animator;

		Compra_Torre = GameObject.Find ("Panel_Compra_Torre");
  		animatorC = Compra_Torre.GetComponent ("Animator") as Animator;

		Damage_res_Balas = GameObject.Find("Damage_Balas_Text");
		BalasText = Damage_res_Balas.GetComponent<Text>();
		Damage_res_Rayo = GameObject.Find("Damage_Rayo_Text");
		RayoText = Damage_res_Rayo.GetComponent<Text>();
		Damage_res_Quimico = GameObject.Find("Damage_Quimico_Text");
		QuimicoText = Damage_res_Quimico.GetComponent<Text>();
		Damage_res_Impacto = GameObject.Find("Damage_Impacto_Text");
		ImpactoText = Damage_res_Impacto.GetComponent<Text>();
		Damage_res_Fuego = GameObject.Find("Damage_Fuego_Text");
		FuegoText = Damage_res_Fuego.GetComponent<Text>();
		Damage_res_Explosion = GameObject.Find("Damage_Explosion_Text");
		ExplosionText = Damage_res_Explosion.GetComponent<Text>();

	}
	
	// Update is called once per frame
	void Update () {


		// BajoAtake works as a one-shot trigger and is cleared before the calculation. Several
		// hits flagged before the same frame are therefore handled as one, and an enemy at zero or
		// below ignores further hits.
		if (BajoAtake == true && Vida > 0) {
			BajoAtake = false;
			CalcDanyos ();
		}

		// Once this enemy has been clicked, the shared slider follows its Vida every frame.
		if (pasavida == true) healthSlider.value = Vida;
	
	}

	void OnMouseDown () {

		// Clicks that land on UI elements are ignored, so pressing a panel button over an enemy
		// does not select it.
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			Seleccionado = true;

			GManager.GetComponent<GameManager>().AntiTouch.SetActive(true);	

			// These animator parameters slide the enemy panel in and push out the tower info and
			// tower purchase panels.
			animator.SetInteger("Enemy_clicked", 1) ;
			animator.SetInteger("Close", 0) ;

			animatorB.SetInteger("InfoTorreOut", 1);
			animatorB.SetInteger("InfoTorreIn", 0);

			animatorC.SetInteger("Compra_In", 0);
			animatorC.SetInteger("Compra_Out", 1);

			myText.text = MiNombre;
			myDescriptText.text = MiDescripcion;
			myStatsText.text = MiStats;
			LaImagen.sprite = MiImagen;

			//Initialize healthSlider
			healthSlider.maxValue = VidaInicial;
			// The slider is set to the current value here as well as in Update, so it is correct
			// on the first frame.
			healthSlider.value = Vida;
			pasavida = true;

			// Concatenating with an empty string turns each float resistance into text for the
			// panel.
			BalasText.text = "" + ResistenciaBalas  ;
			RayoText.text = "" + ResistenciaElectrica  ;
			QuimicoText.text = "" + ResistenciaQuimica  ;
			ImpactoText.text = "" + ResistenciaImpacto  ;
			FuegoText.text = "" + ResistenciaFuego  ;
			ExplosionText.text = "" + ResistenciaExplosivo  ;

		}


	}

	/// <summary>
	/// Worked example: Danyo 20, Armadura 5, fire flag, ResistenciaFuego 3 gives danyo1 15 and
	/// danyoFinal 12, so Vida goes from 100 to 88. All six flags are checked in turn, so if several
	/// are set the last one in this order wins, and every flag is cleared. danyoFinal is a field,
	/// so when no flag is set it keeps the previous call's value.
	/// </summary>
	public virtual void CalcDanyos(){

		float danyo1;
		danyo1 = Danyo - Armadura;

		if (DanyoTipoBalas == true) {

			danyoFinal = danyo1 - ResistenciaBalas;
			DanyoTipoBalas = false;
		} 

		if (DanyoTipoExplosivo == true){
			
			danyoFinal = danyo1 - ResistenciaExplosivo;
			DanyoTipoExplosivo = false;
			
		}

		if (DanyoTipoFuego == true) {

			danyoFinal = danyo1 - ResistenciaFuego;
			DanyoTipoFuego = false;
		} 

		if (DanyoTipoQuimico == true) {

			danyoFinal = danyo1 - ResistenciaQuimica;
			DanyoTipoQuimico = false;
		} 

		if (DanyoTipoElectrico == true) {

			danyoFinal = danyo1 - ResistenciaElectrica;
			DanyoTipoElectrico = false;
		} 

		if (DanyoTipoImpacto == true) {

			danyoFinal = danyo1 - ResistenciaImpacto;
			DanyoTipoImpacto = false;
		} 

		// Results under 1 are dropped, including negatives from high armour or resistance. For
		// example, Danyo 6, Armadura 4 and resistance 2 give 0, so no damage is done.
		if (danyoFinal >= 1) Vida = Vida - danyoFinal ;

		// With VidaInicial 90 the threshold is 30, and FxDeath turns on once Vida is 30 or less,
		// if it is assigned.
		var pasarlevida = VidaInicial / 3;

		if (!(Vida > pasarlevida) && FxDeath) {
			FxDeath.SetActive (true);
		} 

		if (Vida <= 0 ) {

			// TorreMatadora must already point at the attacking tower, because it receives the XP
			// and kill count.
			TorreMatadora.GetComponent<UI_Torretas>().MiXp = TorreMatadora.GetComponent<UI_Torretas>().MiXp + ValorEnXp;
			TorreMatadora.GetComponent<UI_Torretas>().ObjetivosAbatidos = TorreMatadora.GetComponent<UI_Torretas>().ObjetivosAbatidos + 1;

			GManager.GetComponent<GameManager>().Dinero = GManager.GetComponent<GameManager>().Dinero + ValorEnDinero;
			GManager.GetComponent<GameManager>().EarnedDinero = GManager.GetComponent<GameManager>().EarnedDinero + ValorEnDinero;

			// This is the roll from Start, about a 10% chance of a coin.
			if (unodecien <= 10) {
				Instantiate (DineroObvivel, gameObject.transform.position, gameObject.transform.rotation);
			}

			// A dying worm leaves two worms at its position. They copy its spline progress
			// (passedTime) and its route flags A, b and D. The blocks run in order, so a later
			// matching flag overrides an earlier one.
			if (SoyGusano == true) {

				Transform Gus = Instantiate (Gusanillos, gameObject.transform.position, gameObject.transform.rotation);				
				var PasarTiempo = gameObject.GetComponent<SplineAnimator>().passedTime;
				Gus.gameObject.GetComponent<SplineAnimator>().passedTime = PasarTiempo;
				
				Transform GusB = Instantiate (GusanillosB, gameObject.transform.position, gameObject.transform.rotation);
				GusB.gameObject.GetComponent<SplineAnimator>().passedTime = PasarTiempo;

				if (gameObject.GetComponent<SplineAnimator>().A == true) {

					Gus.gameObject.GetComponent<SplineAnimator>().A = true;
					Gus.gameObject.GetComponent<SplineAnimator>().b = false;
					// Instantiate Gusano2!
					GusB.gameObject.GetComponent<SplineAnimator>().A = true;
					GusB.gameObject.GetComponent<SplineAnimator>().b = false;
				}


				if (gameObject.GetComponent<SplineAnimator>().b == true) {

					Gus.gameObject.GetComponent<SplineAnimator>().A = false;
					Gus.gameObject.GetComponent<SplineAnimator>().b = true;
					// Instantiate Gusano2!
					GusB.gameObject.GetComponent<SplineAnimator>().A = false;
					GusB.gameObject.GetComponent<SplineAnimator>().b = true;
				}

				if (gameObject.GetComponent<SplineAnimator>().D == true) {

					Gus.gameObject.GetComponent<SplineAnimator>().A = false;
					Gus.gameObject.GetComponent<SplineAnimator>().b = false;
					Gus.gameObject.GetComponent<SplineAnimator>().D = true;
					// Instantiate Gusano2!
					GusB.gameObject.GetComponent<SplineAnimator>().A = false;
					GusB.gameObject.GetComponent<SplineAnimator>().b = false;
					GusB.gameObject.GetComponent<SplineAnimator>().D = true;
				}



			} 

			// once stops a second portal from spawning if the death block runs again.
			if (SoyPortal == true && !once)  {

				once = true;
				Instantiate (this.ElPortal, gameObject.transform.position, gameObject.transform.rotation);
				
			}

			if (SoyTransporteDron == true) {

				// The transport drone drops its walker at the same point along the spline.
				Transform Caminantent = Instantiate (Caminante_Transporte, gameObject.transform.position, gameObject.transform.rotation);				
				var PasarTiempoc = gameObject.GetComponent<SplineAnimator>().passedTime;
				Caminantent.gameObject.GetComponent<SplineAnimator>().passedTime = PasarTiempoc;
				
			} 								


			// The model and health quad are hidden while the number and explosion are shown, and
			// the 0.3 s delay on Destroy leaves time for these effects to appear.
			Quad_number.SetActive (true);
			Explosion_FX.SetActive (true);
			MiModelo.SetActive (false);
			MiQuadVida.SetActive (false);

			GManager.GetComponent<GameManager>().Score = GManager.GetComponent<GameManager>().Score + ValorEnPuntos;

			Destroy (gameObject, 0.3f);

		}	
	}

}
