/*
 * Timed step with no visuals: on entry it starts a countdown of the manager's interval, and it
 * clears itself once the countdown tests false.
 */
using UnityEngine;

public class GuideClickAny : Guide
{
    public override void OnGuideEnter()
    {        
        cd.setTimer(guideMgr.GetInterval());
    }

    public override void OnGuideExit()
    {        
    }

    public override void GuideUpdate()
    {
        if (!cd)
        {
            guideMgr.SetGuide(null);
        }
    }

    public override void GuideUI()
    {
    }
}
