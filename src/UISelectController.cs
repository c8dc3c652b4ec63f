/*
 * Drives the character-select screen: it lets the player swipe between character models, animates
 * the swap and shows each character's stats, price, trial count and buttons. Swipes and arrow
 * calls set the next index and put the class into OldOut; Update then moves the old model away,
 * calls showModel, and plays the new one's entry before returning to Idle. showModel loads the
 * character into CharacterMgr, and FreshUI reads it back to fill the labels and choose which of
 * the start, level-up and unlock buttons to show. The start button runs a free trial, an unlock or
 * a normal start, then the optional difficulty popup, and finally launches the game.
 */
using UnityEngine;
using System.Collections.Generic;

public class UISelectController : MonoBehaviour {
    /// <summary>
    /// Sprite names for the price icon that FreshUI puts next to a locked character's unlock price,
    /// picked by the shop item's price type.
    /// </summary>
    public const string SPRITE_GOLD_ICON    = "ui_icon_coin";

    public const string SPRITE_DIAMOND_ICON = "ui_icon_diamond";


    /// <summary>
    /// Stage of the model swap that Update runs; OnGUI only reads swipes while the state is Idle.
    /// </summary>
    private enum ModelMoveState {
        Idle,
        OldOut,
        NewIn,
    }

    UILabel labelAbility_money;
    UILabel labelAbility_moneyValue;
    public UILabel labelAbility_propTime;
    public UILabel labelAbility_PropTimeGain;
    UILabel labelPersonInstruction;
    UILabel labelPersonName;
    UILabel labelLevel;

    public GameObject btnStart;
    public GameObject LvupButton;
    public GameObject UnlockButton;
    public GameObject UnlockWithOrangeButton;

    // props gift bag
    public GameObject btnPropsGiftBag;

    // difficulty  view

    public GameObject btnDifficulty = null;


    public GameObject btnStartLabel;
    public GameObject btnStartSprite;

    public GameObject LvupMaxButton;
    public GameObject btnProp;
    public Transform[] tHearts;

    UILabel labelMoneyNum;
    UILabel labelDiamondNum;

    public Transform[] tTipHide;
    public Transform tTipShow;

    InGameScriptCS hInGameScript;

    public GameObject[] Model;
    public GameObject[] Qiang;

    GameObject ModelAnim;
    /// <summary>
    /// CurrentlyModelNum is set to the new index as soon as a swap starts, while Update is still
    /// showing the old model; NextModelNum is the index that showModel is given once the old model
    /// has moved away.
    /// </summary>
    int CurrentlyModelNum;
    int NextModelNum;
    public GameObject MovePlayer;

    GameObject btnShopUpCoin;
    GameObject btnShopUpRMB;

    public GameObject unlockMoneyParent;
    public UILabel labelUnlockMoney;
    public UILabel labelUnlockOrange;
    public UISprite spriteMoneyIcon;

    public GameObject buttonMission;
    public UILabel labelMission;

    public UIPlayTween playTween;

    /// <summary>
    /// Index of the last model that played its talk line; -1 makes the next showModel talk whatever
    /// its index, and SetActive(true) resets it so reopening the screen talks again.
    /// </summary>
    private int oldTalkNum = -1;
    /// <summary>
    /// Set in the OldOut stage from the loaded character's sex; it picks which entry path NewIn
    /// runs.
    /// </summary>
    bool isFemale = false;

    /// <summary>
    /// Timer added in Start; Update's Idle branch restarts it after it replays the idle animation.
    /// </summary>
    Countdown cd = null;

    public Renderer[] hideRenderer;

    public UICamera uiCamera;

    /// <summary>
    /// OnEnable resets this to Idle, so a swap that was cut off by hiding the screen does not block
    /// swipes when it is shown again.
    /// </summary>
    ModelMoveState hModelMoveState;

    /// <summary>
    /// Seconds between idle animation replays while no swap is running.
    /// </summary>
    private float idleRandomTime = 10;

    /// <summary>
    /// Remembers whether the screen was last shown, so hiding it only turns off the model and
    /// shadow if they were put up by a show.
    /// </summary>
    bool isShowSelect = false;

    /// <summary>
    /// Vector2.zero marks "no press recorded"; it is reset after each swipe that triggers a change.
    /// </summary>
    private Vector2 pressPos = Vector2.zero;
    private Vector2 releasePos = Vector2.zero;

