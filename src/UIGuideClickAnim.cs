/*
 * Pulses its object's scale: the first toggle comes 0.1 s after wake, then every 0.5 s the scale
 * flips between 1 and 0.9, e.g. 1 → 0.9 → 1.
 */
using UnityEngine;

public class UIGuideClickAnim : MonoBehaviour 
{
    protected Countdown cd;

    void Awake()
    {
        cd = (Countdown)transform.gameObject.AddComponent(typeof(Countdown));
        cd.setTimer(0.1f);
        cd.SetAlwaysRun();
    }

    void FixedUpdate()
    {
        if (!cd)
        {
            // Any scale other than 1 is set back to 1 on the next toggle.
            if (transform.localScale == new Vector3(1, 1, 1))
            {
                transform.localScale *= 0.9f;
            }
            else
            {
                transform.localScale = new Vector3(1, 1, 1);
            }

            cd.setTimer(0.5f);
        }
    }
}
