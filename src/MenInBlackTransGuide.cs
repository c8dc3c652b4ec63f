/*
 * Shows a one-time top tip, tracked by the "needMIBMTransGuide" flag in DataSave. Awake decides
 * whether the guide is needed. The component stays disabled until enabled from elsewhere. OnEnable
 * then arms two Countdown components. Update uses them to show the tip and later close it.
 * GuideExit saves 1 so the tip is not shown again, and hands control back to the player.
 */
using UnityEngine;

public class MenInBlackTransGuide : MonoBehaviour
{
    [HideInInspector]
    public bool bNeedGuide = false;
    public GameObject toptip;
    private Countdown cd;
    private Countdown cdDisappear;
    public static MenInBlackTransGuide instance;

    void Awake()
    {
        MenInBlackTransGuide.instance = this;
        // Starting disabled means OnEnable and Update do not run until something enables this
        // component.
        this.enabled = false;
        if (DataSave.HasKey("needMIBMTransGuide"))
        {
               // A stored value of 0 means the guide is still pending; any other value means it
               // has been seen.
               if (DataSave.GetInt("needMIBMTransGuide", 0) == 0)
               {
                	  this.bNeedGuide = true;
               }
               else
               {
                  this.bNeedGuide = false;
               }
        }
        else
        {
            // On first run the key is written as 0, so the next launch takes the branch above.
            DataSave.SetInt("needMIBMTransGuide", 0);
            DataSave.Save();
            this.bNeedGuide = true;
        }
    }

    void OnEnable()
    {
        if (bNeedGuide)
        {
            // Timer components are reused rather than added again, so enabling a second time only
            // resets them.
            if (null == cd)
            {
                cd = (Countdown)this.gameObject.AddComponent(typeof(Countdown));
            }
            cd.setTimer(0.2f);

            if (null == cdDisappear)
            {
                cdDisappear = (Countdown)this.gameObject.AddComponent(typeof(Countdown));
            }
            cdDisappear.setTimer(3.2f);
        }
    }

    private void GuideEnter()
    {
        toptip.SetActive(true);
        toptip.GetComponentInChildren<UILabel>().text = LangMgr.instance.GetMsgContent("Guide08_2");
    }

    private void GuideExit()
    {
        this.enabled = false;
        toptip.SetActive(false);
        DataSave.SetInt("needMIBMTransGuide", 1);
        DataSave.Save();
        bNeedGuide = false;
        ControllerScriptCS.instance.bControlsEnabled = true;
    }

    void Update()
    {
        if (bNeedGuide)
        {
            if (cd != null && !cd)
            {
                GuideEnter();
                Destroy(cd);
                cd = null;
            }

            // The guide also ends if the game is not started, and that still saves the flag as
            // seen.
            if ((cdDisappear != null && !cdDisappear) || !InGameScriptCS.instance.isGameStart())
            {
                GuideExit();
                Destroy(cdDisappear);
                cdDisappear = null;
            }
        }
        else
        {
            // With no guide needed, Update switches itself off so it stops running each frame.
            this.enabled = false;
        }
    }


    /// <summary>
    /// Forwards to InGameScriptCS. ResumeGame below does the same for resume.
    /// </summary>
    public void PauseGame()
    {
        InGameScriptCS.instance.SetToPauseState();
    }

    public void ResumeGame()
    {
        InGameScriptCS.instance.SetToResumeState();
    }
}
