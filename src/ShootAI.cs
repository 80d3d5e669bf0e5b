using UnityEngine;

/// <summary>
/// The AI's kick: a random point around the goal, mostly on target, now and then wide or over.
/// </summary>
public class ShootAI : MonoBehaviour
{

    public static ShootAI shareAI;

    void Start()
    {
        shareAI = this;
    }

    public void shoot()
    {
        Shoot.share.shoot(new Vector3(Random.Range(-4.2f, 4.2f), Random.Range(0f, 2.8f), 0f));
    }
}
