/*
 * Menu button handlers, each meant to be wired to a UI control: they load a scene, store a choice
 * in PlayerPrefs, change the quality level, quit, open a web address or toggle music. Mute and
 * unmute keep three things in step: PlayerPrefs "Musica", the Volumen component's valor and that
 * component's slider.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class MM_Java_UI_Listener : UnityEngine.MonoBehaviour {
    /// <summary>
    /// Music volume read at Start and kept by Volumen at every slider value above 0; unmute writes
    /// this value back, so it restores the last volume above 0.
    /// </summary>
    public float volumenOriginal;
    public UnityEngine.GameObject volObj;
    public MM_Java_UI_Listener() {
    }
    public virtual void Start() {
this.volumenOriginal = UnityEngine.PlayerPrefs.GetFloat("Musica");
    }
    public virtual void Update() {
    }
    public virtual void Boton_LoadLevel(string escena) {
        UnityEngine.Application.LoadLevel(escena);
    }
    public virtual void Boton_NumeroNivel(int area) {
        UnityEngine.PlayerPrefs.SetInt("area", area);
    }
    public virtual void Boton_Dificultad(int dificultad) {
        UnityEngine.PlayerPrefs.SetInt("Dificultad", dificultad);
    }
    public virtual void Boton_Graphics(int calidad) {
        UnityEngine.QualitySettings.SetQualityLevel(calidad, true);
    }
    public virtual void Boton_Quit(int cero) {
        UnityEngine.Application.Quit();
    }
    public virtual void Boton_Mute(int cero) {
        // The preference is written first so that the slider update two lines down reads the new
        // value back from PlayerPrefs.
        UnityEngine.PlayerPrefs.SetFloat("Musica", 0);
        ((Volumen)this.volObj.GetComponent(typeof(Volumen))).valor = 0;
        ((Volumen)this.volObj.GetComponent(typeof(Volumen))).deslizador.value = UnityEngine.PlayerPrefs.GetFloat("Musica");
    }
    public virtual void Boton_unMute(int cero) {
        UnityEngine.PlayerPrefs.SetFloat("Musica", this.volumenOriginal);
        ((Volumen)this.volObj.GetComponent(typeof(Volumen))).valor = this.volumenOriginal;
        ((Volumen)this.volObj.GetComponent(typeof(Volumen))).deslizador.value = UnityEngine.PlayerPrefs.GetFloat("Musica");
    }
    public virtual void Boton_OpenURl(string web) {
        UnityEngine.Application.OpenURL(web);
    }
    public virtual void Main() {
    }
}
