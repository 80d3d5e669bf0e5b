using UnityEngine;

public class GKHorizontalFlyDebug : MonoBehaviour
{

    public static GKHorizontalFlyDebug share;

    void Start()
    {
        share = this;
    }

    //on: the player keeps goal, off: the AI does
    public void OnToggle_BeGoalKeeper(bool isOn)
    {
        GoalKeeperHorizontalFly.share.IsAIControl = !isOn;
    }
}
