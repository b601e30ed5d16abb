/*
 * Spins the object about its local z axis at VelocidadRotacion degrees per second, scaled by frame
 * time.
 */
using UnityEngine;

[System.Serializable]
public class Rotame : MonoBehaviour
{

    public float VelocidadRotacion;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        transform.Rotate(VelocidadRotacion * Vector3.forward * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
