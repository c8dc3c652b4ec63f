/*
 * Drives the in-run HUD built with NGUI. Start looks up child widgets by fixed hierarchy paths,
 * wires the click handlers and then hides the panel, and SetActive(true) or the Show*Layer methods
 * call FreshUI so counts are current when it appears. Update polls score, gold, treasure, hearts
 * and distance every frame. Prop counts, the key/vehicle button and the countdown bars change only
 * when the click handlers or other code call FreshPropUI, UpdateKeysNum and the Update*ProgressBar
 * methods. Sprint and magnet buttons spend a free charge first, then an owned one; with none left,
 * each prop button pauses the game and offers a gift purchase whose outcome resumes it.
 */
using UnityEngine;


/// <summary>使用Ngui 的UI 界面的脚本
/// </summary>
public class UIGameRunningCtr : MonoBehaviour
{
    //  - 头像 - 血量 - 金币 - 道具数量

    public const string SPRITE_BIKE_SELECTED = "ui_icon_bicycle";
    public const string SPRITE_AUTO_BIKE_SELECTED = "ui_icon_motor";
    public const string SPRITE_TRICYCLE_SELECTED = "ui_icon_tricycle";
    public const string SPRITE_CAR_SELECTED = "ui_icon_car";

    /// <summary>
    /// Heart icons in display order; updateHeart shows the first N of them, where N is the player's
    /// HP.
    /// </summary>
    public Transform[] tHearts;

    public const string PROGRESS_TRANS_BIKE = "ui_countdown_bicycle";
    public const string PROGRESS_TRANS_AUTOBIKE = "ui_countdown_motor";
    public const string PROGRESS_TRANS_TRICYCLE = "ui_countdown_tricycle";
    public const string PROGRESS_TRANS_CAR = "ui_countdown_car";

    // prop_progress
    public GameObject trans_progressParent;
    /// <summary>
    /// Filled sprite whose fillAmount is 1 minus the fraction passed to UpdateTransProgressBar;
    /// while its parent trans_progressParent is active, UpdateKeysNum keeps the key/vehicle button
    /// hidden.
    /// </summary>
    public UISprite progressBar_trans;      // 载具进度
    public UISprite sprite_progressTrans;      // 载具换图
    // Magnt
    public UISprite progressBar_Magnt;      // 磁铁进度
    // Sprint
    public UISprite progressBar_Sprint;      // 加速进度

    // Prop Car
    public UISprite progressBar_PropCar;      // 载具进度



    #region fields

    /// <summary>开始时的 Ready Go</summary>
    private GameObject tReadyGo;

    // 遥控器区域
    private UILabel labelKeysNum;
    private UILabel labelTreasureNum;                        // 钻石

    private UILabel labelScore;                            // 分数

    // - 金币
    private UILabel labelGoldNum;

    // - 道具显示面板
    private UILabel labelMagnetNum;                         // 磁铁
    private UILabel labelSpeedFastNum;                      // 加速
    /// <summary>
    /// Start does not look this label up, so it has to be assigned from outside (it is public);
    /// only FreshUI writes it.
    /// </summary>
    public UILabel labelAutobikeNum;                        // 摩托车
    private UILabel labelCarNum;
    private UISprite spriteTransport;

    private GameObject btnPause;

    private GameObject transportTool;
    private GameObject keysParent;

    private GameObject gPlayer;

    /// <summary>
    /// Roots of the two halves toggled by the Hide/Show*Layer methods; the widgets Start finds
    /// under the "addition" and "base" paths sit inside them.
    /// </summary>
    public GameObject layerAddition;                        // 上方
    public GameObject layerBase;                            // 下方

    private GameObject btnMagnet;
    private GameObject btnCar;
    private GameObject btnSpeedFast;

    #endregion

