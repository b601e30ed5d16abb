/*
 * Tower build platform. A click on a free platform that does not land on a UI element enables the
 * GameManager's AntiTouch object, clears the previously selected tower, and drives three panel
 * Animators so the info panels close and the buy panel opens. It then gives this platform and
 * MiAnclaje to Java_UI_Listener as Objetivo and ElAnclaje.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[global::System.SerializableAttribute()]
public class Plataforma_Torre : UnityEngine.MonoBehaviour {
    public bool ToyLibre;
    public UnityEngine.Transform MiAnclaje;
    public UnityEngine.GameObject MiSilo;
    public UnityEngine.GameObject Plataforma;
    public UnityEngine.Transform Torre1;
    public UnityEngine.Animator animator;
    public UnityEngine.GameObject InfoPanel;
    public UnityEngine.Animator animatorB;
    public UnityEngine.GameObject InfoPanelTorre;
    public UnityEngine.Animator animatorC;
    public UnityEngine.GameObject Compra_Torre;
    public UnityEngine.GameObject JUL;
    public UnityEngine.GameObject GManager;
    public Plataforma_Torre() {
    }
    public virtual void Start() {
        // Platforms start free; ToyLibre gates clicks, and nothing in this class sets it false.
        this.ToyLibre = true;
        // All panels and managers are found by exact name at Start; a missing name leaves a null
        // field that fails on use.
        this.JUL = UnityEngine.GameObject.Find("Java_UI_listener");
        this.InfoPanel = UnityEngine.GameObject.Find("Panel_Info_Torre");
        this.animator = this.InfoPanel.GetComponent<UnityEngine.Animator>();
        this.InfoPanelTorre = UnityEngine.GameObject.Find("Panel_Info");
        this.animatorB = this.InfoPanelTorre.GetComponent<UnityEngine.Animator>();
        this.Compra_Torre = UnityEngine.GameObject.Find("Panel_Compra_Torre");
        this.animatorC = this.Compra_Torre.GetComponent<UnityEngine.Animator>();
        this.GManager = UnityEngine.GameObject.Find("GameManager");
    }
    public virtual void Update() {
    }
    public virtual void OnMouseDown() {
        // IsPointerOverGameObject stops a click on a UI panel drawn over the platform from also
        // opening the buy menu.
        if (!EventSystem.current.IsPointerOverGameObject() && this.ToyLibre == true) {
            ((GameManager)this.GManager.GetComponent(typeof(GameManager))).AntiTouch.SetActive(true);
            // Clears pasando on the previously selected tower's UI_Torretas before the buy panel
            // opens.
            if (((Java_UI_Listener)this.JUL.GetComponent(typeof(Java_UI_Listener))).TorreSeleccionada != null) {
                UnityEngine.GameObject torre = ((Java_UI_Listener)this.JUL.GetComponent(typeof(Java_UI_Listener))).TorreSeleccionada;
                ((UI_Torretas)torre.GetComponent(typeof(UI_Torretas))).pasando = false;
            }
            ((Java_UI_Listener)this.JUL.GetComponent(typeof(Java_UI_Listener))).Contenedor_texto.SetActive(true);
            // Both info panels get their in parameter set to 0 and their out or close parameter
            // set to 1; the buy panel gets the reverse.
            this.animator.SetInteger("InfoTorreIn", 0);
            this.animator.SetInteger("InfoTorreOut", 1);
            this.animatorB.SetInteger("Enemy_clicked", 0);
            this.animatorB.SetInteger("Close", 1);
            this.animatorC.SetInteger("Compra_In", 1);
            this.animatorC.SetInteger("Compra_Out", 0);
            ((Java_UI_Listener)this.JUL.GetComponent(typeof(Java_UI_Listener))).ElAnclaje = this.MiAnclaje;
            ((Java_UI_Listener)this.JUL.GetComponent(typeof(Java_UI_Listener))).Objetivo = this.gameObject;
        }
    }
    public virtual void Main() {
    }
}
