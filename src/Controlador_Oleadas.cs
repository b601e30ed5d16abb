/*
 * Spawns four groups of enemy prefabs one by one at Spline_1's position and rotation, after the
 * GameStarted preference has been set to 1. Update turns that preference into a one-time start and
 * launches Instanciador whenever the GameStarted field is true. A run that spawns sets the field
 * back to true after its wait, so the next frame starts another run and spawning continues as a
 * chain.
 */
using UnityEngine;
using System.Collections;
using System;


[System.Serializable]
public class Controlador_Oleadas : MonoBehaviour {

	public bool GameStarted;
	public UnityEngine.Transform Spline_1;
	
	private bool showParams;
	private int Num_Oleadas;
	public UnityEngine.Transform[] Enemigos;
	
	public int E0_cantidad;
    public float E0IntervaloOleada;
	public bool FinE0;
	public float IntervaloOleada0A1;
	
	public int E1_cantidad;
    public float E1IntervaloOleada;
	public bool FinE1;
	public float IntervaloOleada1A2;
	
	public int E2_cantidad;
    public float E2IntervaloOleada;
	public bool FinE2;
	public float IntervaloOleada2A3;
	
	public int E3_cantidad;
    public float E3IntervaloOleada;
	public bool FinE3;
	public float IntervaloOleada3A4;
	
	private bool unasolavez;
	
	public Controlador_Oleadas () {
		showParams = true;
	}
	
	public virtual void Start () {
		GameStarted = false;	  
		unasolavez = false;
	}

	public virtual void Update () {
		int PlayerGameStarted = UnityEngine.PlayerPrefs.GetInt("GameStarted");
	
		// The stored value is cleared at once so the start is consumed here, and unasolavez keeps
		// this check from running again.
		if ((unasolavez == false) && (PlayerGameStarted == 1)) {
			GameStarted = true;
			UnityEngine.PlayerPrefs.SetInt("GameStarted",0);
			unasolavez = true;
		}	
		
		// Clearing the field right after starting the coroutine allows exactly one run for each
		// time the field is set to true.
		if (GameStarted == true) {
			StartCoroutine_Auto(Instanciador());	
			GameStarted = false;	
		}
		
	}
	
	public virtual IEnumerator Instanciador () {
		
		//---1
		if (E0_cantidad >= 1) {	  
			
			// Enemigos needs at least four entries, because the groups use indices 0 to 3.
			UnityEngine.Object.Instantiate(Enemigos[0], Spline_1.position, Spline_1.rotation);
			E0_cantidad--;
			
			// This is the spacing between enemies of the group: 5 enemies at 2 seconds each appear
			// about 2 seconds apart, one per run.
			yield return new WaitForSeconds(E0IntervaloOleada);
			
			GameStarted = true;
			
		}
		else if (FinE0 == false) {
			
			// Once the group is used up, the run waits the gap between groups before setting
			// FinE0, which the next group's spawn condition requires.
			yield return new WaitForSeconds(IntervaloOleada0A1);
			FinE0 = true;
		}
		
		
		
		//---2		
		
		if ((E1_cantidad >= 1) && (FinE0 == true)) {	  
			
			// Each later group spawns only after the previous group's Fin flag is set, and then
			// follows the same count, spacing and gap pattern.
			UnityEngine.Object.Instantiate(Enemigos[1], Spline_1.position, Spline_1.rotation);
			E1_cantidad--;
			
			yield return new WaitForSeconds(E1IntervaloOleada);
	
			GameStarted = true;
					
		}
		else if ((E1_cantidad < 1) && (FinE0 == true) && (FinE1 == false)) {
			
			yield return new WaitForSeconds(IntervaloOleada1A2);
			FinE1 = true;
		}
		
		
		//---3
		
		
		if ((E2_cantidad >= 1) && (FinE1 == true)) {	  
			
			UnityEngine.Object.Instantiate(Enemigos[2], Spline_1.position, Spline_1.rotation);
			E2_cantidad--;
			
			yield return new WaitForSeconds(E2IntervaloOleada);
	
			GameStarted = true;
					
		}
		else if ((E2_cantidad < 1) && (FinE1 == true) && (FinE2 == false)) {
			
			yield return new WaitForSeconds(IntervaloOleada2A3);
			FinE2 = true;
		}
		
		
		//---4		
		
		if ((E3_cantidad >= 1) && (FinE2 == true)) {	  
			
			UnityEngine.Object.Instantiate(Enemigos[3], Spline_1.position, Spline_1.rotation);
			E3_cantidad--;
			
			yield return new WaitForSeconds(E3IntervaloOleada);
			
			GameStarted = true;
					
		}
		else if ((E3_cantidad < 1) && (FinE2 == true) && (FinE3 == false)) {
			
			yield return new WaitForSeconds(IntervaloOleada3A4);
			FinE3 = true;
		}		
	}
	
	public virtual void Main () {
	}
}
