/*
 * Shows this object's renderer and runs its Rotame spin only while the linked turret's UI_Torretas
 * reports pasando, and hides and stops both otherwise, checking every frame.
 */
using UnityEngine;

[System.Serializable]
public class RadioGraf : MonoBehaviour
{

    public GameObject MiTorreta;

    public virtual void Update()
    {
        if (MiTorreta.GetComponent<UI_Torretas>().pasando == true)
        {
            GetComponent<Renderer>().enabled = true;
            GetComponent<Rotame>().enabled = true;
        }

        if (!MiTorreta.GetComponent<UI_Torretas>().pasando)
        {
            GetComponent<Renderer>().enabled = false;
            GetComponent<Rotame>().enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
