/*
 * Floating value label for an enemy. At Start it leaves its parent and shows the Enemigo
 * component's ValorEnDinero from MiEnemigo, for example "10 $". It then drifts up 3 units per
 * second for about 1.5 seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class MyValorTxT : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject MiEnemigo;
    public int ValorEnPasta;
    public UnityEngine.TextMesh TEXT;
    public MyValorTxT() {
    }
    public virtual void Start() {
        // The label must be unparented before the enemy is removed, or it would be destroyed along
        // with the enemy.
        this.transform.parent = null;
        this.ValorEnPasta = ((Enemigo)this.MiEnemigo.GetComponent(typeof(Enemigo))).ValorEnDinero;
        this.TEXT.text = string.Empty + this.ValorEnPasta + " $";
    }
    public virtual void Update() {
        this.transform.Translate(UnityEngine.Vector3.up*3*UnityEngine.Time.deltaTime);
        // Called each frame; the earliest scheduled destruction, 1.5 s after the first Update, is
        // the one that takes effect.
        UnityEngine.Object.Destroy(this.gameObject, 1.5f);
    }
    public virtual void Main() {
    }
}
