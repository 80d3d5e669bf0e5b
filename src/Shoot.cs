using UnityEngine;

/// <summary>
/// The ball. A kick flies toward a point of the goal under gravity; where it crosses the goal line
/// (z 0) decides the Area, and the keeper's reach decides a save. Handlers of EventShoot hear each
/// result.
/// </summary>
public class Shoot : MonoBehaviour
{

    public static Shoot share;

    public static event GoalEvent EventShoot;

    //forward speed of a kick
    public float _zVelocity = 24;

    //spot of the player's kick
    public float BallPositionZ = -11;

    //point of the goal line the ball is kicked toward, read by the keeper
    public Vector3 target;

    const float gravity = 9.81f;
    const float goalHalfWidth = 3.66f;
    const float goalHeight = 2.44f;
    const float keeperReach = 1f;

    bool isReady;
    bool isFlying;
    Vector3 velocity;

    void Start()
    {
        share = this;
        reset(0f, BallPositionZ);
    }

    void Update()
    {
        if (!isFlying)
        {
            return;
        }
        Vector3 from = transform.position;
        velocity.y -= gravity * Time.deltaTime;
        Vector3 to = from + velocity * Time.deltaTime;
        if (to.y < 0f)
        {
            to.y = 0f;
            velocity.y = 0f;
        }
        if (to.z < 0f)
        {
            transform.position = to;
            return;
        }

        // The ball reaches the goal line: stop it where it crosses and raise the result.
        transform.position = from + (to - from) * (-from.z / (to.z - from.z));
        isFlying = false;
        gameManager.share.BugForShootChecking = false;
        Area area = GetArea(transform.position);
        bool isOnTarget = area == Area.Normal || area == Area.CornerLeft || area == Area.CornerRight;
        bool isSaved = Mathf.Abs(transform.position.x - GoalKeeperHorizontalFly.share.transform.position.x) <= keeperReach;
        if (EventShoot != null)
        {
            EventShoot(isOnTarget && !isSaved, area);
        }
    }

    Area GetArea(Vector3 point)
    {
        if (point.x < -goalHalfWidth)
        {
            return Area.Left;
        }
        if (point.x > goalHalfWidth)
        {
            return Area.Right;
        }
        if (point.y > goalHeight)
        {
            return Area.Top;
        }
        // The upper half of the outer thirds, nearest a post.
        if (point.y > goalHeight / 2 && point.x < -goalHalfWidth / 3)
        {
            return Area.CornerLeft;
        }
        if (point.y > goalHeight / 2 && point.x > goalHalfWidth / 3)
        {
            return Area.CornerRight;
        }
        return Area.Normal;
    }

    /// <summary>
    /// Kicks the ball at _zVelocity so that it crosses the goal line at point, once after each reset.
    /// </summary>
    public void shoot(Vector3 point)
    {
        if (!isReady)
        {
            return;
        }
        isReady = false;
        target = point;
        Vector3 from = transform.position;
        float time = -from.z / _zVelocity;
        velocity = new Vector3((point.x - from.x) / time, (point.y - from.y) / time + gravity * time / 2, _zVelocity);
        isFlying = true;
        gameManager.share.BugForShootChecking = true;
    }

    /// <summary>
    /// Puts the ball still on the ground at x, z, ready for one kick.
    /// </summary>
    public void reset(float x, float z)
    {
        transform.position = new Vector3(x, 0f, z);
        isFlying = false;
        isReady = true;
        gameManager.share.BugForShootChecking = false;
    }
}
