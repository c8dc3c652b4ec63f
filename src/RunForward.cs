/*
 * Plays "runwithgan" whenever the object is enabled. Each frame while world x is at most 0, it
 * moves the object toward z = 0 and then along +x. Init restores the local position and rotation
 * saved in Awake.
 */
using UnityEngine;

/// <summary>
/// 小孩放风筝动画逻辑.
/// </summary>
public class RunForward : MonoBehaviour
{
    Vector3 v3PosBak = Vector3.zero;
    Vector3 v3RotBak = Vector3.zero;

    public static RunForward instance;

    void Awake()
    {
        instance = this;

        this.v3PosBak = this.transform.localPosition;
        this.v3RotBak = this.transform.localEulerAngles;
    }

    public void Init()
    {
        this.transform.localPosition = v3PosBak;
        this.transform.localEulerAngles = v3RotBak;
    }

    void OnEnable()
    {
        transform.GetComponent<Animation>().Play("runwithgan");
    }

    /// <summary>
    /// Example at 60 fps starting from z = 1: z drops by 0.2 per frame while x drifts 5 units per
    /// second. Once z is 0 or below, the object turns to yaw -90 and moves 12 units per second in x
    /// until x passes 0, after which Update does nothing.
    /// </summary>
    void Update()
    {
        if(transform.position.x > 0)
            return;
        
        if (transform.position.z > 0)
            transform.position += new Vector3(0, 0, -12 * Time.deltaTime);

        if (transform.position.z <= 0)
        {
            transform.localEulerAngles = new Vector3(0, -90, 0);
            transform.position += new Vector3(12 * Time.deltaTime, 0, 0);
        }
        else
        {
            transform.position += new Vector3(5 * Time.deltaTime, 0, 0);
        }
    }


}