    public delegate void UnLock();
    // Use this for initialization
    void Start()
    {
        // The UI labels and shop buttons below are found by fixed child paths, so renaming or
        // moving those children in the hierarchy breaks these lookups.
        hInGameScript = ScriptManager.getInstance().hInGameScript;

        labelAbility_moneyValue = (UILabel)transform.FindChild("left/role_info/ability/moneyValue").GetComponent(typeof(UILabel));
        labelPersonName = (UILabel)transform.FindChild("left/role_info/name").GetComponent(typeof(UILabel));
        labelPersonInstruction = (UILabel)transform.FindChild("left/role_info/info/instruction").GetComponent(typeof(UILabel));
        labelMoneyNum = (UILabel)transform.FindChild("top_right/money/Label").GetComponent(typeof(UILabel));
        labelDiamondNum = (UILabel)transform.FindChild("top_right/diamond/Label").GetComponent(typeof(UILabel));
        labelLevel = (UILabel)transform.FindChild("left/role_info/level/Label").GetComponent(typeof(UILabel));

        btnShopUpRMB = transform.FindChild("top_right/diamond/add").gameObject;
        btnShopUpCoin = transform.FindChild("top_right/money/add").gameObject;

        GameObject fixCarLayerOpen = transform.FindChild("left/role_info/bFixcar").gameObject;

        UIEventListener.Get(btnStart).onClick += UIStartEvent;
        UIEventListener.Get(LvupButton).onClick += UIClickLvUpBtn;
        UIEventListener.Get(UnlockButton).onClick += UIClickLvUpBtn;
        UIEventListener.Get(UnlockWithOrangeButton).onClick += UIClickLvUpBtn;
        UIEventListener.Get(btnShopUpRMB).onClick += UIClickShopRMB;
        UIEventListener.Get(btnShopUpCoin).onClick += UIClickShopRMB;
        UIEventListener.Get(btnProp).onClick += UIClickShopBtn;
        UIEventListener.Get(fixCarLayerOpen).onClick += UIClickFixCarBtn;
        UIEventListener.Get(buttonMission).onClick += UIClickMissionBtn;

        // props gifg bag
        UIEventListener.Get(btnPropsGiftBag).onClick += UIClickPropsGiftBag;

        // difficulty view

        UIEventListener.Get(btnDifficulty).onClick += UIClickDifficulty;


        // Starts at 1, so the first heart stays visible until FreshUI sets the real count from the
        // character's Hp.
        for (int i = 1; i < tHearts.Length; i++)
        {
            tHearts[i].gameObject.SetActive(false);
        }

        // The screen starts hidden; SetActive(true) is what later shows it and fills it in.
        gameObject.SetActive(false);

        cd = gameObject.AddComponent<Countdown>();
        cd.SetAlwaysRun();
        // The Countdown is added to this object and set to keep running, with a short first delay
        // before the first idle replay.
        cd.setTimer(0.1f);

        // Once "firsttimebuy" is stored in PlayerPrefs, the gift bag button stays hidden.
        if (PlayerPrefs.HasKey("firsttimebuy"))
            btnPropsGiftBag.SetActive(false);
    }

    public void UIClickDifficulty(GameObject go)
    {
        // Hides the character model while the difficulty view is open.
        ModelAnim.SetActive(false);

        DelegateFunction.DoThing backCallThing = delegate
        {
            UIController.instance.ShowSelectorLayer();
        };

        UIController.instance.HideAll();
        // Choosing a difficulty does nothing more here; closing the view brings back the selector
        // layer through backCallThing.
        UIController.instance.hUIDifficulty.ChoiceFunc = null; // no more action needed. jump to previous view. 
        UIController.instance.hUIDifficulty.CloseFunc = backCallThing;
        
        UIController.instance.hUIDifficulty.SetActive(true);
    }

    public void UIClickPropsGiftBag(GameObject go)
    {
        // The callback passed to Show reopens the selector layer when the gift bag view calls it.
        UIController.instance.HideAll();
        UIController.instance.hUIPropsGiftBag2.Show(() =>{ UIController.instance.ShowSelectorLayer();});
    }

    void OnEnable()
    {
        hModelMoveState = ModelMoveState.Idle;
    }

    public void UIClickFixCarBtn(GameObject button)
    {
        // Hides this screen and hands the fix-car factory a callback that shows it again, which
        // refreshes the model and labels.
        SetActive(false);
        UIController.instance.hFixCarFactory.Show(()=>{SetActive(true);});
    }

    // same as change
    void ForceRefreshCharacterData()
    {
        CharacterMsg msg = (CharacterMsg)Model[NextModelNum].GetComponent(typeof(CharacterMsg));
        CharacterMgr.instance.LoadCharacterProperty(msg.GetCharacterId(), msg.GetBehaviourId());
    }

    public void ChangeLeft()
    {
        switchModel(-1);
        ForceRefreshCharacterData();
    }

    public void ChangeRight()
    {
        switchModel(1);
        ForceRefreshCharacterData();
    }

    /// <summary>
    /// Wraps the index around the model list, e.g. with 4 models, index 3 going right gives 4,
    /// which becomes 0; index 0 going left gives -1, which becomes 3.
    /// </summary>
    void switchModel(int direction)
    {
        // Setting OldOut starts the swap animation in Update and stops OnGUI from taking more
        // swipes until it ends.
        hModelMoveState = ModelMoveState.OldOut;

        NextModelNum = CurrentlyModelNum + direction;
        if (NextModelNum >= Model.Length)
        {
            NextModelNum = 0;
        }
        else if (NextModelNum < 0)
        {
            NextModelNum = Model.Length - 1;
        }
        CurrentlyModelNum = NextModelNum;

        // Stops the old character's talk sound; the new one starts talking in showModel.
        SoundManagerCS.Instence().stopAllSounds();

        if (playTween != null)
        {
            playTween.Play(true);
        }
    }

