using System;

/// <summary>
/// Men in black mode - enemy types.
/// </summary>
public enum MenInBlackEnemyType
{
    /// <summary>
    /// Invalid - default.
    /// </summary>
    None = 0,

    /// <summary>
    /// Gunner.
    /// </summary>
    Gunner,

    /// <summary>
    /// Motorcycle rider.
    /// </summary>
    MotoRider
}

/// <summary>
/// Men in black mode - enemy states.
/// </summary>
[Flags]
public enum MenInBlackStatus
{
    /// <summary>
    /// For initialization.
    /// </summary>
    None = 0,

    /// <summary>
    /// On initialization, enemy is shown on the map.
    /// </summary>
    Born = 1,

    /// <summary>
    /// Enemy is near the player.
    /// </summary>
    Catch = 2,

    /// <summary>
    /// Enemy has died.
    /// </summary>
    Death = 4,

    /// <summary>
    /// Enemy has disappeared.
    /// </summary>
    Destroy = 8, 

    /// <summary>
    /// Enemy is changing roads.
    /// </summary>
    ChangeRoad = 16,

    /// <summary>
    /// Enemy is attacking the player.
    /// </summary>
    Attack = 32,

    /// <summary>
    /// Enemy is being attacked.
    /// </summary>
    UnderAttack = 64
}

/// <summary>
/// Men in black mode - dog states.
/// </summary>
public enum MenInBlackModeDogState
{
    /// <summary>
    /// Enter the battle with the player and get ready to mark.
    /// </summary>
    Born,

    /// <summary>
    /// Mark the player and run close to the player.
    /// </summary>
    Mark,

    /// <summary>
    /// Stay close to the player and prepare to attack.
    /// </summary>
    Attack,

    /// <summary>
    /// Run away after attacking.
    /// </summary>
    RunAway,

    /// <summary>
    /// Enter cool down and destroy.
    /// </summary>
    Destroy,
}

/// <summary>
/// Men in black mode - enemy lanes.
/// </summary>
public enum MenInBlackLane
{
    /// <summary>
    /// Left lane.
    /// </summary>
    Left,

    /// <summary>
    /// Middle lane.
    /// </summary>
    Middle,

    /// <summary>
    /// Right lane.
    /// </summary>
    Right
}
