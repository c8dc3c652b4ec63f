/*
 * Moves a marker up at 200 units per second; once it is more than 75 above this object it jumps to
 * 75 below. One pass covers 150 units, about 0.75 s.
 */
using UnityEngine;

public class UIGuideJumpAnim : MonoBehaviour 
{
    public Transform target;

    void FixedUpdate()
    {
        target.localPosition = new Vector3(target.localPosition.x, target.localPosition.y + 200 * Time.fixedDeltaTime, target.localPosition.z);

        if (target.localPosition.y - transform.localPosition.y > 75)
        {
            target.localPosition = new Vector3(target.localPosition.x, transform.localPosition.y - 75, target.localPosition.z);
        }
    }

    /// <summary>
    /// The marker is shown and hidden together with this component.
    /// </summary>
    void OnDisable()
    {
        target.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        target.gameObject.SetActive(true);
    }
}