    /// <summary>
    /// Turns on only the model at num together with its parent animation object, and hides every
    /// other model and its parent. Only the shown model is named "zu" and the others "temp". It
    /// points the tip marker, the gun transform, the player animation and the shadow at the chosen
    /// model, loads its character data and refreshes the UI.
    /// </summary>
    public void showModel(int num)
    {
        for (int i = 0; i < Model.Length; i++)
        {
            if (i == num)
            {
                Model[i].SetActive(true);
                Model[i].name = "zu";
                tTipShow.position = tTipHide[i].position;
                // The animated object is the model's parent, and the swap, idle and hide code all
                // work on it.
                ModelAnim = Model[i].transform.parent.gameObject;
                if (Qiang[i])
                {
                    // The gun for this character is published through GameFind and kept hidden on
                    // the select screen.
                    GameFind.instance.tPlayerGun = Qiang[i].transform;
                    GameFind.instance.tPlayerGun.gameObject.SetActive(false);
                }
                else
                {
                    Debug.LogError("Qiang error");
                }
            }
            else
            {
                Model[i].SetActive(false);
                Model[i].name = "temp";
                Model[i].transform.parent.gameObject.SetActive(false);
            }
        }

        // 控制玩家投影
        GameFind.instance.BlobShadowPlane.SetActive(true);
        // Puts the blob shadow just above the ground and unrotated under the shown model.
        GameFind.instance.BlobShadowPlaneTransform.localPosition = new Vector3(0.0f, 0.01f, 0.0f);
        GameFind.instance.BlobShadowPlaneTransform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);


        // Turning the object off and on again before Play restarts its animation from a clean
        // state.
        ModelAnim.SetActive(false);
        ModelAnim.SetActive(true);
        ModelAnim.animation.Play("Idle_1");
        ModelAnim.animation.enabled = true;

        CharacterMsg msg = (CharacterMsg)Model[num].GetComponent(typeof(CharacterMsg));
        CharacterMgr.instance.LoadCharacterProperty(msg.GetCharacterId(), msg.GetBehaviourId());

        // Plays the talk line only when the shown index changes, so refreshing the same model does
        // not repeat it.
        if (oldTalkNum != num)
        {
            oldTalkNum = num;
            msg.PlayerTalk();
        }

        // The animation and transform that other systems use for the player are pointed at the
        // newly shown model.
        AnimationMgr.instance.aPlayer = ModelAnim.animation;
        GameFind.instance.tPlayerAnimation = ModelAnim.transform;

