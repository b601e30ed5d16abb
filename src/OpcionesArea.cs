/*
 * Spawns route containers before the game starts and hides tower shop entries. While the
 * GameManager's GameStarted is false, Update starts the instancia coroutine, and the doonce flag
 * lets only one start at a time. instancia clears doonce right after its first two spawns, before
 * its optional waits, so the next Update starts another cycle and new routes appear about every 2
 * seconds even while earlier cycles are still waiting. Once GameStarted is true, every object
 * tagged "flecha" is destroyed each frame. Each Desactivar_Torre_N flag that is true deactivates
 * the matching Compra_torre_N.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class OpcionesArea : UnityEngine.MonoBehaviour {
    public int DineroPaGastar;
    public bool Doble_Camino;
    public bool Triple_Camino;
    public UnityEngine.Transform ContenedorSRS;
    public UnityEngine.Transform ContenedorSRA;
    public UnityEngine.Transform ContenedorSRS_a;
    public float ContenedorSRS_a_PT;
    public UnityEngine.Transform ContenedorSRS_b;
    public float ContenedorSRS_b_PT;
    /// <summary>
    /// Delay in seconds before each optional extra spawn; with both Doble_Camino and Triple_Camino
    /// on, the waits add up. For example, 1.5 puts the ContenedorSRS_b copy at 3.5 s and the
    /// ContenedorSRS_a and second ContenedorSRS_b copies at 5 s after the cycle starts.
    /// </summary>
    public float esperaSRS_a_b;
    bool eo;
    public UnityEngine.GameObject GManager;
    /// <summary>
    /// Copied into the Destroy_en.MatameEn of every ground route copy; DuracionRecorridoAereo goes
    /// to the aerial copy instead.
    /// </summary>
    public float DuracionRecorrido;
    public float DuracionRecorridoAereo;
    public UnityEngine.GameObject Compra_torre_1;
    public UnityEngine.GameObject Compra_torre_2;
    public UnityEngine.GameObject Compra_torre_3;
    public UnityEngine.GameObject Compra_torre_4;
    public UnityEngine.GameObject Compra_torre_5;
    public UnityEngine.GameObject Compra_torre_6;
    public UnityEngine.GameObject Compra_torre_7;
    public UnityEngine.GameObject Compra_torre_8;
    public UnityEngine.GameObject Compra_torre_9;
    public UnityEngine.GameObject Compra_torre_10;
    public UnityEngine.GameObject Compra_torre_11;
    public UnityEngine.GameObject Compra_torre_12;
    public UnityEngine.GameObject Compra_torre_13;
    public UnityEngine.GameObject Compra_torre_14;
    public bool Desactivar_Torre_1;
    public bool Desactivar_Torre_2;
    public bool Desactivar_Torre_3;
    public bool Desactivar_Torre_4;
    public bool Desactivar_Torre_5;
    public bool Desactivar_Torre_6;
    public bool Desactivar_Torre_7;
    public bool Desactivar_Torre_8;
    public bool Desactivar_Torre_9;
    public bool Desactivar_Torre_10;
    public bool Desactivar_Torre_11;
    public bool Desactivar_Torre_12;
    public bool Desactivar_Torre_13;
    public bool Desactivar_Torre_14;
    /// <summary>
    /// Guard so that Update starts at most one instancia before that coroutine's first spawns; it
    /// is cleared only inside instancia.
    /// </summary>
    bool doonce;
    public OpcionesArea() {
    }
    public virtual void Start() {
        this.GManager = UnityEngine.GameObject.Find("GameManager");
    }
    public virtual void Update() {
        // GameManager is looked up through GetComponent every frame, so GManager must have been
        // found by name at Start.
        if (!((GameManager)this.GManager.GetComponent(typeof(GameManager))).GameStarted) {
            if (!this.doonce) {
                this.doonce = true;
                this.StartCoroutine(this.instancia());
            }
        }
        else {
            // Runs every frame after the start, so any "flecha" object that appears later is also
            // removed on the next frame.
            UnityEngine.GameObject[] carteles = UnityEngine.GameObject.FindGameObjectsWithTag("flecha");
            for (int i = 0; i < carteles.Length; i++) UnityEngine.Object.Destroy(carteles[ i ]);
        }
        // Checked every frame, so setting a flag at runtime hides that shop entry on the next
        // frame; clearing the flag again does not bring the entry back, since nothing here calls
        // SetActive(true).
        if (this.Desactivar_Torre_1 == true) this.Compra_torre_1.SetActive(false);
        if (this.Desactivar_Torre_2 == true) this.Compra_torre_2.SetActive(false);
        if (this.Desactivar_Torre_3 == true) this.Compra_torre_3.SetActive(false);
        if (this.Desactivar_Torre_4 == true) this.Compra_torre_4.SetActive(false);
        if (this.Desactivar_Torre_5 == true) this.Compra_torre_5.SetActive(false);
        if (this.Desactivar_Torre_6 == true) this.Compra_torre_6.SetActive(false);
        if (this.Desactivar_Torre_7 == true) this.Compra_torre_7.SetActive(false);
        if (this.Desactivar_Torre_8 == true) this.Compra_torre_8.SetActive(false);
        if (this.Desactivar_Torre_9 == true) this.Compra_torre_9.SetActive(false);
        if (this.Desactivar_Torre_10 == true) this.Compra_torre_10.SetActive(false);
        if (this.Desactivar_Torre_11 == true) this.Compra_torre_11.SetActive(false);
        if (this.Desactivar_Torre_12 == true) this.Compra_torre_12.SetActive(false);
        if (this.Desactivar_Torre_13 == true) this.Compra_torre_13.SetActive(false);
        if (this.Desactivar_Torre_14 == true) this.Compra_torre_14.SetActive(false);
    }
    public virtual System.Collections.IEnumerator instancia() {
        // Every cycle waits 2 seconds before its first spawns.
        yield return new WaitForSeconds(2);
        // Ground and aerial route copies are placed at this object's position and rotation.
        UnityEngine.Transform Siguiente_Ruta1 = UnityEngine.Object.Instantiate(this.ContenedorSRS, this.transform.position, this.transform.rotation);
        ((Destroy_en)Siguiente_Ruta1.gameObject.GetComponent(typeof(Destroy_en))).MatameEn = this.DuracionRecorrido;
        UnityEngine.Transform Siguiente_RutaAerea = UnityEngine.Object.Instantiate(this.ContenedorSRA, this.transform.position, this.transform.rotation);
        ((Destroy_en)Siguiente_RutaAerea.gameObject.GetComponent(typeof(Destroy_en))).MatameEn = this.DuracionRecorridoAereo;
        // Clearing the flag here lets cycles overlap: with Doble_Camino on and esperaSRS_a_b of 3,
        // the second cycle spawns at about 4 s, before the first cycle's ContenedorSRS_b copy at 5
        // s.
        this.doonce = false;
        // Doble_Camino adds one ContenedorSRS_b copy after esperaSRS_a_b, with ContenedorSRS_b_PT
        // written into its SplineAnimator's passedTime.
        if (this.Doble_Camino == true) {
            yield return new WaitForSeconds(this.esperaSRS_a_b);
            UnityEngine.Transform Siguiente_Ruta_camino = UnityEngine.Object.Instantiate(this.ContenedorSRS_b, this.transform.position, this.transform.rotation);
            ((Destroy_en)Siguiente_Ruta_camino.gameObject.GetComponent(typeof(Destroy_en))).MatameEn = this.DuracionRecorrido;
            ((SplineAnimator)Siguiente_Ruta_camino.gameObject.GetComponent(typeof(SplineAnimator))).passedTime = this.ContenedorSRS_b_PT;
        }
        // This block runs after the Doble_Camino one, so with both flags on, ContenedorSRS_b is
        // spawned twice per cycle, once by each block.
        if (this.Triple_Camino == true) {
            yield return new WaitForSeconds(this.esperaSRS_a_b);
            UnityEngine.Transform Siguiente_Ruta_camino = UnityEngine.Object.Instantiate(this.ContenedorSRS_a, this.transform.position, this.transform.rotation);
            ((Destroy_en)Siguiente_Ruta_camino.gameObject.GetComponent(typeof(Destroy_en))).MatameEn = this.DuracionRecorrido;
            ((SplineAnimator)Siguiente_Ruta_camino.gameObject.GetComponent(typeof(SplineAnimator))).passedTime = this.ContenedorSRS_a_PT;
            UnityEngine.Transform Siguiente_Ruta_camino1 = UnityEngine.Object.Instantiate(this.ContenedorSRS_b, this.transform.position, this.transform.rotation);
            ((Destroy_en)Siguiente_Ruta_camino1.gameObject.GetComponent(typeof(Destroy_en))).MatameEn = this.DuracionRecorrido;
            ((SplineAnimator)Siguiente_Ruta_camino1.gameObject.GetComponent(typeof(SplineAnimator))).passedTime = this.ContenedorSRS_b_PT;
        }
    }
    public virtual void Main() {
    }
}
