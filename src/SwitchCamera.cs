using UnityEngine;

public class SwitchCamera : MonoBehaviour
{

    public static SwitchCamera share;

    public Camera frontCamera;

    public Camera goalKeeperCamera;

    void Start()
    {
        share = this;
    }

    //on: the camera behind the ball, for the player's kick; off: the keeper's camera
    public void onValueChange_FrontCamera(bool isOn)
    {
        frontCamera.gameObject.SetActive(isOn);
        goalKeeperCamera.gameObject.SetActive(!isOn);
    }
}
