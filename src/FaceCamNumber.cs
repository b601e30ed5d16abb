using UnityEngine;

[System.Serializable]
public class FaceCamNumber : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.rotation = (Camera.main).transform.rotation; // Quad_number.    	
	}
}
