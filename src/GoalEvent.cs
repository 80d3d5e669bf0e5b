/*
 * Declares the shot-result callback signature and the enums for goal areas and directions.
 */
using UnityEngine;

public delegate void GoalEvent(bool isGoal, Area area);

public enum Area
{
    Top,
    Left,
    Right,
    Normal,
    CornerLeft,
    CornerRight,
    None,
}

public enum Direction
{
    Left,
    Right,
    Both,
}
