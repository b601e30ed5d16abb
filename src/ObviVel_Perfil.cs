/*
 * On first launch, detected by the DoOnce preference still being 0, writes default settings and
 * progress to PlayerPrefs. On every launch it then waits esperaSecs and loads the scene named by
 * pistaCargar, which is MainMenu by default.
 */
using UnityEngine;
using System.Collections;
using System;

[System.Serializable]
public class ObviVel_Perfil : MonoBehaviour {

	public string pistaCargar;
	
	public float esperaSecs; 

	public ObviVel_Perfil () {
		pistaCargar =  "MainMenu";
	}
	
	public virtual void Start ()  {
			if (UnityEngine.PlayerPrefs.GetInt("DoOnce") == 0)  {
				
			    UnityEngine.PlayerPrefs.SetFloat("Musica",1);
			 	 
				UnityEngine.PlayerPrefs.SetInt("Dificultad",1); // valor de dificultad play
			 	 
				UnityEngine.PlayerPrefs.SetInt("Block_area",1); // numero de levels desbloqueados
				// Each difficulty's counter starts at its own first area number, so Blk_Area
				// unlocks areas from 1, 11 and 21 upward for difficulties 1, 2 and 3.
				UnityEngine.PlayerPrefs.SetInt("Block_area_Medium",11); // numero de levels medium desbloqueados
			   	UnityEngine.PlayerPrefs.SetInt("Block_area_Hard",21); // numero de levels hard desbloqueados
			
				UnityEngine.PlayerPrefs.SetInt("Obvivel_Coins",0); // monedas obvivel obtenidas
			 
			   	UnityEngine.PlayerPrefs.SetInt("Hi_area_1",0); // puntuacion obt en overworld 1
			
				// Any non-zero value marks the setup as done, because the check only tests for 0.
				UnityEngine.PlayerPrefs.SetInt("DoOnce",69); // doonce
			 }
			
			StartCoroutine_Auto(esperaalgo());
	}
	
	
	public virtual void Update () {
	}
	
	public virtual IEnumerator esperaalgo () {
		yield return new WaitForSeconds(esperaSecs);
		Application.LoadLevel(pistaCargar);
	}
	
	public virtual void Main () {
	}
	
}
