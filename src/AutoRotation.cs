/*
 * Spins the object about its Z axis at the shared speed while allowed.
 */
using UnityEngine;

public class AutoRotation : MonoBehaviour
{
    private void Update()
    {
        if (ZALNEVEX_Main.AutoRotationAllowed)
        {
            transform.Rotate(0, 0, ZALNEVEX_Main.AutoRotationSpeed * Time.deltaTime);
        }
    }
}
