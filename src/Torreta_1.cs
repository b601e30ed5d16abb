/*
 * Each frame scans a sphere of radius Alcanze around the turret, on the layers in mask. For each
 * collider tagged "Enemigo" it stores that object as Objetivo, turns the turret toward it and
 * calls Attack, whose body is empty. Because the loop visits every hit, several enemies in range
 * each turn the turret in the same frame, and the last one listed stays as Objetivo.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class Torreta_1 : UnityEngine.MonoBehaviour {
    public float Danyo;
    public float Cadencia;
    public float Alcanze;
    public UnityEngine.Transform Municion;
    public UnityEngine.GameObject Objetivo;
    public UnityEngine.Transform YoMismo;
    public float RotacionTorreta;
    public bool ObjetivoOn;
    public UnityEngine.LayerMask mask;
    public UnityEngine.GameObject PosicionIdle;
    public Torreta_1() {
    }
    public virtual void Start() {
        this.ObjetivoOn = false;
    }
    public virtual void Update() {
        UnityEngine.Vector3 pos = this.transform.position;
        // OverlapSphere returns every collider on the masked layers within Alcanze; if nothing is
        // in range the loop body never runs, and ObjetivoOn and Objetivo keep their last values.
        UnityEngine.Collider[] hits = UnityEngine.Physics.OverlapSphere(pos, this.Alcanze, this.mask);
        int i = 0;
        while (i < hits.Length) {
            {
                UnityEngine.Collider enemi = hits[i];
                if (enemi.GetComponent<UnityEngine.Collider>().gameObject.tag == "Enemigo") {
                    this.Objetivo = enemi.GetComponent<UnityEngine.Collider>().gameObject;
                    this.ObjetivoOn = true;
                }
                else {
                    this.ObjetivoOn = false;
                    this.Objetivo = null;
                    UnityEngine.Quaternion lookrot = UnityEngine.Quaternion.LookRotation(this.PosicionIdle.transform.position - this.transform.position);
                    this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, lookrot, this.RotacionTorreta*UnityEngine.Time.deltaTime);
                }
            }
            // This turns and attacks once for each hit that has just set ObjetivoOn.
            if (this.ObjetivoOn == true) {
                UnityEngine.Quaternion lookrot = UnityEngine.Quaternion.LookRotation(this.Objetivo.transform.position - this.transform.position);
                // The Slerp factor is RotacionTorreta*deltaTime: for example, 5 at 60 fps gives
                // about 0.083, so each call covers roughly 8% of the remaining angle.
                this.transform.rotation = UnityEngine.Quaternion.Slerp(this.transform.rotation, lookrot, this.RotacionTorreta*UnityEngine.Time.deltaTime);
                this.Attack();
            }
            ++i;
        }
    }
    public virtual void Attack() {
    }
    public virtual void Main() {
    }
}
