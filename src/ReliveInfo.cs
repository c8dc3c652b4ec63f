/*
 * Marks a relive point along the track. When selected in the editor, it maps the chosen lane to a
 * z offset (Left 3.2, Middle 0, Right -3.2), stores that in z, and draws a unit cube at that lane,
 * offset along x from this transform.
 */
using UnityEngine;

public class ReliveInfo : MonoBehaviour
{
    // Set 3.2f to left road and right road.
    public ReliveInfoRelative reliveRelativePosition;

    //正常情况下的坐标位置
    [HideInInspector]
    public float z;
    [HideInInspector]
    public float realPosX;

    void OnDrawGizmosSelected()
    {
        
        float posZ = 0f;
        switch (reliveRelativePosition.whichRoad)
        {
            case ReliveInfoLane.Left:
                posZ = 3.2f;
                break;
            case ReliveInfoLane.Middle:
                posZ = 0f;
                break;
            case ReliveInfoLane.Right:
                posZ = -3.2f;
                break;
        }

        // z is only written while this gizmo is drawn, i.e. when the object is selected in the
        // editor.
        z = posZ;

        Gizmos.DrawCube(new Vector3(transform.position.x + reliveRelativePosition.x, 0, posZ), new Vector3(1, 1, 1));
    }
}
