/*
 * Runs the start screen. Start wires its buttons, hides some of them depending on channel or
 * purchase state, and decides whether the player sees the sign-in panel first or goes straight to
 * the start layer. That entry step is wrapped in an EnterCallback so it can run at once or be
 * handed to the sign-in panel to run after confirmation. Most button handlers hide this screen and
 * open another panel through UIController. SetActive(true) replays the logo animation and the
 * camera path in reverse and, after a tutorial reset from the settings panel, asks whether to
 * start the tutorial now.
 */
using UnityEngine;

/// <summary>
/// 开始界面逻辑
/// </summary>
public class UIStartController : MonoBehaviour
{
    /// <summary>
    /// 用于动画
    /// </summary>
    public Animator myAnimator;

    /// <summary>
    /// The two btn_QiHoo helpers below return early when this is null.
    /// </summary>
    public GameObject btn_QiHoo;

    /// <summary>
    /// Parameterless callback type, also used by UISignIn.EnterFunc.
    /// </summary>
    public delegate void EnterCallback();

    void Start()
    {
        GameObject btnStart = this.transform.FindChild("bottom/Animation/btn_start").gameObject;
        GameObject btnAchievement = this.transform.FindChild("bottom_left/Animation/btn_achievement").gameObject;
        GameObject btnLottery = this.transform.FindChild("bottom_left/Animation/btn_lottery").gameObject;
        GameObject btnRanklist = this.transform.FindChild("bottom_right/Animation/btn_ranklist").gameObject;
        GameObject btnTicket = this.transform.FindChild("bottom_right/Animation/btn_ticket").gameObject;
        GameObject btnSetting = this.transform.FindChild("top_left/Animation/btn_setting").gameObject;
        GameObject btnMusic = this.transform.FindChild("top_left/Animation/btn_music").gameObject;
        GameObject btnGift = this.transform.FindChild("top_left/Animation/btn_gift").gameObject;
        GameObject btnClose = this.transform.FindChild("top_right/Animation/btn_close").gameObject;
        GameObject btnMission = this.transform.FindChild("bottom_right/Animation/btn_mission").gameObject;
        GameObject btnHelp = this.transform.FindChild("top_left/Animation/btn_help").gameObject;
        GameObject btnMoreGame = this.transform.FindChild("top_left/Animation/btn_moregame").gameObject;
        GameObject btnFeedBack = this.transform.FindChild("top_left/Animation/btn_feedback").gameObject;
        GameObject btnPropsGiftBag2 = this.transform.FindChild("bottom_left/Animation/btn_propsGiftBag2").gameObject;
        GameObject btnDifficulty = this.transform.FindChild("bottom_right/Animation/btn_difficulty").gameObject;
        UIEventListener.Get(btnStart).onClick += UIStartEvent;
        UIEventListener.Get(btnAchievement).onClick += UIAchievementEvent;
        UIEventListener.Get(btnLottery).onClick += UILotteryEvent;
        UIEventListener.Get(btnRanklist).onClick += UIRanklistEvent;
        UIEventListener.Get(btnTicket).onClick += UITicketEvent;
        UIEventListener.Get(btnSetting).onClick += UISettingEvent;
        UIEventListener.Get(btnMusic).onClick += UIMusicEvent;
        UIEventListener.Get(btnGift).onClick += UIGiftEvent;
        UIEventListener.Get(btnClose).onClick += UICloseEvent;
        UIEventListener.Get(btnMission).onClick += UIMissionEvent;
        UIEventListener.Get(btnHelp).onClick += UIHelpEvent;
        UIEventListener.Get(btnMoreGame).onClick += UIMoreGame;
        UIEventListener.Get(btnFeedBack).onClick += UIFeedBack;
        UIEventListener.Get(this.btn_QiHoo).onClick += UIQiHoo;
        UIEventListener.Get(btnPropsGiftBag2).onClick += cbUIPropsGiftBag2;
        UIEventListener.Get(btnDifficulty).onClick += UIClickDifficulty;

        // The more-games button stays only on the CM and CT channels.
        if (!ChannelMgr.instance.IsCM && !ChannelMgr.instance.IsCT)
        {
            btnMoreGame.SetActive(false);
        }

        // Only the key's presence is checked; its value is never read.
        if (PlayerPrefs.HasKey("firsttimebuy"))
        {
            btnPropsGiftBag2.SetActive(false);

        }

        // ImmediateGame is cleared before UIStartEvent runs, so the jump straight to character
        // selection happens once; the notice check follows either branch.
        EnterCallback callback = () =>
        {
            if (MyApplication.i.ImmediateGame)
            {
                MyApplication.i.ImmediateGame = false;
                UIStartEvent(null);
            }
            else
            {
                UIController.instance.ShowStartLayer();
            }

            if (NoticeMng.Instance.CanShowNotice())
            {
                UIController.instance.ShowNoticeLayer();
            }

        };

        // 是不是要进入签到界面
        SignInMng.Instance.UpdateSignInDate();
        // If a sign-in is pending, the entry step waits in EnterFunc until UISignIn confirms;
        // otherwise it runs now.
        if (SignInMng.Instance.HaveSignIn())
        {
            UIController.instance.ShowSignInLayer();
            UIController.instance.hUISignIn.EnterFunc = callback;

        }
        else
        {
            callback();
        }

        // Requested after the entry step, so when that step runs immediately, CanShowNotice is
        // checked before this request.
        NoticeMng.Instance.RequestNotice();
    }
    /// <summary>
    /// 难度
    /// </summary>
    public void UIClickDifficulty(GameObject go)
    {
        // Hides every panel, clears any choice handler left by another caller, and makes closing
        // the difficulty panel return to the start layer.
        UIController.instance.HideAll();
        UIController.instance.hUIDifficulty.ChoiceFunc = null;
        UIController.instance.hUIDifficulty.CloseFunc = delegate()
        {
            UIController.instance.ShowStartLayer();
        };
        UIController.instance.hUIDifficulty.SetActive(true);
    }
    /// <summary>
    /// 1200礼包
    /// </summary>
    public void UIPropsGiftBag(GameObject button)
    {
        UIController.instance.ShowPropsGiftBag();
    }
    /// <summary>
    /// 619礼包
    /// </summary>
    public void cbUIPropsGiftBag2(GameObject button)
    {
        UIController.instance.HideAll();
        // GiftCallBack is passed to the panel as its completion callback.
        UIController.instance.hUIPropsGiftBag2.Show(GiftCallBack);
    }

