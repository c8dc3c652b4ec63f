/*
 * Two-sided swipe step: shows both left and right prompts for the manager's interval, ends itself
 * when the countdown tests false, and hides both prompts on exit.
 */
using UnityEngine;

public class GuideSwipe : Guide
{
	public GameObject uiL;
	public GameObject uiR;
	
    public override void OnGuideEnter()
    {
        uiL.SetActive(true);
        uiR.SetActive(true);
        cd.setTimer(guideMgr.GetInterval());
    }

    public override void OnGuideExit()
    {
        uiL.SetActive(false);
        uiR.SetActive(false);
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
