/*
 * Holds turret settings (damage, fire rate, range, ammunition, target, idle position) as Inspector
 * fields with no per-frame behaviour; Start only clears ObjetivoOn.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class Torreta_2 : UnityEngine.MonoBehaviour {
    public float Danyo;
    public float Cadencia;
    public float Alcanze;
    public UnityEngine.Transform Municion;
    public UnityEngine.GameObject Objetivo;
    public UnityEngine.GameObject MiRadio;
    public UnityEngine.Transform YoMismo;
    public float RotacionTorreta;
    /// <summary>
    /// Cleared at Start; nothing in this class ever sets it true.
    /// </summary>
    public bool ObjetivoOn;
    public UnityEngine.GameObject PosicionIdle;
    public Torreta_2() {
    }
    public virtual void Start() {
        this.ObjetivoOn = false;
    }
    public virtual void Update() {
    }
    public virtual void Main() {
    }
}
