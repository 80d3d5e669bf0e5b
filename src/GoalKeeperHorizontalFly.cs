using UnityEngine;

/// <summary>
/// The keeper. While a kick is in flight it moves along the goal line at its level's speed: under AI
/// control toward where the ball will cross, under the player's control toward the side of the
/// screen on which the mouse button is held. It stands in the middle while the ball waits for a kick.
/// </summary>
public class GoalKeeperHorizontalFly : MonoBehaviour
{

    public static GoalKeeperHorizontalFly share;

    public bool IsAIControl = true;

    const float goalHalfWidth = 3.66f;

    void Start()
    {
        share = this;
    }

    void Update()
    {
        if (!gameManager.share.BugForShootChecking)
        {
            if (Shoot.share.transform.position.z < 0f)
            {
                transform.position = new Vector3(0f, transform.position.y, transform.position.z);
            }
            return;
        }
        float x = transform.position.x;
        if (IsAIControl)
        {
            x = Shoot.share.target.x;
        }
        else if (Input.GetMouseButton(0))
        {
            x = Input.mousePosition.x < Screen.width / 2 ? -goalHalfWidth : goalHalfWidth;
        }
        x = Mathf.MoveTowards(transform.position.x, x, GoalKeeperLevel.share.level * 0.5f * Time.deltaTime);
        transform.position = new Vector3(x, transform.position.y, transform.position.z);
    }
}
