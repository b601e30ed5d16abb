/*
 * Spins the object about its local y axis at VelocidadRotacion degrees per second, scaled by frame
 * time.
 */
using UnityEngine;

[System.Serializable]
public class Rotame_Fondo : MonoBehaviour
{

    public float VelocidadRotacion;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(VelocidadRotacion * Vector3.up * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
