// A stand-in for the path asset's SplineAnimator, which moves enemies and route markers along their
// path. The asset can't be had: here the path is the straight line along the object's facing.
using UnityEngine;

public class SplineAnimator : MonoBehaviour
{
    public float speed;
    public float Originalspeed;
    public float passedTime;
    public bool A;
    public bool b;
    public bool D;
    public bool ralentizado;
    private float lastTime;

    void Start()
    {
        if (Originalspeed == 0) Originalspeed = speed;
        lastTime = passedTime;
    }

    void Update()
    {
        passedTime += speed * Time.deltaTime;
        transform.position = transform.position + transform.forward * (passedTime - lastTime);
        lastTime = passedTime;
    }
}