    public void GiftCallBack()
    {
        // The return to the start layer is queued onto the main thread through Loom instead of
        // running inside the callback.
        Loom.QueueOnMainThread(() =>
        {
            UIController.instance.ShowStartLayer();
        });
    }
    public void UIQiHoo(GameObject button)
    {
        // Status 1 or 2 only adds a toast about an installation in progress; ShowQiHoo is called
        // either way.
        int status = GiftScript.instance.CalljavaDownState();
        if (status == 1 || status == 2)
        {
            Toast.makeText("亲，正在安装360游戏中心喔～", Toast.LENGTH_LONG).show();
        }
        UIController.instance.ShowQiHoo();
    }

    public void showUIQiHoo(bool isShow)
    {
        if (btn_QiHoo == null) return;
        btn_QiHoo.SetActive(isShow);
    }

    public void UIQiHooAnimation(bool isAnim)
    {
        if (btn_QiHoo == null) return;
        // The tween is rewound in both branches. When animating it is rewound again and played
        // forward; otherwise the scale is pinned to 1 and the tween disabled so the button stays
        // still.
        btn_QiHoo.GetComponent<TweenScale>().ResetToBeginning();
        if (isAnim)
        {


            btn_QiHoo.GetComponent<TweenScale>().ResetToBeginning();
            btn_QiHoo.GetComponent<TweenScale>().Play(true);
        }
        else
        {
            btn_QiHoo.transform.localScale = new Vector3(1, 1, 1);
            btn_QiHoo.GetComponent<TweenScale>().enabled = false;
        }
    }
    public void UIMissionEvent(GameObject button)
    {
        this.SetActive(false);
        // The mission panel is put in the menu state before it is shown.
        UIController.instance.hUIMission.CurState = InGameScriptCS.GameState.GameMenu;
        UIController.instance.hUIMission.SetActive(true);
    }

