/*
 * Timed step with no visuals of its own: the countdown starts from the manager's interval, and the
 * step clears itself once it runs out.
 */
using UnityEngine;

public class GuideSwipeRight : Guide
{
    public GameObject ui;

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
