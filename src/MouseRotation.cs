/*
 * While the left mouse button is held and the shared flag allows it, mouse motion turns the
 * object.
 */
using UnityEngine;

public class MouseRotation : MonoBehaviour
{
    private float speed = 100;

    void Update()
    {
        if (Input.GetMouseButton(0) && ZALNEVEX_Main.MouseRotationAllowed)
        {
            transform.Rotate((new Vector3(Input.GetAxis("Mouse Y"), 0, -Input.GetAxis("Mouse X"))) * Time.deltaTime * speed);
        }
    }
}