    /// <summary>
    /// Cached in Start from ScriptManager; the purchase flow uses hInGameScriptCS to pause and
    /// resume the game, and the prop handlers ask hPowerupsMainCtr whether a power-up is running
    /// and start it.
    /// </summary>
    private InGameScriptCS hInGameScriptCS;
    private PowerupsMainControllerCS hPowerupsMainCtr;

    /// <summary>目标显示距离，新用于测试宝箱的产生</summary>
    public UILabel labelDistance;

    // target distance for ui to show
    public static int targetDistance = 1500;
    /// <summary>
    /// Both are static, so they outlive this component and keep their advanced values unless other
    /// code resets them. Update shows a tip when the player's distance is strictly within
    /// errorDistance metres of targetDistance, then moves the target on.
    /// </summary>
    public static int errorDistance = 5;

    /// <summary>
    /// The FindChild paths must match the prefab hierarchy or the lookups fail here. The final
    /// SetActive(false) leaves the panel hidden until SetActive(true) is called, which is also what
    /// refreshes its contents.
    /// </summary>
    private void Start()
    {
        tReadyGo = transform.FindChild("addition/center/readyGo").gameObject;

        labelKeysNum = (UILabel)transform.FindChild("addition/top_right/transport/keys/Label").GetComponent(typeof(UILabel));
        transportTool = transform.FindChild("addition/top_right/transport/transport").gameObject;
        keysParent = transform.FindChild("addition/top_right/transport/keys").gameObject;

        labelTreasureNum = (UILabel)transform.FindChild("base/top_left/bullet/Label").GetComponent(typeof(UILabel));
        labelScore = (UILabel)transform.FindChild("base/top_right/score/Label").GetComponent(typeof(UILabel));
        btnPause = transform.FindChild("base/right_bottom/Sprite").gameObject;
        labelGoldNum = (UILabel)transform.FindChild("base/top_left/icon/Label").GetComponent(typeof(UILabel));

        labelMagnetNum = (UILabel)transform.FindChild("addition/top_left/animation/magnt/Label").GetComponent(typeof(UILabel));
        labelCarNum = (UILabel)transform.FindChild("addition/top_left/animation/car/Label").GetComponent(typeof(UILabel));
        labelSpeedFastNum = (UILabel)transform.FindChild("addition/top_left/animation/speedfast/Label").GetComponent(typeof(UILabel));

        btnMagnet = transform.FindChild("addition/top_left/animation/magnt").gameObject;
        btnCar = transform.FindChild("addition/top_left/animation/car").gameObject;
        btnSpeedFast = transform.FindChild("addition/top_left/animation/speedfast").gameObject;
        spriteTransport = (UISprite)transform.FindChild("addition/top_right/transport/transport/trans").GetComponent(typeof(UISprite));

        UIEventListener.Get(transportTool).onClick += UIClickTransport;
        // Selecting the transport button runs the same handler as clicking it.
        UIEventListener.Get(transportTool).onSelect += delegate(GameObject go, bool state)
        {
            UIClickTransport(go);
        };

        hInGameScriptCS = ScriptManager.getInstance().hInGameScript;
        hPowerupsMainCtr = ScriptManager.getInstance().hPowerupController;
        gPlayer = GameFind.instance.tPlayer.gameObject;

        UIEventListener.Get(btnPause).onClick += UIClickPauseBtn;
        // Tapping the Ready Go banner uses a motorbike prop, or offers to buy one, through the
        // same handler as a prop button.
        UIEventListener.Get(tReadyGo).onClick += UIClickPropAutoBike;
        UIEventListener.Get(btnCar).onClick += UIClickPropCar;
        UIEventListener.Get(btnMagnet).onClick += UIClickPropMagnet;
        UIEventListener.Get(btnSpeedFast).onClick += UIClickPropSpeedFast;

        gameObject.SetActive(false);
    }

    /// <summary>使用完之后隐藏readyGo ..</summary>
    public void hideReadyGo()
    {
        if (tReadyGo != null)
        {
            tReadyGo.SetActive(false);
        }
    }

