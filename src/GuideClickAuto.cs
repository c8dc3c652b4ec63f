/*
 * Step that ends itself on its first update, so it lasts a single frame.
 */
using UnityEngine;

public class GuideClickAuto : Guide
{
    public override void OnGuideEnter()
    {        
    }

    public override void OnGuideExit()
    {        
    }

    public override void GuideUpdate()
    {
        guideMgr.SetGuide(null);
    }

    public override void GuideUI()
    {
    }
}
