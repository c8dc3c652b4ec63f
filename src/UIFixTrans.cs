/*
 * Spins its object about the local Y axis at thirty degrees per second during physics steps.
 */
using UnityEngine;

public class UIFixTrans : MonoBehaviour
{
    public UIFixTrans()
    {
    }

    void Start()
    {

    }

    void Update()
    {

    }

    void FixedUpdate()
    {
        this.transform.localEulerAngles = this.transform.localEulerAngles + new Vector3(0, Time.deltaTime * 30, 0);
    }
}
