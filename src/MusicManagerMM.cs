/*
 * Copies the saved "Musica" preference into the global AudioListener volume every frame, so a
 * value written by the menu takes effect on the next frame.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class MusicManagerMM : UnityEngine.MonoBehaviour {
    public float VolumenMusicas;
    public MusicManagerMM() {
    }
    public virtual void Start() {
    }
    public virtual void Update() {
        this.VolumenMusicas = UnityEngine.PlayerPrefs.GetFloat("Musica");
        UnityEngine.AudioListener.volume = this.VolumenMusicas;
    }
    public virtual void Main() {
    }
}
