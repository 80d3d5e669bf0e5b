/*
 * Sets its object's height to the shared zoom at start and whenever the scroll wheel turns,
 * keeping zoom between the shared minimum and maximum.
 */
using UnityEngine;

public class ZoomWithWheel : MonoBehaviour
{
    private float scrollSpeed = 0.2f;

    void Start()
    {
        this.transform.position = new Vector3(this.transform.position.x, ZALNEVEX_Main.Zoom, this.transform.position.z);
    }

    void Update()
    {
        if (Input.GetAxis("Mouse ScrollWheel") != 0)
        {
            // A positive wheel reading lowers the height: 0.5 times 0.2 subtracts 0.1.
            ZALNEVEX_Main.Zoom -= Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;
            if (ZALNEVEX_Main.Zoom < ZALNEVEX_Main.ZoomMin) { ZALNEVEX_Main.Zoom = ZALNEVEX_Main.ZoomMin; }
            if (ZALNEVEX_Main.Zoom > ZALNEVEX_Main.zoomMax) { ZALNEVEX_Main.Zoom = ZALNEVEX_Main.zoomMax; }
            this.transform.position = new Vector3(this.transform.position.x, ZALNEVEX_Main.Zoom, this.transform.position.z);
        }
    }
}
