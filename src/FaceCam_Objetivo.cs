using UnityEngine;

[System.Serializable]
public class FaceCam_Objetivo : MonoBehaviour {

	//
	//Codigo para hacer mira siempre a la camara! Se hace en ciertos objetos naturalmente en vez de a la camara
	//
	public GameObject MiVidaObjecto;
	public GameObject MiTrianguloObjecto;
	public float MiVida;
	public float MiVidaMax;
	public Color greenColor;
	public Color redColor;
	public float TamX;


	// Use this for initialization
	void Start () {
		TamX = MiTrianguloObjecto.transform.localScale.x ;
		MiVida = MiVidaObjecto.GetComponent<Objetivo_a_Defender>().Vida;
		MiVidaMax = MiVida;
	}
	
	// Update is called once per frame
	void Update () {
		MiVida = MiVidaObjecto.GetComponent<Objetivo_a_Defender>().Vida;
		var calc = MiVidaObjecto.GetComponent<Objetivo_a_Defender>().Vida / MiVidaMax;
		Vector3 newSize = MiTrianguloObjecto.transform.localScale;
		newSize.x = calc * TamX;
		MiTrianguloObjecto.transform.localScale = newSize;
		this.transform.rotation = (Camera.main).transform.rotation;
		MiTrianguloObjecto.GetComponent<Renderer>().material.color = Color.Lerp (redColor, greenColor, MiVida/MiVidaMax);    	
	}
}
