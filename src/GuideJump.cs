/*
 * Jump step: shows its prompt for the manager's interval, then ends itself; leaving the step,
 * timed out or replaced, hides the prompt again.
 */
using UnityEngine;

public class GuideJump : Guide
{
    public GameObject ui;

    public override void OnGuideEnter()
    {
        ui.SetActive(true);
        cd.setTimer(guideMgr.GetInterval());
    }

    public override void OnGuideExit()
    {
        ui.SetActive(false);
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
