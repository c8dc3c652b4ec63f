/// <summary>
/// Values are lane offsets from the middle, so -1 is left and 1 is right.
/// </summary>
public enum ReliveInfoLane
{
    /// <summary>
    /// Left lane.
    /// </summary>
    Left = -1,

    /// <summary>
    /// Middle lane.
    /// </summary>
    Middle = 0,

    /// <summary>
    /// Right lane.
    /// </summary>
    Right = 1
}
