/*
 * Fills three shop texts once at Start from TorrePrefab: damage and fire rate come from its Radio
 * component and radius from its local scale, for example "Damage : 20". Later changes to the
 * prefab are not shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[global::System.SerializableAttribute()]
public class Pasaprecios : UnityEngine.MonoBehaviour {
    public Text TxT_Damage;
    public Text TxT_Radio;
    public Text TxT_Cadencia;
    public UnityEngine.GameObject TorrePrefab;
    public Pasaprecios() {
    }
    public virtual void Start() {
        this.TxT_Damage.text = "Damage : " + ((Radio)this.TorrePrefab.GetComponent(typeof(Radio))).Danyo;
        // The radius shown is only the scale's x, so a prefab scaled 3,3,3 reads "Radius : 3".
        this.TxT_Radio.text = "Radius : " + this.TorrePrefab.transform.localScale.x;
        this.TxT_Cadencia.text = "Fire Rate: " + ((Radio)this.TorrePrefab.GetComponent(typeof(Radio))).Cadencia;
    }
    public virtual void Main() {
    }
}
