using UnityEngine;

/// <summary>
/// The player's kick: while the player shoots, a swipe (mouse button down, then up) kicks the ball.
/// Its horizontal and vertical lengths, as parts of the screen, aim it at the goal.
/// </summary>
public class DemoShoot : MonoBehaviour
{

    public static DemoShoot share;

    bool isSwipe;

    Vector3 swipeStart;

    void Start()
    {
        share = this;
    }

    void Update()
    {
        if (!GoalKeeperHorizontalFly.share.IsAIControl)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            isSwipe = true;
            swipeStart = Input.mousePosition;
        }
        else if (Input.GetMouseButtonUp(0) && isSwipe)
        {
            isSwipe = false;
            Vector3 swipe = Input.mousePosition - swipeStart;
            Shoot.share.shoot(new Vector3(swipe.x / Screen.width * 10f, swipe.y / Screen.height * 5f, 0f));
        }
    }

    /// <summary>
    /// Drops a swipe in progress and puts the ball back on the spot, at a random x when isRandom.
    /// </summary>
    public void Reset(bool isRandom)
    {
        isSwipe = false;
        float x = 0f;
        if (isRandom)
        {
            x = Random.Range(-2f, 2f);
        }
        Shoot.share.reset(x, Shoot.share.BallPositionZ);
    }
}