    public void UIStartEvent(GameObject button)
    {
        Debug.Log("click start btn");
        this.SetActive(false);
        UIController.instance.ShowSelectorLayer();
        //显示选人摄像机动画
        //先停再开
        GameObject.Find("ViewRoot/CameraPath").GetComponent<CameraViewController>().SetAnimatorMode("begin1", CameraPathBezierAnimator.modes.once);
        GameObject.Find("ViewRoot/CameraPath/begin1").GetComponent<CameraPathBezierAnimator>().Stop();
        GameObject.Find("ViewRoot/CameraPath").GetComponent<CameraViewController>().playBezierAnimation("begin1");


    }

    public void UIAchievementEvent(GameObject button)
    {
        this.SetActive(false);
        UIController.instance.hUIAvhievement.SetActive(true);

    }

    public void UILotteryEvent(GameObject button)
    {
        // UITicket sets the same menu state before it opens the lottery.
        UIController.instance.hUILottery.CurState = InGameScriptCS.GameState.GameMenu;
        UIController.instance.ShowLotteryLayer();
    }

    public void UIRanklistEvent(GameObject button)
    {
        Debug.Log("click ranklist btn");
    }

    public void UITicketEvent(GameObject button)
    {
        this.SetActive(false);
        UIController.instance.hUITicket.SetActive(true);

    }

    public void UISettingEvent(GameObject button)
    {
        UIController.instance.showSetting();
        Debug.Log("click setting btn");
    }

    public void UIMusicEvent(GameObject button)
    {
        Debug.Log("click music btn");
    }

    public void UIGiftEvent(GameObject button)
    {
        BIMgr.i.StartRedeemService();
        Debug.Log("click gift btn");
    }

    public void UICloseEvent(GameObject button)
    {
        AndroidScript.i.QuitGame();
    }
    public void UIHelpEvent(GameObject gameObject)
    {
        UIController.instance.ShowTeach();
    }
    public void UIMoreGame(GameObject gameObject)
    {
        AndroidScript.i.MoreGames();
    }

    void UIFeedBack(GameObject gameObject)
    {
        AndroidScript.i.StartFeedBack();
    }
    public void SetActive(bool active)
    {
        if (active)
        {
            // The blob shadow plane is hidden while the start screen is up.
            GameFind.instance.BlobShadowPlane.SetActive(false);
            //如果是往回走的动画 就直接播 如果是向前走动画 就反方向播
            myAnimator.Play("StartLogoGo", -1, 0);
            // Here begin1 plays in reverse, the opposite of UIStartEvent.
            GameObject.Find("ViewRoot/CameraPath").GetComponent<CameraViewController>().SetAnimatorMode("begin1", CameraPathBezierAnimator.modes.reverse);
            GameObject.Find("ViewRoot/CameraPath/begin1").GetComponent<CameraPathBezierAnimator>().Stop();
            GameObject.Find("ViewRoot/CameraPath").GetComponent<CameraViewController>().playBezierAnimation("begin1");
            // isAutoGuide is set by the settings panel's tutorial reset; both choices clear it, so
            // the prompt appears once per reset.
            if (GuideStatic.instance.isAutoGuide)
            {
                NGUITip.i.AlertMsg("已重置教程！是否马上开始？", LocalLang.OK, delegate(object param)
                {
                    // Accepting selects model 0, stops all sounds, launches the game and hides
                    // this screen directly rather than through SetActive.
                    UIController.instance.hSelectorController.showModel(0);
                    SoundManagerCS.Instence().stopAllSounds();
                    ScriptManager.getInstance().hInGameScript.launchGame();
                    GuideStatic.instance.isAutoGuide = false;
                    this.gameObject.SetActive(false);
                }, null, LocalLang.CANCEL, delegate(object param)
                {
                    GuideStatic.instance.isAutoGuide = false;
                }, null);
            }

            // Checked again on every show, so a purchase made after Start still hides the second
            // gift bag.
            if (PlayerPrefs.HasKey("firsttimebuy"))
            {
                GameObject btnPropsGiftBag2 = this.transform.FindChild("bottom_left/Animation/btn_propsGiftBag2").gameObject;
                if (null != btnPropsGiftBag2)
                {
                    btnPropsGiftBag2.SetActive(false);
                }

            }
        }
        this.gameObject.SetActive(active);

    }

}
