/*
 * Damage flash overlay. Objetivo_a_Defender sets Disparo; on the next Update this clears it, sets
 * the Image's alpha to 0.5 and starts calculos, which lowers alpha to 0 over about half a second.
 * temp holds the colour being faded, and temp2 keeps a copy of the colour at the moment of the
 * hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class Panel_danyo : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject OaD;
    public int vidainicial;
    public int vidaActual;
    public bool Disparo;
    public UnityEngine.UI.Image LaImagen;
    public UnityEngine.Color temp;
    public UnityEngine.Color temp2;
    public Panel_danyo() {
    }
    public virtual void Start() {
        // Found by exact name; the starting Vida is truncated to an int, so 99.7 becomes 99.
        this.OaD = UnityEngine.GameObject.Find("Objetivo_a_Defender");
        this.vidainicial = ((int)((Objetivo_a_Defender)this.OaD.GetComponent(typeof(Objetivo_a_Defender))).Vida);
        this.LaImagen = this.gameObject.GetComponent<UnityEngine.UI.Image>();
    }
    public virtual void Update() {
        if (this.Disparo == true) {
            // The flag is cleared first so one hit gives one flash. A hit during a running fade
            // starts a second calculos, and both coroutines then write temp's alpha until the
            // older one finishes.
            this.Disparo = false;
            this.temp = this.LaImagen.color;
            this.temp2 = this.LaImagen.color;
            // Only alpha changes; the RGB comes from however the Image was set up.
            this.temp.a = 0.5f;
            this.LaImagen.color = this.temp;
            this.StartCoroutine(this.calculos());
        }
    }
    public virtual System.Collections.IEnumerator calculos() {
        // Ten steps of 0.05 s each take alpha through 0.45, 0.40 and so on down to 0.05 and then
        // 0, so the fade lasts about 0.5 s, subject to frame timing.
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.45f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.4f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.35f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.3f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.25f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.2f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.15f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.1f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0.05f;
        this.LaImagen.color = this.temp;
        yield return new WaitForSeconds(0.05f);
        this.temp.a = 0;
        this.LaImagen.color = this.temp;
    }
    public virtual void Main() {
    }
}