    /// <summary>
    /// Checks run in order: an active sprint ignores the tap; any current vehicle, or bFeiche,
    /// shows a toast asking the player to get off first; a free sprint charge is spent before an
    /// owned one; with neither, the purchase dialog opens.
    /// </summary>
    private void UIClickPropSpeedFast(GameObject gameobject)
    {
        if (hPowerupsMainCtr.isPowerupActive(PowerupsMainControllerCS.PowerUps.Sprint))
        {
            return;
        }

        if (!AnimateTransMgr.i.CurrentTransIsNone())
        {
            Toast.makeText("下车后再使用冲刺！", Toast.LENGTH_LONG).show();
            return;
        }

        if (ScriptManager.getInstance().hControllerScript.bFeiche)
        {
            Toast.makeText("下车后再使用冲刺！", Toast.LENGTH_LONG).show();
            return;
        }

        // When ConsumeFreeSprint returns true the sprint starts without touching the owned count.
        if (CharacterMgr.instance.ConsumeFreeSprint())
        {
            hPowerupsMainCtr.UIActivateSprint();
            FreshPropUI();
            return;
        }

        if (CharacterMgr.instance.GetPropSpeedFastNum() > 0)
        {
            CharacterMgr.instance.AddPropSpeedFastNum(-1);
            hPowerupsMainCtr.UIActivateSprint();
            FreshPropUI();
        }
        else
        {
            // With no stock left the game is paused before the dialog opens; a successful purchase
            // resumes through SetToResumeState, while a failed purchase and the Cancel button
            // resume through BuyFail.
            ShopItem shopItem = ShopMgr.instance.allShopInfoDic[LocalLang.SHOP_PROP_GIFT_ID];

            BeforeBuyDelegate();

            NGUITip.i.AlertMsg(string.Format(LocalLang.SHOP_BUY_GIFT_INGAME, shopItem.GetPriceShowed()), LocalLang.OK,
                                (param)=>
                                {
                                    shopItem.Afford(string.Empty,string.Empty,null,()=>
                                                    {
                                        // After a successful purchase one unit is spent at once
                                        // and the sprint starts, as in the owned branch above.
                                        hInGameScriptCS.SetToResumeState();
                                        CharacterMgr.instance.AddPropSpeedFastNum(-1);
                                        hPowerupsMainCtr.UIActivateSprint();
                                        FreshPropUI();
                                    },BuyFail);
                                },null,
                                LocalLang.CANCEL,
                                (param)=>
                                {
                                    BuyFail();
                                },null);

        }
    }

    /// <summary>
    /// Ignored while a motorbike is already active or bFeiche is set; unlike sprint, another
    /// current vehicle does not block it. The Ready Go banner is hidden on every accepted tap,
    /// including one that leads to the purchase dialog.
    /// </summary>
    private void UIClickPropAutoBike(GameObject gameobject)
    {

        if (AnimateTransMgr.i.CurrentTransIsAutoBike())
        {
            return;
        }

        if (ScriptManager.getInstance().hControllerScript.bFeiche)
        {
            return;
        }

        hideReadyGo();

        if (CharacterMgr.instance.GetPropAutoBikeNum() > 0)
        {
            CharacterMgr.instance.AddPropAutoBikeNum(-1);
            FreshPropUI();

            // Builds the motorbike from the enum name of Transport_Moto and hands it to
            // AnimateTransMgr.HandlerNewAnimateTrans; one vehicle use is added to BI.
            AnimateTransCS transport = ScriptManager.getInstance().hAnimateTrigger.CreateTransport(ElementsGeneratorCS.AllType.Transport_Moto.ToString());
            AnimateTransMgr.i.HandlerNewAnimateTrans(transport);

            // BI
            BI.instance.add(BI.Event.UseVehicleCount, 1);

        }
        else
        {
            ShopItem shopItem = ShopMgr.instance.allShopInfoDic[LocalLang.SHOP_PROP_GIFT_ID];

            BeforeBuyDelegate();

            NGUITip.i.AlertMsg(string.Format(LocalLang.SHOP_BUY_GIFT_INGAME, shopItem.GetPriceShowed()), LocalLang.OK,
                                (param)=>
                                {
                                    shopItem.Afford(string.Empty,string.Empty,null,()=>
                                                    {
                                        hInGameScriptCS.SetToResumeState();
                                        CharacterMgr.instance.AddPropAutoBikeNum(-1);
                                        FreshPropUI();

                                        AnimateTransCS transport = ScriptManager.getInstance().hAnimateTrigger.CreateTransport(ElementsGeneratorCS.AllType.Transport_Moto.ToString());
                                        AnimateTransMgr.i.HandlerNewAnimateTrans(transport);

                                        // BI
                                        BI.instance.add(BI.Event.UseVehicleCount, 1);

                                    },BuyFail);
                                },null,
                                LocalLang.CANCEL,
                                (param)=>
                                {
                                    BuyFail();
                                },null);

        }
    }

