/*
 * Runs the tutorial from rows of the GuideTrigger table, each row giving a trigger distance, a
 * step type, a tip key, a tip position and an interval. While no step is active, Update waits
 * until the player's x passes the next row's distance, then starts that row's step, shows its tip
 * and advances count. Steps end themselves by calling SetGuide(null), which lets the next row
 * trigger. When every row is used, or the player skips, completion is saved, controls are restored
 * and the hidden objects fade back in. A saved flag decides at wake whether the tutorial runs at
 * all.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuideMgr : MonoBehaviour
{
    /// <summary>
    /// One component per step type, each looked up on this GameObject; a missing component makes
    /// SetGuide receive null, which just ends the current step.
    /// </summary>
    private GuideClickTrans guideClick;
    private GuideJump guideJump;
    private GuideDuck guideDuck;
    private GuideSwipeLeft guideSwipeLeft;
    private GuideSwipeRight guideSwipeRight;
    private GuideJumpToCar guideJumpToCar;
    private GuideClickAny guideClickAny;
    private GuideClickAuto guideClickAuto;    
	private GuideSwipe guideSwipe;


    /// <summary>
    /// Hidden while the tutorial runs; shown again with their alpha tween replayed when it finishes
    /// or is skipped.
    /// </summary>
    public GameObject[] toBeHide;
    public GameObject toptip;
    public GameObject bottomtip;
    public GameObject ui_guide;
    public GameObject ui_skip;

    /// <summary>
    /// Null means the manager is waiting for the player to reach the next trigger distance.
    /// </summary>
    private Guide currentGuide;	

    private csvDataParent data;

    private Transform tPlayer;
    /// <summary>
    /// True while the tutorial is active; Update, OnGUI and SetGuide do nothing once it is false.
    /// </summary>
    private bool bNeedGuide;
    /// <summary>
    /// Index of the next table row to trigger; when it reaches data.num() the tutorial is complete.
    /// </summary>
    private int count;

    /// <summary>
    /// Duration of the step being started, read by each guide's OnGuideEnter through GetInterval.
    /// </summary>
    private float interval;

    /// <summary>
    /// Set by whichever GuideMgr woke last.
    /// </summary>
    public static GuideMgr instance;
	[HideInInspector]
	public bool justFinishGuide;
    static Dictionary<string, int> hTransType;
	
	
    static Dictionary<string, int> hNumType;

    void Awake()
    {
        instance = this;
		
        guideClick = GetComponent<GuideClickTrans>();
        guideJump = GetComponent<GuideJump>();
        guideDuck = GetComponent<GuideDuck>();
        guideSwipeLeft = GetComponent<GuideSwipeLeft>();
        guideSwipeRight = GetComponent<GuideSwipeRight>();
        guideJumpToCar = GetComponent<GuideJumpToCar>();
        guideClickAny = GetComponent<GuideClickAny>();
        guideClickAuto = GetComponent<GuideClickAuto>();
		guideSwipe = GetComponent<GuideSwipe>();

        data = dataManage.Instance("GuideTrigger");

        tPlayer = GameObject.Find("Player").transform;

        // The stored flag is inverted: 0 means the tutorial is still needed, 1 means it was
        // completed or skipped. With no stored key, initial() writes the first-run defaults
        // instead.
        if (DataSave.HasKey("needGuide"))
        {
            bNeedGuide = DataSave.GetInt("needGuide", 0) == 0 ? true : false;

            if (bNeedGuide)
            {
                foreach (GameObject o in toBeHide)
                {
                    o.SetActive(false);
                }
            }

            // Dereferences ControllerScriptCS.instance, so that object must have set its instance
            // before this Awake runs.
            ControllerScriptCS.instance.bGuideMode = bNeedGuide;
        }
        else
        {
            initial();
        }

        count = 0;

        toptip.SetActive(false);
        bottomtip.SetActive(false);
    }

    /// <summary>
    /// Sets all three tutorial flags to 0 (needed), hides the toBeHide objects and rewinds count,
    /// so the tutorial starts again from its first row. The two mode singletons are flagged only if
    /// they exist.
    /// </summary>
    public void initial()
    {
        DataSave.SetInt("needGuide", 0);
        DataSave.SetInt("needMIBMGuide", 0);
        DataSave.SetInt("needMIBMTransGuide", 0);
        DataSave.Save();

        bNeedGuide = true;

        foreach (GameObject o in toBeHide)
        {
            o.SetActive(false);
        }

        ControllerScriptCS.instance.bControlsEnabled = true;
        ControllerScriptCS.instance.bGuideMode = bNeedGuide;

        if (null != MenInBlackModeGuide.instance)
        {
            MenInBlackModeGuide.instance.bNeedGuide = true;
        }
        if (null != MenInBlackTransGuide.instance)
        {
            MenInBlackTransGuide.instance.bNeedGuide = true;
        }

        count = 0;
    }

    /// <summary>
    /// The old guide gets OnGuideExit and both tips are hidden before the new guide gets
    /// OnGuideEnter. Passing null ends the current step, so Update can look for the next trigger.
    /// </summary>
    public void SetGuide(Guide newGuide)
    {
        if (!bNeedGuide)
        {
            return;
        }

        if (null != currentGuide)
        {
            currentGuide.OnGuideExit();
            toptip.SetActive(false);
            bottomtip.SetActive(false);
        }

        currentGuide = newGuide;

        if (null != currentGuide)
        {
            currentGuide.OnGuideEnter();
        }
    }

    /// <summary>
    /// Each frame either advances the running step or, with none running, checks the player's
    /// position against the next row.
    /// </summary>
    void Update()
    {
        if (!bNeedGuide)
        {
            return;
        }

        // Until the game starts, the skip button and both tips are kept hidden.
        if (InGameScriptCS.instance.isGameStart())
        {
            ui_skip.SetActive(true);
        }
        else
        {
            ui_skip.SetActive(false);

            toptip.SetActive(false);
            bottomtip.SetActive(false);
        }             

        if (null != currentGuide)
        {
            currentGuide.GuideUpdate();
        }
        else
        {
            // All rows used and no step running: save completion and restore normal play. With a
            // three-row table, for example, this runs once count is 3 and the last step has ended.
            if (count >= data.num())
            {
                bNeedGuide = false;
                DataSave.SetInt("needGuide", 1);
                DataSave.Save();

                ControllerScriptCS.instance.bControlsEnabled = true;
                ControllerScriptCS.instance.bGuideMode = bNeedGuide;

                ControllerScriptCS.instance.characterSpec(true);

				justFinishGuide = true;

                ui_skip.SetActive(false);

                foreach (GameObject o in toBeHide)
                {
                    o.SetActive(true);

                    TweenAlpha t = o.GetComponent<TweenAlpha>();
                    if (null != t) 
                    {
                        // Restarts the fade from its first frame so it plays fully, as in
                        // SkipGuide.
                        t.ResetToBeginning();
                        t.PlayForward();
                    }
                }

                return;
            }

            float distance = data.getFloat(count, "distance");

            // Acts as an if: the body ends with break, so at most one row triggers per frame. Rows
            // the player has already passed trigger one per frame on later frames.
            while (tPlayer.position.x > distance)
            {
                ScriptManager.getInstance().hControllerScript.bAllowClickTranspot = false;

                string type = data.get(count, "type");
                string tipKey = data.get(count, "tip");
                string tipPos = data.get(count, "tippos");

                string tips = LangMgr.instance.GetMsgContent(tipKey);

                // Must be set before SetGuide, because the new guide's OnGuideEnter starts its
                // timer from GetInterval.
                interval = data.getFloat(count, "interval");

                switch (type)
                {
                    case "jump":
                        SetGuide(guideJump);
                        break;
                    case "duck":
                        SetGuide(guideDuck);
                        break;
                    case "swipeleft":
                        SetGuide(guideSwipeLeft);
                        break;
                    case "swiperight":
                        SetGuide(guideSwipeRight);
                        break;
					case "swipe":
						SetGuide(guideSwipe);
						break;
                    case "click":
                        SetGuide(guideClick);
                        break;
                    case "jumptocar":
                        SetGuide(guideJumpToCar);
                        break;
                    case "clickany":
                        SetGuide(guideClickAny);
                        break;
                    case "clickauto":
                        // 這一段不能移除, 主線第一關剛開始沒有停止的guide, 會讓guide自動關閉在一開始進遊戲就自動離開
                        SetGuide(null);
                        break;
                    // An unknown type starts no step; currentGuide stays null, so the next row is
                    // checked on the following frame.
                    default:
                        break;
                }                 

                GameObject tip;

                // Only "up" and "down" choose a tip panel; any other value shows no tip text.
                switch (tipPos)
                {
                    case "up":
                        tip = toptip;
                        break;
                    case "down":
                        tip = bottomtip;
                        break;
                    default:
                        tip = null;
                        break;
                }

                ui_skip.SetActive(true);

                if (null != tip)
                {
                    UISprite sp = tip.transform.FindChild("bg2").GetComponent<UISprite>();
                    // With int arguments Range returns 0 to 98, so 0 to 49 picks the first icon:
                    // 50 of 99 outcomes.
                    if (Random.Range(0, 99) < 50)
                    {
                        sp.spriteName = "ui_icon_tutorial1";
                    }
                    else
                    {
                        sp.spriteName = "ui_icon_tutorial2";
                    }

                    sp.Snap();

                    tip.SetActive(true);

                    tip.GetComponentInChildren<UILabel>().text = tips;
                }

                // count advances whatever the row's type, so a row with an unknown type is passed
                // over, not retried.
                count++;

                break;
            }
        }
    }

    /// <summary>
    /// Lets the running guide draw immediate-mode GUI; every guide's GuideUI body is empty.
    /// </summary>
    void OnGUI()
    {
        if (!bNeedGuide)
        {
            return;
        }

        if (null != currentGuide)
        {
            currentGuide.GuideUI();
        }
    }

    /// <summary>
    /// Thin wrappers over the game's pause and resume states.
    /// </summary>
    public void PauseGame()
    {
        InGameScriptCS.instance.SetToPauseState();
    }

    public void ResumeGame()
    {
        InGameScriptCS.instance.SetToResumeState();
    }

    /// <summary>
    /// Ends the tutorial at once with the same effects as completing it. SetGuide(null) must run
    /// before bNeedGuide is cleared, since SetGuide ignores calls once the flag is false, and the
    /// current guide would then never get OnGuideExit to hide its UI.
    /// </summary>
    public void SkipGuide()
    {
        SetGuide(null);

        bNeedGuide = false;
        DataSave.SetInt("needGuide", 1);
        DataSave.Save();

        ControllerScriptCS.instance.bControlsEnabled = true;
        ControllerScriptCS.instance.bGuideMode = bNeedGuide;

        ControllerScriptCS.instance.characterSpec(true);

		justFinishGuide = true;

        ui_skip.SetActive(false);

        foreach (GameObject o in toBeHide)
        {
            o.SetActive(true);

            TweenAlpha t = o.GetComponent<TweenAlpha>();
            if (null != t) 
            {
                t.ResetToBeginning();
                t.PlayForward();
            }
        }
    }

    public float GetInterval()
    {
        return interval;
    }
}

/// <summary>
/// Lazily created singleton holding one flag that starts false; GuideMgr never reads it.
/// </summary>
public class GuideStatic
{
    public bool isAutoGuide;

    private static GuideStatic m_instance = null;
    public static GuideStatic instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new GuideStatic();

                m_instance.isAutoGuide = false;
            }
            return m_instance;
        }
    }
}
