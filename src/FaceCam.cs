using UnityEngine;

[System.Serializable]
public class FaceCam : MonoBehaviour {

	//
	//Codigo para hacer mira siempre a la camara! Se hace en ciertos objetos naturalmente en vez de a la camara
	//
	public GameObject MiVidaObjecto;
	public GameObject MiTrianguloObjecto;
	public float MiVida;
	public float MiVidaMax;
	public Color greenColor;
	public Color redColor;


	// Use this for initialization
	void Start () {
		MiVida = MiVidaObjecto.GetComponent<Enemigo>().Vida;
		MiVidaMax = MiVida;
	}
	
	// Update is called once per frame
	void Update () {
		MiVida = MiVidaObjecto.GetComponent<Enemigo>().Vida;
		this.transform.rotation = (Camera.main).transform.rotation;
		MiTrianguloObjecto.GetComponent<Renderer>().material.color = Color.Lerp (redColor, greenColor, MiVida/MiVidaMax);    	
	}
}
