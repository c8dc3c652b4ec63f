/*
 * Base for track objects. SetTransform places the object at a fraction along the current path
 * patch, or along the next patch when the fraction passes 1, in one of three lanes. It then drops
 * the object onto the ground under that point.
 */
using UnityEngine;

public class AnimateObs : MonoBehaviour
{ 
    void Start()
    {

    }

    void Update()
    {

    }

    public void SetTransform(int direction, float fLocation)
    {
        Vector3 v3Position;
        float waypointAngle;
        bool isCurrentTrace = true;

        // A fraction of 1.1 becomes 0.1 on the next patch.
        if (fLocation > 1)
        {
            fLocation--;
            isCurrentTrace = false;
        }

        if (isCurrentTrace)
        {
            v3Position = ScriptManager.getInstance().hCheckPointsMain.getCurrentWSPointBasedOnPercent(fLocation);
            waypointAngle = ScriptManager.getInstance().hCheckPointsMain.getCurrentAngle();
        }
        else
        {
            v3Position = ScriptManager.getInstance().hCheckPointsMain.getNextWSPointBasedOnPercent(fLocation);
            waypointAngle = ScriptManager.getInstance().hCheckPointsMain.getWaypointAngle();
        }

        switch (direction)
        {
            case -1:
                // Lane -1 sits at z 3.2, lane 0 at 0 and lane 1 at -3.2.
                v3Position.z = 3.2f;
                break;
            case 0:
                v3Position.z = 0f;
                break;
            case 1:
                v3Position.z = -3.2f;
                break;
        }

        transform.Rotate(0, waypointAngle, 0);
        transform.localRotation = UnityEngine.Quaternion.Euler(new Vector3(0, 180, 0));

        RaycastHit hit = PhysicTool.getHitInfo(v3Position);
        // The height comes from a raycast hit at that point.
        v3Position.y = hit.point.y;

        transform.position = v3Position;
    }
}
