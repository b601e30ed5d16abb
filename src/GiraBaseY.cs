/*
 * Performs the same yaw-only turn as GiraBase. RotateTowards steps toward target.rotation at speed
 * degrees per second, starting from this component's transform.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GiraBaseY : MonoBehaviour {

    public GameObject yomismo;
    public GameObject micanyon;
    public Transform target;
    public float RotY;
    public float RotX;
    public float RotZ;
    public float speed ;
    public Quaternion quatRot;
   
   	public Vector3 myVector = Vector3.one;
    public Vector3 rotateVector;
    private Quaternion targetRotationB;

    void Update(){
        
        // RotX, RotY and RotZ copy target's Euler angles but play no part in the rotation.
        RotY = target.eulerAngles.y;
        RotX = target.eulerAngles.x;
        RotZ = target.eulerAngles.z;

        float step = speed * Time.deltaTime;

        yomismo.transform.rotation = Quaternion.RotateTowards(transform.rotation, target.rotation, step);

       	// Clears pitch and roll after the step so the base swivels only horizontally.
       	yomismo.transform.eulerAngles = new Vector3(0, yomismo.transform.eulerAngles.y, 0);

    }

}
