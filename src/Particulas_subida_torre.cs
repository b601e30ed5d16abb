/*
 * Each frame, shows the particulas object while MiTorre's UI_Torretas reports NvsPorSubir of 1 or
 * more, and hides it otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class Particulas_subida_torre : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject particulas;
    public UnityEngine.GameObject MiTorre;
    public Particulas_subida_torre() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        if ((((UI_Torretas)this.MiTorre.GetComponent(typeof(UI_Torretas))).NvsPorSubir >= 1)) this.particulas.SetActive(true); else this.particulas.SetActive(false);
    }
    public virtual void Main() {
    }
}
