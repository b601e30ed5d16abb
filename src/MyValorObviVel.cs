/*
 * Floating reward label. At Start it detaches from its parent and reads PlayerObvivelCoins from the
 * Obvivel_Coins component on MiMoneda, showing for example "25 $". It then rises 3 units per second
 * until it is destroyed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class MyValorObviVel : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject MiMoneda;
    public int ValorEnPasta2;
    public UnityEngine.TextMesh TEXT;
    public MyValorObviVel() {
    }
    public virtual void Start() {
        // Detaching keeps the label in world space, so it is unaffected if the coin object moves
        // or is destroyed.
        this.transform.parent = null;
        this.ValorEnPasta2 = ((Obvivel_Coins)this.MiMoneda.GetComponent(typeof(Obvivel_Coins))).PlayerObvivelCoins;
        this.TEXT.text = string.Empty + this.ValorEnPasta2 + " $";
    }
    public virtual void Update() {
        this.transform.Translate(UnityEngine.Vector3.up*3*UnityEngine.Time.deltaTime);
        // Destroy is re-scheduled every frame, but the first call, 1.5 seconds after the first
        // Update, already removes the label.
        UnityEngine.Object.Destroy(this.gameObject, 1.5f);
    }
    public virtual void Main() {
    }
}