    /// <summary>
    /// Same flow as the motorbike, except it leaves Ready Go alone and each use also grants
    /// CharacterMgr.GiveKeysNum keys through AnimateKeyMgr before FreshPropUI runs.
    /// </summary>
    private void UIClickPropCar(GameObject gameobject)
    {

        if (AnimateTransMgr.i.CurrentTransIsPropCar())
        {
            return;
        }

        if (ScriptManager.getInstance().hControllerScript.bFeiche)
        {
            return;
        }

        if (CharacterMgr.instance.GetPropCarNum() > 0)
        {
            CharacterMgr.instance.AddPropCarNum(-1);

            AnimateKeyMgr.instance.AddKeysNum(CharacterMgr.instance.GiveKeysNum);

            FreshPropUI();

            AnimateTransCS transport = ScriptManager.getInstance().hAnimateTrigger.CreateTransport(ElementsGeneratorCS.AllType.Transport_Prop_Car.ToString());
            AnimateTransMgr.i.HandlerNewAnimateTrans(transport);

            BI.instance.add(BI.Event.UseVehicleCount, 1);

        }
        else
        {
            ShopItem shopItem = ShopMgr.instance.allShopInfoDic[LocalLang.SHOP_PROP_GIFT_ID];

            BeforeBuyDelegate();

            NGUITip.i.AlertMsg(string.Format(LocalLang.SHOP_BUY_GIFT_INGAME, shopItem.GetPriceShowed()), LocalLang.OK,
                                (param)=>
                                {
                                    shopItem.Afford(string.Empty,string.Empty,null,()=>
                                                    {
                                        hInGameScriptCS.SetToResumeState();
                                        CharacterMgr.instance.AddPropCarNum(-1);
                                        AnimateKeyMgr.instance.AddKeysNum(CharacterMgr.instance.GiveKeysNum);

                                        FreshPropUI();

                                        AnimateTransCS transport = ScriptManager.getInstance().hAnimateTrigger.CreateTransport(ElementsGeneratorCS.AllType.Transport_Prop_Car.ToString());
                                        AnimateTransMgr.i.HandlerNewAnimateTrans(transport);

                                        // BI
                                        BI.instance.add(BI.Event.UseVehicleCount, 1);

                                    },BuyFail);
                                },null,
                                LocalLang.CANCEL,
                                (param)=>
                                {
                                    BuyFail();
                                },null);

        }
    }

    /// <summary>
    /// Differs from sprint in its checks: an active magnet ignores the tap, but a current vehicle
    /// or bFeiche does not block it; free charges are still spent before owned ones.
    /// </summary>
    private void UIClickPropMagnet(GameObject gameobject)
    {
        if (hPowerupsMainCtr.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism))
        {
            return;
        }

        if (CharacterMgr.instance.ConsumeFreeMangist())
        {
            hPowerupsMainCtr.UIActivateMangetism();
            FreshPropUI();
            return;
        }


