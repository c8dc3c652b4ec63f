using UnityEngine;
using System;

/// <summary>
/// 复活恢复数据（相对环境信息，如道路）。
/// </summary>
[Serializable]
public class ReliveInfoRelative {
    /// <summary>
    /// 距离last巡逻士兵X的距离.
    /// </summary>
    public float x;
    /// <summary>
    /// 所处的巡逻士兵道路
    /// </summary>
    public ReliveInfoLane whichRoad;
}
