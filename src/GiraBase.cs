/*
 * Turns yomismo toward target's rotation by at most speed times deltaTime degrees per frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GiraBase : MonoBehaviour {


    public GameObject yomismo;
    public GameObject micanyon;
    public Transform target;
    public Quaternion rotation;
    public float RotY;
    public float speed ;
   
    public GiraBase (){
		rotation = Quaternion.identity;
	}

    void Update(){
        
        RotY = target.eulerAngles.y;

        float step = speed * Time.deltaTime;
         
        // The step starts from this component's own transform, not from yomismo's.
        yomismo.transform.rotation = Quaternion.RotateTowards(transform.rotation, target.rotation, step);

        // Pitch and roll are zeroed so that only the yaw remains.
        yomismo.transform.eulerAngles = new Vector3(0, yomismo.transform.eulerAngles.y, 0);

    }
}