        FreshUI();
    }
    /// <summary>
    /// Reads a horizontal mouse or touch drag as a swipe between characters.
    /// </summary>
    void OnGUI()
    {
        LayerMask ngui = ((LayerMask)(1 << LayerMask.NameToLayer("NGUI")));

        // Swipes count only while no swap is running, while the pointer is over no NGUI widget,
        // and while the UI camera's event mask is exactly the NGUI layer.
        if (hModelMoveState == ModelMoveState.Idle && UICamera.hoveredObject == null && uiCamera.eventReceiverMask == ngui)
        {

            if (Event.current.type == EventType.MouseDown)
            {
                pressPos = Event.current.mousePosition;
            }
            if (Event.current.type == EventType.MouseUp && pressPos != Vector2.zero)
            {
                releasePos = Event.current.mousePosition;
                // The release must be more than 5 pixels to the right of the press, e.g. a press
                // at x=100 and a release at x=108 gives 103 > 100 and changes right, while a
                // release at x=104 gives 99 and does nothing.
                if (releasePos.x > pressPos.x && releasePos.x - 5 > pressPos.x)
                {
                    ChangeRight();
                    pressPos = Vector2.zero;

                }
                // Mirrors the right swipe: the release must be more than 5 pixels to the left of
                // the press.
                if (releasePos.x < pressPos.x && releasePos.x + 5 < pressPos.x)
                {
                    ChangeLeft();
                    pressPos = Vector2.zero;
                }
            }
        }
    }

    /// <summary>
    /// Runs the swap stage by stage: OldOut moves the old model away, then NewIn brings the new one
    /// in from above and sets the state back to Idle.
    /// </summary>
    void Update()
    {
        switch (hModelMoveState)
        {
            case ModelMoveState.Idle:
                // Replays the idle animation and then queues the normal idle to follow it, before
                // setting the timer again.
                if (!cd)
                {
                    ModelAnim.animation.Play("idle_3");
                    ModelAnim.animation.PlayQueued("Idle_1");

                    cd.setTimer(idleRandomTime); // every timer elapsed, play ani
                }
                break;
            case ModelMoveState.OldOut:
                ModelAnim.animation.Play("left");
                // Moves the holder along local z at 5 units per second, so from z=0 it passes 2.0
                // after about 0.4 seconds.
                MovePlayer.transform.localPosition = MovePlayer.transform.localPosition + (new Vector3(0.0f, 0.0f, Time.deltaTime) * 5);
                // The swap also goes ahead at once when every model is inactive, since there is
                // then nothing to move away.
                if (MovePlayer.transform.localPosition.z > 2.0f || isAllModelClose())
                {
                    // The new model starts 3.8 units up, and NewIn's male path drops it from
                    // there.
                    MovePlayer.transform.localPosition = new Vector3(0.0f, 3.8f, 0.0f);
                    showModel(NextModelNum);
                    // showModel has just loaded the new character, so the sex read here belongs to
                    // the incoming model, and a "female" character starts from a separate point.
                    if (CharacterMgr.instance.GetBehavioursex().ToLower().CompareTo("female") == 0)
                    {
                        isFemale = true;
                        MovePlayer.transform.localPosition = new Vector3(1.695923f, 3.058604f, 2.944944f);
                    }
                    else
                    {
                        isFemale = false;
                    }
                    hModelMoveState = ModelMoveState.NewIn;
                    ModelAnim.animation.Play("jump_b");
                }
                break;
            case ModelMoveState.NewIn:

                if (isFemale)
                {
                    // MoveTowards returns the target exactly once it is within one step, so the
                    // equality check below does become true; at 10 units per second the start
                    // point is about 0.4 units of travel.
                    MovePlayer.transform.localPosition = Vector3.MoveTowards(MovePlayer.transform.localPosition, Vector3.zero, Time.deltaTime * 10);
                    if (!ModelAnim.animation.IsPlaying("jumpInto"))
                    {
                        ModelAnim.animation.Play("jumpInto");
                    }

                    if (MovePlayer.transform.localPosition == Vector3.zero)
                    {
                        ModelAnim.animation.PlayQueued("idle_3");
                        ModelAnim.animation.PlayQueued("Idle_1");

                        cd.setTimer(10);
                        hModelMoveState = ModelMoveState.Idle;
                    }
                }
                else
                {
                    // Drops the model at 10 units per second; from 3.8 it reaches 1.8 after 0.2
                    // seconds and 0 after 0.38 seconds.
                    MovePlayer.transform.localPosition = MovePlayer.transform.localPosition - (new Vector3(0.0f, Time.deltaTime * 10, 0.0f));
                    // The landing animation blends in once the model is 1.8 units or less from the
                    // ground.
                    if (MovePlayer.transform.localPosition.y <= 1.8f)
                    {
                        ModelAnim.animation.CrossFade("missstep_b", 0.2f);
                    }
                    if (MovePlayer.transform.localPosition.y <= 0.0f)
                    {
                        // Snaps to the origin so no overshoot below the ground remains, then sets
                        // the state back to Idle and queues the idle animations.
                        MovePlayer.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
                        hModelMoveState = ModelMoveState.Idle;
                        ModelAnim.animation.PlayQueued("idle_3");
                        ModelAnim.animation.PlayQueued("Idle_1");
                        cd.setTimer(10);
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Returns true only when no model has its own active flag set, e.g. after UIBack has turned
    /// them all off; a parent being off does not count.
    /// </summary>
    public bool isAllModelClose()
    {
        bool isAllModelClose = true;
        for (int i = 0; i < Model.Length; i++)
        {
            if (Model[i].activeSelf)
            {
                isAllModelClose = false;
            }
        }
        return isAllModelClose;
    }

    /// <summary>
    /// A locked character with free trials left uses one trial and starts; a locked one with none
    /// must be unlocked first, and starts when the unlock callback runs; an unlocked one starts at
    /// once.
    /// </summary>
    void UIStartEvent(GameObject gameobject)
    {
        if (!CharacterMgr.instance.IsUnlocked() && CharacterFreeTrial.instance.GetFreeTrialNum(CharacterMgr.instance.GetCharacterId(), CharacterMgr.instance.GetBehaviourId()) > 0)
        {
            CharacterFreeTrial.instance.AddFreeTrialNum(CharacterMgr.instance.GetCharacterId(), CharacterMgr.instance.GetBehaviourId(), -1);
            StartDifficulty();
        }
        else if (!CharacterMgr.instance.IsUnlocked())
        {
            UnLockCharacterAndStartGame(delegate() 
            {
                CharacterMgr.instance.UnLockCurrentCharacter();
                Toast.makeText(LocalLang.UNLOCK_SUC, Toast.LENGTH_LONG).show();
                StartDifficulty();
            });
            
        }
        else
        {
            StartDifficulty();
        }
    }

    public void StartDifficulty()
    {
        // popup difficulty view 
        if (GameDifficulty.Instance.CanAutoPopup())
        {
            DelegateFunction.DoThing ChangeFunc = delegate
            {
                UIController.instance.hUIDifficulty.SetActive(false);
                StartGame();
            };

            UIController.instance.HideAll();
            UIController.instance.hUIDifficulty.ChoiceFunc = null; // do change, no more action needed. 
            UIController.instance.hUIDifficulty.CloseFunc = ChangeFunc; // close, but launch game 
            UIController.instance.hUIDifficulty.SetActive(true);

            GameDifficulty.Instance.DifficultyPopup = true;
        }
        else
        {
            StartGame();
        }
    }


    public void StartGame()
    {
        // Hiding the screen turns off the model's parent; the showModel call below turns it on
        // again so the chosen character stays visible for the game.
        SetActive(false);

        // After UIBack every model is off, so the index comes from the character CharacterMgr
        // holds rather than from CurrentlyModelNum.
        if (isAllModelClose())
        {
            showModel(GetShowModelIndex());
        }
        else
        {
            showModel(CurrentlyModelNum);
        }

        AdvertControl.LoadAdvert();
        // Logs the model index as the event's value.
        BI.instance.LogEvent("StartGame", string.Empty + CurrentlyModelNum);

        SoundManagerCS.Instence().stopAllSounds();

        UIController.instance.hUILevelup.SetActive(false);

        hInGameScript.launchGame();
    }

    public void UIPropEvent()
    {
        UIController.instance.hUILevelup.SetActive(false);

        Debuger.Log("click the prop button");

    }

    /// <summary>
    /// The same handler serves the level-up button and both unlock buttons: unlocked characters
    /// open the level-up layer, and locked ones go through the unlock flow and refresh the UI on
    /// success.
    /// </summary>
    public void UIClickLvUpBtn(GameObject gameobject)
    {
        if (CharacterMgr.instance.IsUnlocked())
        {
            UIController.instance.ShowLvUpLayer();
        }
        else
        {
            UnLockCharacter(delegate()
            {
                CharacterMgr.instance.UnLockCurrentCharacter();
                Toast.makeText(LocalLang.UNLOCK_SUC, Toast.LENGTH_LONG).show();
                FreshUI();
            });
        }
    }

    /// <summary>
    /// Returns without doing anything if the character has no shop item. The IsZhoudongyu_1
    /// character below 5000 max distance only gets a notice; IsYuanquan_1 first tries to pay with
    /// 88 oranges and, if that fails, asks before buying with the shop item; every other character
    /// buys at once. unLockCall is passed to Afford as its last argument.
    /// </summary>
    private void UnLockCharacter(UnLock unLockCall)
    {
        ShopItem item = ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId());
        if (item == null)
        {
            return;
        }
        if (CharacterMgr.instance.IsZhoudongyu_1 && DistanceMgr.i.MaxDistance < 5000)
        {
            string notice = "今日最远纪录达到{0}米，即可\n以超低价解锁杀马特，踏上艳遇之旅！\n当前纪录:{1}米";
            NGUITip.i.AlertMsg(string.Format(notice, 5000, DistanceMgr.i.MaxDistance), LocalLang.OK);
        }
        else if (CharacterMgr.instance.IsYuanquan_1)
        {
            // SubOrange is given 88; if it returns true the character unlocks without the shop.
            if (OrangeMng.Instance.SubOrange(88))
            {
                unLockCall();
            }
            else
            {
                string notice = string.Format("收集{0}个桔子可免费解锁角色！\n当前已经有：{1}个。\n是否直接用{2}坏猴币解锁？", 88
                    , OrangeMng.Instance.OrangeCount, item.GetPriceShowed());
            NGUITip.i.AlertMsg(notice, LocalLang.OK, delegate(object param)
                {
                    item.Afford(string.Empty, GetUnLockCommonContent(item), null, () => { unLockCall(); });
                });

            }
        }
        else
        {
            item.Afford(string.Empty, GetUnLockCommonContent(item), null, () => { unLockCall(); });
        }

        
    }

    /// <summary>
    /// Same rules as UnLockCharacter, except that in the general case an item that can be bought
    /// directly shows a confirm notice with its price first, and Afford runs only when that
    /// notice's callback runs.
    /// </summary>
    private void UnLockCharacterAndStartGame(UnLock unLockCall)
    {
        ShopItem item = ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId());
        if (item == null)
        {
            return;
        }
        if (CharacterMgr.instance.IsZhoudongyu_1 && DistanceMgr.i.MaxDistance < 5000)
        {
            string notice = "今日最远纪录达到{0}米，即可\n以超低价解锁杀马特，踏上艳遇之旅！\n当前纪录:{1}米";
            NGUITip.i.AlertMsg(string.Format(notice, 5000, DistanceMgr.i.MaxDistance), LocalLang.OK);
        }
        else if (CharacterMgr.instance.IsYuanquan_1)
        {
            if (OrangeMng.Instance.SubOrange(88))
            {
                unLockCall();
            }
            else
            {
                string notice = string.Format("收集{0}个桔子可免费解锁角色！\n当前已经有：{1}个。\n是否直接用{2}坏猴币解锁？",
                    88, OrangeMng.Instance.OrangeCount, item.GetPriceShowed());
                NGUITip.i.AlertMsg(notice, LocalLang.OK, delegate(object param)
                {
                    item.Afford(string.Empty, GetUnLockCommonContent(item), null, () => { unLockCall(); });
                });

            }
        }
        else
        {
            if (item.isAbleBuyDirectly())
            {
                NGUITip.i.AlertMsg(string.Format("马上解锁，只要{0}坏猴币！", item.GetPriceShowed()), LocalLang.OK, delegate(object param)
                {
                    item.Afford(string.Empty, GetUnLockCommonContent(item), null, () => { unLockCall(); });
                });
            }
            else
            {
                item.Afford(string.Empty, GetUnLockCommonContent(item), null, () => { unLockCall(); });
            }
        }
    }

    /// <summary>
    /// Uses the item's optionId to look up a second shop item and puts that item's name and shown
    /// price into the shared unlock text.
    /// </summary>
    string GetUnLockCommonContent(ShopItem shopItem)
    {
        return string.Format(LocalLang.UNLOCK_COMMON, ShopMgr.instance.GetShopItemById(shopItem.optionId).name, ShopMgr.instance.GetShopItemById(shopItem.optionId).GetPriceShowed());
    }

    /// <summary>
    /// Puts the diamond price of the item's optionId entry into the special unlock text.
    /// </summary>
    string GetUnLockSpecialContent(ShopItem shopItem)
    {
        return string.Format(LocalLang.UNLOCK_SPECIAL, ShopMgr.instance.GetShopItemById(shopItem.optionId).price.price_diamond);
    }

    /// <summary>
    /// Stops sounds and hides the model before the shop takes the screen, opening on the prop
    /// goods.
    /// </summary>
    public void UIClickShopBtn(GameObject gameobject)
    {
        SoundManagerCS.Instence().stopAllSounds();
        ModelAnim.SetActive(false);

        UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_prop);
    }

    /// <summary>
    /// Both the coin and the diamond add buttons open the shop on the paid-currency goods.
    /// </summary>
    public void UIClickShopRMB(GameObject gameobject)
    {
        SoundManagerCS.Instence().stopAllSounds();
        ModelAnim.SetActive(false);
        UIController.instance.ShowShopLayer(UIShopController.GoodsType.goods_rmb);
    }

    public void UIBack()
    {
        SoundManagerCS.Instence().stopAllSounds();

        // Turning off every model makes isAllModelClose true, so the next StartGame picks its
        // model from CharacterMgr.
        for (int i = 0; i < Model.Length; i++)
        {
            Model[i].SetActive(false);
        }

        UIController.instance.ShowStartLayer();
    }

    public void UIClickMissionBtn(GameObject go)
    {
        ModelAnim.SetActive(false);

        SetActive(false);

        // The mission view is told it was opened from the pre-game state before it is shown.
        UIController.instance.hUIMission.CurState = InGameScriptCS.GameState.GameStart;
        UIController.instance.hUIMission.SetActive(true);
    }

    /// <summary>
    /// Shows or hides the whole screen. Showing it shows the model of the character CharacterMgr
    /// holds, turns the player, darkens the shared materials and moves the difficulty button into
    /// the gift bag's spot once "firsttimebuy" is stored. Hiding it turns off the model and shadow
    /// if they were shown, resets the holder and lightens the materials.
    /// </summary>
    public void SetActive(bool active)
    {
        gameObject.SetActive(active);

        if (active)
        {
            oldTalkNum = -1;
            // The index comes from CharacterMgr, so the screen reopens on the current character
            // and not on the one last swiped to.
            CurrentlyModelNum = GetShowModelIndex();
            showModel(CurrentlyModelNum);

            if (GameFind.instance.tPlayer)
            {
                GameFind.instance.tPlayer.localEulerAngles = new Vector3(0.0f, 150.0f, 0.0f);
            }


            for (int i = 0; i < hideRenderer.Length; i++)
            {
                // Changing sharedMaterial changes the material itself, so every renderer using it
                // turns this grey, not only these ones.
                hideRenderer[i].sharedMaterial.color = new Color(86 / 255f, 86 / 255f, 86 / 255f, 255 / 255f);
            }

            if (PlayerPrefs.HasKey("firsttimebuy"))
            {
                btnPropsGiftBag.SetActive(false);
                Vector3 vPos = btnPropsGiftBag.transform.localPosition;
                // Copies the gift bag's local position so the difficulty button takes its freed
                // place.
                btnDifficulty.transform.localPosition = new Vector3(vPos.x, vPos.y, vPos.z);
            }
        }
        else
        {
            if (ModelAnim && isShowSelect)
            {
                ModelAnim.SetActive(false);
                GameFind.instance.BlobShadowPlane.SetActive(false);
            }
            // Resets the holder so a swap cut off by hiding does not leave the model out of place.
            MovePlayer.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

            //set the color of gril。
            for (int i = 0; i < hideRenderer.Length; i++)
            {
                hideRenderer[i].sharedMaterial.color = new Color(186 / 255f, 186 / 255f, 186 / 255f, 255 / 255f);
            }
        }

        isShowSelect = active;
    }
    /// <summary>
    /// Finds the model whose CharacterMsg matches both the character id and the behaviour id held
    /// in CharacterMgr; if none matches it logs an error and returns 0.
    /// </summary>
    public int GetShowModelIndex()
    {
        for (int i = 0; i < Model.Length; i++)
        {
            CharacterMsg msg = (CharacterMsg)Model[i].GetComponent(typeof(CharacterMsg));
            if (msg.GetCharacterId().Equals(CharacterMgr.instance.GetCharacterId()) && msg.GetBehaviourId().Equals(CharacterMgr.instance.GetBehaviourId()))
                return i;
        }

        Debug.LogError("GetShowModelIndex the info is error!  CharacterId:  " + CharacterMgr.instance.GetCharacterId() + "   BehaviourId:  " + CharacterMgr.instance.GetBehaviourId());

        return 0;
    }

    /// <summary>
    /// Same search against the last randomly picked free-trial player, also returning 0 with no
    /// match but without logging.
    /// </summary>
    public int GetTrialModelIndex()
    {
        for (int i = 0; i < Model.Length; i++)
        {
            CharacterMsg msg = (CharacterMsg)Model[i].GetComponent(typeof(CharacterMsg));
            if (msg.GetCharacterId().Equals(CharacterFreeTrial.instance.GetLastRandomPlayer().playerId) && msg.GetBehaviourId().Equals(CharacterFreeTrial.instance.GetLastRandomPlayer().behaviourId))
                return i;
        }

        return 0;
    }

    /// <summary>
    /// Fills every label and button from the character currently loaded in CharacterMgr, so a
    /// caller must load the character first, as showModel does.
    /// </summary>
    public void FreshUI()
    {
        // A value whose int cast is -1 is shown as "？"; any other is scaled to a whole percent,
        // e.g. 0.25 becomes " + 25%".
        string sDoubleGoldPercentage = ((int)CharacterMgr.instance.GetDoubleGoldPercentage() == -1) ? ("？") : (((int)(CharacterMgr.instance.GetDoubleGoldPercentage() * 100)).ToString());
        labelAbility_moneyValue.text = " + " + sDoubleGoldPercentage + "%";

        // The first matching flag picks the prop-time label; if none matches, the label keeps its
        // previous text.
        if (CharacterMgr.instance.IsXuzheng_1)
        {
            labelAbility_propTime.text = "自行车时间";
        }
        else if (CharacterMgr.instance.IsXuzheng_2)
        {
            labelAbility_propTime.text = "磁铁 冲刺时间";
        }
        else if (CharacterMgr.instance.IsXuzheng_3)
        {
            labelAbility_propTime.text = "磁铁 三轮车时间";
        }
        else if (CharacterMgr.instance.IsXuzheng_4)
        {
            labelAbility_propTime.text = "所有车辆时间";
        }
        else if (CharacterMgr.instance.IsHuangbo_1)
        {
            labelAbility_propTime.text = "自行车 摩托车时间";
        }
        else if (CharacterMgr.instance.IsHuangbo_2)
        {
            labelAbility_propTime.text = "冲刺 摩托车时间";
        }
        else if (CharacterMgr.instance.IsHuangbo_3)
        {
            labelAbility_propTime.text = "三轮车 汽车时间";
        }
        else if (CharacterMgr.instance.IsHuangbo_4)
        {
            labelAbility_propTime.text = "所有道具时间";
        }
        else if (CharacterMgr.instance.IsGirl)
        {
            labelAbility_propTime.text = "所有车辆时间";
        }
        else if (CharacterMgr.instance.IsShenminv)
        {
            labelAbility_propTime.text = "？？时间";
        }
        else if (CharacterMgr.instance.IsZhoudongyu_1)
        {
            labelAbility_propTime.text = "自行车 磁铁时间";
        }
        else if (CharacterMgr.instance.IsZhoudongyu_2)
        {
            labelAbility_propTime.text = "所有道具时间";
        }
        else if (CharacterMgr.instance.IsYuanquan_1)
        {
            labelAbility_propTime.text = "冲刺 汽车时间";
        }

        // Same rule as the gold bonus: an int cast of -1 shows "？", and 0.3 shows " + 30%".
        string sPropTimeGain = ((int)CharacterMgr.instance.GetPropTimeGain() == -1) ? ("？") : (((int)(CharacterMgr.instance.GetPropTimeGain() * 100)).ToString());
        labelAbility_PropTimeGain.text = " + " + sPropTimeGain + "%";

        labelPersonInstruction.text = CharacterMgr.instance.GetCharacterMotto(); // one to many
        labelPersonName.text = CharacterMgr.instance.GetCharacterName();
        labelMoneyNum.text = CharacterMgr.instance.GetGoldNum().ToString();
        labelDiamondNum.text = CharacterMgr.instance.GetDiamondNum().ToString();
        labelLevel.text = "LV " + CharacterMgr.instance.GetPlayerLevel().ToString();

        if (CharacterMgr.instance.IsUnlocked())
        {
            unlockMoneyParent.SetActive(false);

            // At or above MAX_LEVEL the max badge replaces the level-up button.
            if (CharacterMgr.instance.GetPlayerLevel() >= CharacterMgr.MAX_LEVEL)
            {
                LvupButton.SetActive(false);
                LvupMaxButton.SetActive(true);
            }
            else
            {
                LvupButton.SetActive(true);
                LvupMaxButton.SetActive(false);
            }

            UnlockButton.SetActive(false);
            UnlockWithOrangeButton.SetActive(false);

            // Unlocked characters get the plain start button with its click scale on and the pulse
            // tween off.
            btnStartLabel.SetActive(false);
            btnStartSprite.GetComponent<UISprite>().spriteName = "ui_button_start";
            btnStart.GetComponent<UIButton>().normalSprite = "ui_button_start";
            btnStart.GetComponent<UIButtonScale>().enabled = true;
            TweenScale scale = btnStart.GetComponent<TweenScale>();
            scale.style = UITweener.Style.Once;
            scale.from = Vector3.one;
            scale.to = Vector3.one;
            scale.duration = 1;
            scale.enabled = false;

            btnStart.SetActive(true);
        }
        else
        {
            unlockMoneyParent.SetActive(true);

            ShopItem item = ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId());
            if (item != null)
            {
                // The price display type is set before price.priceType is read for the icon; a
                // price type other than gold or diamond leaves the icon's sprite name empty.
                item.SetPirceShowType();

                string spriteName = string.Empty;
                switch (item.price.priceType)
                {
                    case PriceType.Gold_Price:
                        spriteName = SPRITE_GOLD_ICON;
                        break;
                    case PriceType.Diamond_Price:
                        spriteName = SPRITE_DIAMOND_ICON;
                        break;
                }
                spriteMoneyIcon.spriteName = spriteName;
                LvupButton.SetActive(false);
                LvupMaxButton.SetActive(false);

                if (CharacterMgr.instance.IsYuanquan_1)
                {
                    UnlockButton.SetActive(false);
                    UnlockWithOrangeButton.SetActive(true);
                    // Shows the orange count out of 88, followed by the shop price as the other
                    // way to pay.
                    labelUnlockOrange.text = OrangeMng.Instance.OrangeCount + "/" + 88 + " 或 " + ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId()).GetPriceShowed();

                } else
                {
                    UnlockButton.SetActive(true);
                    UnlockWithOrangeButton.SetActive(false);

                    // Below 5000 max distance, the IsZhoudongyu_1 price label also shows the 5000
                    // distance requirement.
                    if (CharacterMgr.instance.IsZhoudongyu_1 && DistanceMgr.i.MaxDistance < 5000)
                    {
                        labelUnlockMoney.text = 5000 + "米+" + ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId()).GetPriceShowed().ToString();
                    }
                    else
                    {
                        labelUnlockMoney.text = ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId()).GetPriceShowed().ToString();
                    }
                }

                // With trials left, the start button shows the remaining count, switches to the
                // trial sprite and pulses between scale 1 and 1.2 every 0.7 seconds, and the
                // unlock buttons are hidden so start is the only action.
                if (CharacterFreeTrial.instance.GetFreeTrialNum(CharacterMgr.instance.GetCharacterId(), CharacterMgr.instance.GetBehaviourId()) > 0)
                {
                    btnStartLabel.SetActive(true);
                    btnStartLabel.GetComponent<UILabel>().text = string.Empty + CharacterFreeTrial.instance.GetFreeTrialNum(CharacterMgr.instance.GetCharacterId(), CharacterMgr.instance.GetBehaviourId());
                    btnStartSprite.GetComponent<UISprite>().spriteName = "ui_button_trial";
                    btnStart.GetComponent<UIButton>().normalSprite = "ui_button_trial";
                    btnStart.GetComponent<UIButtonScale>().enabled = false;
                    TweenScale scale = btnStart.GetComponent<TweenScale>();
                    scale.style = UITweener.Style.PingPong;
                    scale.from = Vector3.one;
                    scale.to = new Vector3(1.2f, 1.2f, 1.2f);
                    scale.duration = 0.7f;
                    scale.enabled = true;

                    UnlockButton.SetActive(false);
                    UnlockWithOrangeButton.SetActive(false);
                }
                else
                {
                    btnStartLabel.SetActive(false);
                    btnStartSprite.GetComponent<UISprite>().spriteName = "ui_button_start";
                    btnStart.GetComponent<UIButton>().normalSprite = "ui_button_start";
                    btnStart.GetComponent<UIButtonScale>().enabled = true;
                    TweenScale scale = btnStart.GetComponent<TweenScale>();
                    scale.style = UITweener.Style.Once;
                    scale.from = Vector3.one;
                    scale.to = Vector3.one;
                    scale.duration = 1;
                    scale.enabled = false;
                }

                btnStart.SetActive(true);
            }
            else
            {

                // A locked character with no shop item cannot be started, levelled or unlocked
                // here, so every action button is hidden.
                btnStart.SetActive(false);
                LvupButton.SetActive(false);
                LvupMaxButton.SetActive(false);
                UnlockButton.SetActive(false);
                UnlockWithOrangeButton.SetActive(false);
            }
        }

        // Shows the first Hp hearts and hides the rest, e.g. Hp 3 with 5 hearts shows indexes 0 to
        // 2.
        for (int i = 0; i < tHearts.Length; ++i)
        {
            if (i < CharacterMgr.instance.GetCurrentLevelProperty().Hp)
            {
                tHearts[i].gameObject.SetActive(true);
            }
            else
            {
                tHearts[i].gameObject.SetActive(false);
            }
        }

        List<Mission> list = MissionMng.Instance.GetCurrentUnFinishMissionList();
        // Shows the number of unfinished current missions.
        labelMission.text = list.Count + (string.Empty);

        UIButton difficultyButton = btnDifficulty.GetComponent<UIButton>();
        // Easy and hard have their own sprites, and anything else shows the normal one; Snap is
        // called afterwards to resize the sprite to the newly chosen image.
        difficultyButton.normalSprite = GameDifficulty.Instance.IsEasy ? "ui_button_difficultyeasy" : (GameDifficulty.Instance.IsHard ? "ui_button_difficultyhard" : "ui_button_difficultynormal");
        UISprite difficultySprite = btnDifficulty.GetComponent<UISprite>();
        difficultySprite.Snap();
    }
}
