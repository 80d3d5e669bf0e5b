using UnityEngine;

public class GoalKeeperLevel : MonoBehaviour
{

    public static GoalKeeperLevel share;

    //the keeper moves at half its level in metres a second
    public int level;

    void Start()
    {
        share = this;
    }

    public void setLevel(int level)
    {
        this.level = level;
    }
}
