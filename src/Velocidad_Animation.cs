using UnityEngine;

public class Velocidad_Animation : MonoBehaviour
{
    public float Velocidad;
    public Animation anim;
	// Use this for initialization
	void Start ()
    {
        anim = gameObject.GetComponent<Animation>();
        anim["Run"].speed = Velocidad;
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
