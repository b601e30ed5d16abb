/*
 * Keeps the camera inside a rectangle on the X–Z plane marked by four boundary objects, whose
 * positions are read only once, in Start. When the camera reaches or passes any edge, Update does
 * not clamp it to that edge. Instead it moves it back to the X and Z it had when Start ran.
 */
using UnityEngine;
using System;

[System.Serializable]
public class CamController : MonoBehaviour {

	public UnityEngine.GameObject Limitador_Drcha;
	public UnityEngine.GameObject Limitador_Izq;
	public UnityEngine.GameObject Limitador_Arriba;
	public UnityEngine.GameObject Limitador_Abajo;
	public float Limitador_ArribaZ;
	public float Limitador_AbajoZ;
	public float Limitador_DrchaX;
	public float Limitador_IzqX;
	
	/// <summary>
	/// The start position, which is where the camera returns on any bounds breach.
	/// </summary>
	public float MyPosX;
	public float MyPosZ;
	
	public virtual void Start () {
		
		MyPosX = transform.position.x;
		MyPosZ = transform.position.z;
		
		Limitador_DrchaX = Limitador_Drcha.transform.position.x;
		Limitador_IzqX = Limitador_Izq.transform.position.x;
		Limitador_ArribaZ = Limitador_Arriba.transform.position.z;
		Limitador_AbajoZ = Limitador_Abajo.transform.position.z;
	}
	
	public virtual void Update () {
		
		
		// Touching a bound counts as leaving: with Limitador_IzqX at -10, a camera at x = -10 is
		// reset. Both axes are reset, so an X breach also undoes any Z movement.
		if ((transform.position.x <= Limitador_IzqX) || (transform.position.x >= Limitador_DrchaX)) {
			Vector3 MyVec = transform.position;
			MyVec.x = MyPosX;
			transform.position = MyVec;
			Vector3 MyVec2 = transform.position;
			MyVec2.z = MyPosZ;
			transform.position = MyVec2;
		}
		if ((transform.position.z <= Limitador_AbajoZ) || (transform.position.z >= Limitador_ArribaZ)) {		
			Vector3 MyVec3 = transform.position;
			MyVec3.x = MyPosX;
			transform.position = MyVec3;
			Vector3 MyVec4 = transform.position;
			MyVec4.z = MyPosZ;
			transform.position = MyVec4;	
		}
	}
	
	public virtual void Main () {
	}
}
