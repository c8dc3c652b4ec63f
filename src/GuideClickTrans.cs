/*
 * Click-to-transform step. It re-enables transform clicks and shows its prompt only when keys are
 * held and no transform is active. It ends after the manager's interval.
 */
using UnityEngine;

public class GuideClickTrans : Guide
{
    public GameObject ui;
    public bool bSetGuide;

    public override void OnGuideEnter()
    {
		if(AnimateKeyMgr.instance.GetKeysNum() > 0 && AnimateTransMgr.i.CurrentTransIsNone())
		{
        	ui.SetActive(true);
		}
		// GuideMgr blocks this flag each time a row triggers, so this step is where clicking is
		// allowed again.
		ScriptManager.getInstance().hControllerScript.bAllowClickTranspot = true;
        cd.setTimer(guideMgr.GetInterval());
    }

    public override void OnGuideExit()
    {        
        // Hides the prompt even if entry never showed it.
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
