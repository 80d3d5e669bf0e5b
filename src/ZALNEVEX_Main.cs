/*
 * Holds, as static fields, the settings and the current ball that the viewer scripts share. While
 * the ball field is empty, each frame looks up a scene object named Ball.
 */
using UnityEngine;

public class ZALNEVEX_Main : MonoBehaviour
{
		/* Auto rotation */
    public static bool AutoRotationAllowed = true;
    public static float AutoRotationSpeed = 5.0f;
    public static float AutoRotationSpeedMin = 0;
    public static float AutoRotationSpeedMax = 200;

		/* Zoom */
    public static float Zoom = 2.1f;
    public static float ZoomMin = 2.1f;
    public static float zoomMax = 20f;

		/* Mouse rotation */
    public static bool MouseRotationAllowed = true;

		/* GUI panel */
    public static float GUIPanelX = 35;
    public static float GUIPanelY = 35;
    public static float GUIPanelWidth = 300;
    public static float GUIPanelHeight = 430;

    public static GameObject Ball;

    private void Update()
    {
        // If Ball does not exist, get it.
        if (ZALNEVEX_Main.Ball == null)
        {
            // GameObject.Find returns null when no active object has this name, so the search
            // repeats every frame until one exists.
            ZALNEVEX_Main.Ball = GameObject.Find("Ball");
        }
    }
}
