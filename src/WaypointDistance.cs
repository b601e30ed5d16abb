/*
 * Once, at start, drops the object onto whatever lies below it within 100 units, raised by 0.45
 * plus Xtra; with no hit it stays where it is.
 */
using UnityEngine;

public class WaypointDistance : MonoBehaviour
{

    public float distancia;
    public float y;
    public float currentY;
    public float diferencial;
    public float Xtra;

	// Use this for initialization
	void Start ()
    {
      
        RaycastHit hit;

        currentY = transform.position.y;

        if (Physics.Raycast(transform.position, -Vector3.up, out hit, 100))
        {
            distancia = hit.distance;

            // Object height minus ray distance gives the surface height: at y 5 with a hit 3
            // below, this is 2.
            diferencial = currentY - distancia;

            y = diferencial + 0.45f + Xtra;

           Vector3 newPosition = transform.position;

            newPosition.y = y;

            transform.position = newPosition;

        }
       
    }
}