        if (CharacterMgr.instance.GetPropMagnetNum() > 0)
        {
            CharacterMgr.instance.AddPropMagnetNum(-1);

            hPowerupsMainCtr.UIActivateMangetism();
            FreshPropUI();
        }
        else
        {
            ShopItem shopItem = ShopMgr.instance.allShopInfoDic[LocalLang.SHOP_PROP_GIFT_ID];

            BeforeBuyDelegate();

            NGUITip.i.AlertMsg(string.Format(LocalLang.SHOP_BUY_GIFT_INGAME, shopItem.GetPriceShowed()), LocalLang.OK,
                                (param)=>
                                {
                                    shopItem.Afford(string.Empty,string.Empty,null,()=>
                                                    {
                                        hInGameScriptCS.SetToResumeState();
                                        CharacterMgr.instance.AddPropMagnetNum(-1);

                                        hPowerupsMainCtr.UIActivateMangetism();
                                        FreshPropUI();
                                    },BuyFail);
                                },null,
                                LocalLang.CANCEL,
                                (param)=>
                                {
                                    BuyFail();
                                },null);


        }
    }

    /// <summary>
    /// Pairs with BuyFail and the success callbacks' SetToResumeState; the pause is applied before
    /// the dialog opens so the run stops while the player decides.
    /// </summary>
    private void BeforeBuyDelegate()
    {
        hInGameScriptCS.SetToPauseState();
    }

    /// <summary>
    /// Shared by purchase failure and the dialog's Cancel button; it only resumes, so no prop count
    /// changes.
    /// </summary>
    private void BuyFail()
    {
        hInGameScriptCS.SetToResumeState();
    }
    /// <summary>计算每一帧之后炫示在 UI 界面的数字 
    /// </summary>
    private void Update()
    {
        updateHeart();

        labelScore.text = ScoreMng.Instance.TotalScore.ToString();
        labelGoldNum.text = ResultMgr.i.GetGoldInGame().ToString();
        labelTreasureNum.text = CharacterMgr.instance.GetTreasure().ToString();
        // In gun mode the distance check is skipped entirely, so targetDistance does not advance
        // there.
        if (!ScriptManager.getInstance().hControllerScript.bGunMode)
        {
            int distance = ScriptManager.getInstance().hControllerScript.GetPlayerDistance();

            // Because the match is a window rather than equality, the tip fires on the first frame
            // in range and the target moves at once so it cannot repeat. Trace: 1500, 2000, 2500,
            // 3000, 3500 step by 500; 3500 is still <= 3500 so the next is 4000, then 5000, 6000
            // and onward by 1000.
            int off = Mathf.Abs(distance - targetDistance);
            if (off < errorDistance)
            {
                UIDistanceTip.i.ShowMsg(targetDistance.ToString() + " 米");

                if (targetDistance <= 3500)
                {
                    targetDistance += 500;
                }
                else
                {
                    targetDistance += 1000;
                }

                // The window is recomputed from the new target with integer maths: when 9000 is
                // reached the target becomes 10000 and the window 10*10000/10000 = 10; the next
                // hit gives 11000 and 11.
                if (targetDistance >= 10000)
                {
                    errorDistance = 10 * targetDistance / 10000;

                }
            }
        }
    }

    /// <summary>
    /// Shows hearts 0..hp-1 and hides the rest; hp at or above the array length shows all, zero or
    /// negative shows none.
    /// </summary>
    private void updateHeart()
    {
        int hp = CharacterMgr.instance.GetPlayerHpToUI();
        for (int i = 0; i < tHearts.Length; i++)
        {
            if (i < hp)
                tHearts[i].gameObject.SetActive(true);
            else
                tHearts[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Also hides Ready Go, and ShowAdditionLayer does not re-enable it, so the banner stays gone.
    /// </summary>
    public void HideAdditionLayer()
    {
        hideReadyGo();
        layerAddition.SetActive(false);
    }

    /// <summary>
    /// Refreshes before activating so the layer does not appear with stale counts.
    /// </summary>
    public void ShowAdditionLayer()
    {
        FreshUI();
        layerAddition.SetActive(true);
    }

    public void HideBaseLayer()
    {
        layerBase.SetActive(false);
    }

    public void ShowBaseLayer()
    {
        FreshUI();
        layerBase.SetActive(true);
    }

    /// <summary>
    /// Blocked while bFeiche is set. In guide mode it first flags the scene object named "Guide",
    /// which must exist with a GuideClickTrans component for GetComponent to be reached.
    /// </summary>
    public void UIClickTransport(GameObject gameobject)
    {
        if (ScriptManager.getInstance().hControllerScript.bFeiche)
        {
            return;
        }

        if (ScriptManager.getInstance().hControllerScript.bGuideMode)
        {
            GameObject.Find("Guide").GetComponent<GuideClickTrans>().bSetGuide = true;
        }

        UIController.instance.animateTrigger.TriggerTransport();

    }

    /// <summary>
    /// The key/vehicle button is hidden whenever a countdown bar shows or any vehicle is active;
    /// otherwise it follows the key count: 0 hides it, 1 shows the bicycle, 2 the motorbike, 3 the
    /// tricycle, and any other value, such as 4 or more, the car.
    /// </summary>
    public void UpdateKeysNum()
    {
        if (trans_progressParent.gameObject.activeSelf || !AnimateTransMgr.i.CurrentTransIsNone())
        {
            transportTool.SetActive(false);
            keysParent.SetActive(false);
            return;
        }

        int keyNum = UIController.instance.hAnimageKeyMgr.GetKeysNum();

        labelKeysNum.text = "x " + keyNum;

        switch (keyNum)
        {
            case 0:
                transportTool.SetActive(false);
                keysParent.SetActive(false);

                break;
            case 1:
                transportTool.SetActive(true);
                keysParent.SetActive(true);
                spriteTransport.spriteName = SPRITE_BIKE_SELECTED;
                break;
            case 2:
                transportTool.SetActive(true);
                keysParent.SetActive(true);
                spriteTransport.spriteName = SPRITE_AUTO_BIKE_SELECTED;
                break;
            case 3:
                transportTool.SetActive(true);
                keysParent.SetActive(true);
                spriteTransport.spriteName = SPRITE_TRICYCLE_SELECTED;
                break;
            default:
                transportTool.SetActive(true);
                keysParent.SetActive(true);
                spriteTransport.spriteName = SPRITE_CAR_SELECTED;
                break;

        }
        spriteTransport.Snap();
    }

    /// <summary>
    /// percent acts as the used fraction: 0 hides the bar's parent, 0.25 leaves the bar 75% full. A
    /// type outside the listed vehicles keeps the previous icon; the regular and prop car share one
    /// icon.
    /// </summary>
    public void UpdateTransProgressBar(ElementsGeneratorCS.AllType type, float percent)
    {
        trans_progressParent.gameObject.SetActive(percent > 0);

        switch (type)
        {
            case ElementsGeneratorCS.AllType.Transport_Bicycle:
                sprite_progressTrans.spriteName = PROGRESS_TRANS_BIKE;
                break;
            case ElementsGeneratorCS.AllType.Transport_Moto:
                sprite_progressTrans.spriteName = PROGRESS_TRANS_AUTOBIKE;
                break;
            case ElementsGeneratorCS.AllType.Transport_Tricycle:
                sprite_progressTrans.spriteName = PROGRESS_TRANS_TRICYCLE;
                break;
            case ElementsGeneratorCS.AllType.Transport_Car:
            case ElementsGeneratorCS.AllType.Transport_Prop_Car:
                sprite_progressTrans.spriteName = PROGRESS_TRANS_CAR;
                break;
        }
        ;

        progressBar_trans.fillAmount = 1.0f - percent;

    }

    /// <summary>
    /// The magnet, sprint and prop car bars follow the same rule as the vehicle bar but toggle the
    /// bar object itself rather than a parent.
    /// </summary>
    public void UpdatePropMagntProgressBar(float percent)
    {
        progressBar_Magnt.gameObject.SetActive(percent > 0);
        progressBar_Magnt.fillAmount = 1.0f - percent;
    }

    public void UpdatePropSprintProgressBar(float percent)
    {
        progressBar_Sprint.gameObject.SetActive(percent > 0);
        progressBar_Sprint.fillAmount = 1.0f - percent;
    }

    public void UpdateTransCarProgressBar(float percent)
    {
        progressBar_PropCar.gameObject.SetActive(percent > 0);
        progressBar_PropCar.fillAmount = 1.0f - percent;
    }

    /// <summary>
    /// Hides both parts without reading the key count; ShowKeysParent recomputes visibility through
    /// UpdateKeysNum, so the button can still stay hidden.
    /// </summary>
    public void HideKeysParent()
    {
        keysParent.SetActive(false);
        transportTool.SetActive(false);
    }

    public void ShowKeysParent()
    {
        UpdateKeysNum();
    }

    /// <summary>控制这个UI 面板显示与隐藏
    /// </summary>
    /// <param name="active"></param>
    public void SetActive( bool active )
    {
        // The object is activated before FreshUI runs; deactivation skips the refresh.
        gameObject.SetActive( active );

        if (active)
        {
            FreshUI ( );
        }
    }

    /// <summary>
    /// In gun mode, while the MenInBlackModeGuide on the "Guide" object still has bNeedGuide set,
    /// the tap only shows the GuideTip message and the game is not paused.
    /// </summary>
    public void UIClickPauseBtn(GameObject gameObject)
    {
        if (ScriptManager.getInstance().hControllerScript.bGunMode)
        {
            if (GameObject.Find("Guide").GetComponent<MenInBlackModeGuide>().bNeedGuide)
            {
                UIController.instance.hUIMsgView.ShowMsg(LangMgr.instance.GetMsgContent("GuideTip"));
                return;
            }

        }
        hInGameScriptCS.pauseGame();
    }

    /// <summary>
    /// The motorbike count label is left blank when none are owned rather than showing 0; the key
    /// button and prop labels are then refreshed.
    /// </summary>
    public void FreshUI()
    {
        if (CharacterMgr.instance.GetPropAutoBikeNum() > 0)
        {
            labelAutobikeNum.text = CharacterMgr.instance.GetPropAutoBikeNum().ToString();
        }

        else
        {
            labelAutobikeNum.text = string.Empty;
        }

        UpdateKeysNum();

        FreshPropUI();
    }

    public void FreshPropUI()
    {

        // Counts are wrapped in NGUI colour markup: [000000] is black and [-] restores the
        // previous colour.
        labelCarNum.text = "[000000]" + CharacterMgr.instance.GetPropCarNum().ToString() + "[-]";

        string speed_str = "[000000]" + CharacterMgr.instance.GetPropSpeedFastNum().ToString() + "[-]";
        if (CharacterMgr.instance.FreeSprintNum != 0)
        {
            // Free charges are appended in blue only when non-zero; sprint adds them after a space
            // with no plus, while magnet adds " +", so 3 owned and 2 free magnets give
            // "[000000]3[-][0000FF] +2[-]".
            speed_str += "[0000FF] " + CharacterMgr.instance.FreeSprintNum + "[-]";
        }
        labelSpeedFastNum.text = speed_str;

        string magnts_str = "[000000]" + CharacterMgr.instance.GetPropMagnetNum().ToString() + "[-]";
        if (CharacterMgr.instance.FreeMangistNum != 0)
        {
            magnts_str += "[0000FF] +" + CharacterMgr.instance.FreeMangistNum + "[-]";
        }

        labelMagnetNum.text = magnts_str;
    }
}
