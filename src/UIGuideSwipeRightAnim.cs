/*
 * Moves a marker right at 200 units per second; once it is more than 75 right of this object it
 * jumps to 75 left. One pass covers 150 units, about 0.75 s.
 */
using UnityEngine;

public class UIGuideSwipeRightAnim : MonoBehaviour 
{
    public Transform target;

    void FixedUpdate()
    {
        target.localPosition = new Vector3(target.localPosition.x + 200 * Time.fixedDeltaTime, target.localPosition.y, target.localPosition.z);

        if (target.localPosition.x - transform.localPosition.x > 75)
        {
            target.localPosition = new Vector3(transform.localPosition.x - 75, target.localPosition.y, target.localPosition.z);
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
