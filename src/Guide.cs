/*
 * Base for tutorial steps that GuideMgr, on the same GameObject, drives through enter, update, GUI
 * and exit calls; each step adds its own always-running Countdown.
 */
using UnityEngine;

public abstract class Guide : MonoBehaviour
{
    protected GuideMgr guideMgr;
    protected Countdown cd;

    abstract public void GuideUpdate();

    abstract public void GuideUI();

    abstract public void OnGuideEnter();

    abstract public void OnGuideExit();

    protected void Awake()
    {
        guideMgr = GetComponent<GuideMgr>();
        cd = (Countdown)transform.gameObject.AddComponent(typeof(Countdown));
        cd.SetAlwaysRun();
    }
};
