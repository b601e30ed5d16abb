/*
 * The defended base. When an object tagged "Enemigo" enters or stays in its trigger, it subtracts
 * that enemy's HagoDanyo from Vida, sets the overlay's Disparo flag and destroys the enemy. Once
 * Vida is zero or below, it also sets the GameManager's ImLooser and destroys itself. unasolavez
 * works as a 0.2-second lock: it is set when a hit lands and cleared by Medan, so at most one hit
 * counts per window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class Objetivo_a_Defender : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject enemigo;
    public UnityEngine.GameObject GManager;
    public float Vida;
    public float DanyoQueRecibo;
    public bool unasolavez;
    public UnityEngine.GameObject panel_danyo;
    public Objetivo_a_Defender() {
    }
    public virtual void Start() {
        // Both objects are found by exact name at Start, so the scene needs objects called
        // "GameManager" and "Panel_Danyo".
        this.GManager = UnityEngine.GameObject.Find("GameManager");
        this.panel_danyo = UnityEngine.GameObject.Find("Panel_Danyo");
    }
    public virtual void Update() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider collision) {
        if (collision.gameObject.tag == "Enemigo") {
            this.enemigo = collision.gameObject;
            this.DanyoQueRecibo = ((Enemigo)this.enemigo.GetComponent(typeof(Enemigo))).HagoDanyo;
            // With Vida 100 and two enemies of HagoDanyo 10 arriving in the same frame, only the
            // first is subtracted (Vida 90); the second can only be counted by OnTriggerStay after
            // the lock opens.
            if (!this.unasolavez) {
                this.unasolavez = true;
                this.Vida -= this.DanyoQueRecibo;
                ((Panel_danyo)this.panel_danyo.GetComponent(typeof(Panel_danyo))).Disparo = true;
                UnityEngine.Object.Destroy(collision.gameObject);
                // !(Vida > 0) also catches exactly 0, so 10 damage against 10 health ends the
                // game.
                if (!(this.Vida > 0)) {
                    ((GameManager)this.GManager.GetComponent(typeof(GameManager))).ImLooser = true;
                    UnityEngine.Object.Destroy(this.gameObject);
                }
                this.StartCoroutine(this.Medan());
            }
        }
    }
    /// <summary>
    /// Repeats the entry logic, so an enemy that arrived while the lock was held is still counted,
    /// and destroyed, once the lock clears.
    /// </summary>
    public virtual void OnTriggerStay(UnityEngine.Collider collision) {
        if (collision.gameObject.tag == "Enemigo") {
            this.enemigo = collision.gameObject;
            this.DanyoQueRecibo = ((Enemigo)this.enemigo.GetComponent(typeof(Enemigo))).HagoDanyo;
            if (!this.unasolavez) {
                this.unasolavez = true;
                this.Vida -= this.DanyoQueRecibo;
                ((Panel_danyo)this.panel_danyo.GetComponent(typeof(Panel_danyo))).Disparo = true;
                UnityEngine.Object.Destroy(collision.gameObject);
                if (!(this.Vida > 0)) {
                    ((GameManager)this.GManager.GetComponent(typeof(GameManager))).ImLooser = true;
                    UnityEngine.Object.Destroy(this.gameObject);
                }
                this.StartCoroutine(this.Medan());
            }
        }
    }
    public virtual System.Collections.IEnumerator Medan() {
        if (this.unasolavez == true) {
            yield return new WaitForSeconds(0.2f);
            this.unasolavez = false;
        }
    }
    public virtual void Main() {
    }
}
