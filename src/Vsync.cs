using UnityEngine;

public class Vsync : MonoBehaviour {

	void Start ()
    {
        QualitySettings.vSyncCount = 0;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
