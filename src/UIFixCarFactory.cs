/*
 * Runs the vehicle upgrade panel. The player picks one of four vehicles and sees its current and
 * next-level stats. They can spend gold or diamonds on one, three or six dice, whose rolled total
 * becomes experience, or on a single jump to LV_MAX. Button handlers either change the selection
 * or go through the shop's Afford flow. A successful purchase writes the new property to
 * CharacterMgr, saves, and calls FreshUI, which reloads currentTransProperty and redraws the
 * labels. Update then counts the displayed level and experience up one point per frame toward the
 * targets set by initAnimation or startExpAnim, so purchases animate instead of jumping.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIFixCarFactory : MonoBehaviour
{
    /// <summary>
    /// Parameterless callback stored by Show and fired once when the panel closes through
    /// SetActive(false).
    /// </summary>
    public delegate void CallBack();

    /// <summary>
    /// Selected vehicle; its member names match the type strings compared against
    /// currentTransProperty.type in initAnimation, ParticleMove and the dice handlers.
    /// </summary>
    public enum TransTool
    {
        bike,
        autobike,
        tricycle,
        car
    }

    /// <summary>
    /// Top level used by the level-to-max purchase and by FreshInstructionUI.
    /// </summary>
    public static int LV_MAX = 30;
    /// <summary>
    /// Icon sprite pairs for the four selector buttons; FreshTransAttrUI gives the chosen vehicle
    /// its coloured icon and the other three their grey one.
    /// </summary>
    public const string SPRITE_BIKE_UNSELECTED = "ui_icon_greybake";
    public const string SPRITE_BIKE_SELECTED = "ui_icon_bicycle";
    public const string SPRITE_AUTO_BIKE_UNSELECTED = "ui_icon_greymotor";
    public const string SPRITE_AUTO_BIKE_SELECTED = "ui_icon_motor";
    public const string SPRITE_TRICYCLE_UNSELECTED = "ui_icon_greytricycle";
    public const string SPRITE_TRICYCLE_SELECTED = "ui_icon_tricycle";
    public const string SPRITE_CAR_UNSELECTED = "ui_icon_greycar";
    public const string SPRITE_CAR_SELECTED = "ui_icon_car";
    /// <summary>
    /// Vehicle the panel is showing; it is set to bike when the panel opens with no property loaded
    /// and is otherwise kept across reopenings.
    /// </summary>
    UIFixCarFactory.TransTool transTool;

    public GameObject btnClose;

    public GameObject btn_trans_bike;
    public UISprite trans_bike_sprite;
    public UISprite trans_bike_selected;
    public GameObject btn_trans_autobike;
    public UISprite trans_autobike_sprite;
    public UISprite trans_autobike_selected;
    public GameObject btn_trans_tricycle;
    public UISprite trans_tricylce_sprite;
    public UISprite trans_tricycle_selected;
    public GameObject btn_trans_car;
    public UISprite trans_car_sprite;
    public UISprite trans_car_selected;

    /// <summary>
    /// Currency icons next to the three dice prices, set by FreshCubePrice.
    /// </summary>
    public UISprite sprite_cube1_price;
    public UISprite sprite_cube3_price;
    public UISprite sprite_cube6_price;

    public UILabel labelSelectedTransName;
    public UILabel labelSelectedTransMotto;
    public UILabel labelSelectedTransLv;
    public UILabel labelSelectedTransAddLv;
    public UILabel labelSelectedTransAddNextLv;
    public Transform tLvArrow;
    public UILabel labelSelectedTransTime;
    public UILabel labelSelectedTransNextTime;
    public Transform tTimeArrow;
    public UILabel labelSelectedTransAddScore;
    public UILabel labelSelectedTransAddNextScore;
    public Transform tScoreArrow;
    /// <summary>
    /// Shows the experience gained by a dice purchase, for example +9.
    /// </summary>
    public UILabel labelAddedExp;
    public UILabel labelProgress;
    public UIProgressBar progressBar;

    public GameObject btnOneCube;
    public UILabel labelOneCubePrice;
    public GameObject btnThreeCube;
    public UILabel labelThreeCubePrice;
    public GameObject btnSixCube;
    public UILabel labelSixCubePrice;
    /// <summary>
    /// These max-level controls are hidden together with the dice when the vehicle is already at
    /// LV_MAX.
    /// </summary>
    public GameObject btnLvupToMax;
    public GameObject labelMaxLvSprite;
    public UILabel label2MaxLvDiamond;
    public GameObject cubeParent;
    public Transform ReferencePoint1;
    public Transform ReferencePoint2;

    public UILabel labelGoldNum;
    public UILabel labelDiamondNum;
    public GameObject btnAddGold;
    public GameObject btnAddDiamond;

    public Transform model_parent;
    public Transform model_bike;
    public Transform model_autobike;
    public Transform model_tricycle;
    public Transform model_car;

    /// <summary>
    /// Stored stats of the selected vehicle as last read from CharacterMgr, and the stats of the
    /// level after it, which equal the current stats at LV_MAX.
    /// </summary>
    AnimateTranDataMgr.TransProperty currentTransProperty;
    AnimateTranDataMgr.TransProperty nextLvTransProperty;

    /// <summary>
    /// Target level and in-level experience that the progress animation counts toward.
    /// </summary>
    int AnimationLV;
    float AnimationLocalExp;

    /// <summary>
    /// Level and experience currently displayed; Update steps these toward the targets one point at
    /// a time.
    /// </summary>
    int currentlyAnimationLV;
    float currentlyAnimationExp;

    /// <summary>
    /// Gates Update so the animation only runs while the panel is shown.
    /// </summary>
    bool isUpdate = false;

    public Transform particleParent;
    public Transform particlePrefab;
    public PrefabPool particlePools;
    public ParticleSystem lvupParticle;

    /// <summary>
    /// Set by Show and cleared after it fires, so each Show gets at most one close notification.
    /// </summary>
    CallBack closeEvent;
    /// <summary>
    /// Wires each button to its handler, builds the particle pool, and starts the panel hidden; no
    /// close event fires here because closeEvent is still null.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btn_trans_bike).onClick += UIClickBtnBike;
        UIEventListener.Get(btn_trans_autobike).onClick += UIClilckBtnAutoBike;
        UIEventListener.Get(btn_trans_tricycle).onClick += UIClickBtnTricycle;
        UIEventListener.Get(btn_trans_car).onClick += UIClickBtnCar;

        UIEventListener.Get(btnOneCube).onClick += UIClickBtnOneCube;
        UIEventListener.Get(btnThreeCube).onClick += UIClickBtnThreeCube;
        UIEventListener.Get(btnSixCube).onClick += UIClickBtnSixCube;
        UIEventListener.Get(btnLvupToMax).onClick += UIClickBtnLvupMax;
        UIEventListener.Get(btnClose).onClick += UIClickBtnClose;
        UIEventListener.Get(btnAddGold).onClick += UIClickAddGold;
        UIEventListener.Get(btnAddDiamond).onClick += UIClickAddDiamond;

        particlePools = new PrefabPool(particlePrefab, particleParent, 1, 3);

        SetActive(false);
    }

    /// <summary>
    /// Turns off the four models and returns each to unit scale with its TweenScale disabled, so a
    /// model left enlarged by a scale tween shows at normal size when it is selected again.
    /// </summary>
    private void HideAllModels()
    {
        model_bike.gameObject.SetActive(false);
        model_bike.localScale = Vector3.one;
        model_bike.GetComponent<TweenScale>().enabled = false;
        model_autobike.gameObject.SetActive(false);
        model_autobike.localScale = Vector3.one;
        model_autobike.GetComponent<TweenScale>().enabled = false;
        model_tricycle.gameObject.SetActive(false);
        model_tricycle.localScale = Vector3.one;
        model_tricycle.GetComponent<TweenScale>().enabled = false;
        model_car.gameObject.SetActive(false);
        model_car.localScale = Vector3.one;
        model_car.GetComponent<TweenScale>().enabled = false;
    }

    /// <summary>
    /// Shows the model for the loaded vehicle and snaps the displayed level and experience to its
    /// stored values, so switching vehicles does not animate from the previous vehicle's numbers.
    /// It must run after FreshUI has loaded currentTransProperty.
    /// </summary>
    private void initAnimation()
    {
        HideAllModels();

        switch (currentTransProperty.type)
        {
            case "bike":
                model_bike.gameObject.SetActive(true);
                break;
            case "autobike":
                model_autobike.gameObject.SetActive(true);
                break;
            case "tricycle":
                model_tricycle.gameObject.SetActive(true);
                break;
            case "car":
                model_car.gameObject.SetActive(true);
                break;
        }

        //控制leftside升级动画
        AnimationLV = currentTransProperty.lv;
        currentlyAnimationLV = AnimationLV;
        Debuger.Log("AnimationLV   " + AnimationLV + "     " + Time.time);
        // At level 0 or with a zero experience requirement, only the level fields are synced; the
        // displayed experience and the level label keep their old values.
        if (AnimationLV == 0 || currentTransProperty.lvupExp == 0)
        {
            return;
        }
        AnimationLocalExp = currentTransProperty.localExp;
        currentlyAnimationExp = AnimationLocalExp;
        labelSelectedTransLv.text = "LV:" + AnimationLV;
    }

    /// <summary>
    /// Moves only the animation targets to the freshly stored level and experience and leaves the
    /// displayed values where they were, so Update counts up to the new targets. Call it after
    /// AddTransExpToLvup has updated currentTransProperty.
    /// </summary>
    public void startExpAnim()
    {
        AnimationLV = currentTransProperty.lv;
        AnimationLocalExp = currentTransProperty.localExp;
    }

    /// <summary>
    /// Below the target level, this fills the bar to that level's requirement, then rolls over to
    /// the next level with a sound. At the target level, it climbs to the target experience and
    /// holds there. For example, showing LV2 at 8/10 with a target of LV3 at 4 gives 9, then
    /// reaching 10 resets to 0 at LV3, then 1 through 4.
    /// </summary>
    void Update()
    {
        if (!isUpdate) return;
        // Level 0 is shown as level 1 so the per-level lookup below has a level to read.
        if (currentlyAnimationLV == 0)
        {
            currentlyAnimationLV = 1;
        }
        if (currentTransProperty.type != null)
        {
            AnimateTranDataMgr.TransProperty animationTransProperty = AnimateTranDataMgr.i.GetTransProperty(currentTransProperty.type, currentlyAnimationLV);
            {
                if (currentlyAnimationLV < AnimationLV)
                {
                    currentlyAnimationExp += 1;
                    if (currentlyAnimationExp >= animationTransProperty.lvupExp)
                    {
                        currentlyAnimationExp = 0;
                        if (currentlyAnimationLV < AnimationLV)
                        {
                            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.LevelUp_Add);
                            currentlyAnimationLV += 1;
                        }
                    }
                }
                else if (currentlyAnimationLV == AnimationLV)
                {
                    currentlyAnimationExp += 1;
                    if (currentlyAnimationExp > AnimationLocalExp)
                    {
                        currentlyAnimationExp = AnimationLocalExp;
                    }
                }

                // The fraction is taken before the property is re-read for a possibly new level;
                // on a rollover frame the experience is already 0, so the bar shows empty either
                // way.
                float currentExplerp = currentlyAnimationExp / animationTransProperty.lvupExp;
                animationTransProperty = AnimateTranDataMgr.i.GetTransProperty(currentTransProperty.type, currentlyAnimationLV);
                labelSelectedTransLv.text = "LV:" + currentlyAnimationLV.ToString();
                progressBar.value = currentExplerp;
                labelProgress.text = (int)currentlyAnimationExp + "/" + animationTransProperty.lvupExp;
            }
        }
    }

    /// <summary>
    /// Opening loads and draws the selected vehicle before enabling the animation. Closing is
    /// ignored when the panel is already hidden; otherwise it hides the panel and fires the stored
    /// close callback once.
    /// </summary>
    public void SetActive(bool active)
    {
        if (active)
        {
            // An unset type means no vehicle has been loaded yet, so this opening starts on the
            // bike.
            if (currentTransProperty.type == null)
            {
                transTool = UIFixCarFactory.TransTool.bike;
            }

            gameObject.SetActive(true);
            FreshUI();
            isUpdate = true;

            // Runs after FreshUI because it reads the property FreshUI just loaded.
            initAnimation();
        }
        else
        {
            if (!gameObject.activeSelf) return;
            Hide();
            if (!active && closeEvent != null)
            {
                closeEvent();
                closeEvent = null;
            }
        }
    }

    /// <summary>
    /// Hides without touching closeEvent, so a panel hidden for the shop can reopen and still
    /// notify its opener later.
    /// </summary>
    public void Hide()
    {
        isUpdate = false;
        gameObject.SetActive(false);
    }

    public void Show(CallBack closeEvent)
    {
        this.closeEvent = closeEvent;
        SetActive(true);
    }

    /// <summary>
    /// Hides rather than closes so the close callback survives; the shop's callback reopens this
    /// panel, and FreshUI then redraws the balances.
    /// </summary>
    private void UIClickAddGold(GameObject gameobject)
    {
        Hide();
        UIController.instance.hShopController.SetActive(true, UIShopController.GoodsType.goods_rmb, () =>
        {
            SetActive(true);
        });
    }

    /// <summary>
    /// Same flow as the gold button, opening the shop on the same goods type.
    /// </summary>
    private void UIClickAddDiamond(GameObject gameobject)
    {
        Hide();
        UIController.instance.hShopController.SetActive(true, UIShopController.GoodsType.goods_rmb, () =>
        {
            SetActive(true);
        });
    }

    private void UIClickBtnClose(GameObject gameobject)
    {
        SetActive(false);
    }

    /// <summary>
    /// Each selector sets transTool, then reloads and redraws, then resets the animation to the new
    /// vehicle's stored state.
    /// </summary>
    private void UIClickBtnBike(GameObject gameobject)
    {
        transTool = UIFixCarFactory.TransTool.bike;
        FreshUI();
        initAnimation();
    }

    private void UIClilckBtnAutoBike(GameObject gameobject)
    {
        transTool = UIFixCarFactory.TransTool.autobike;
        FreshUI();
        initAnimation();
    }

    private void UIClickBtnTricycle(GameObject gameobject)
    {
        transTool = UIFixCarFactory.TransTool.tricycle;
        FreshUI();
        initAnimation();
    }

    private void UIClickBtnCar(GameObject gameobject)
    {
        transTool = UIFixCarFactory.TransTool.car;
        FreshUI();
        initAnimation();
    }

    /// <summary>
    /// Bike and autobike dice are charged through gold shop items and the other vehicles through
    /// diamond items; FreshCubePrice displays prices by the same rule.
    /// </summary>
    private void UIClickBtnOneCube(GameObject gameobject)
    {
        string shopId = string.Empty;
        if (currentTransProperty.type == "bike" || currentTransProperty.type == "autobike")
        {
            shopId = LocalLang.SHOP_CUBE_GOLD_1;
        }
        else
        {
            shopId = LocalLang.SHOP_CUBE_DIAMOND_1;
        }

        BuyCube(shopId, 1);

    }

    /// <summary>
    /// Same pricing rule as the one-die button, for three dice.
    /// </summary>
    private void UIClickBtnThreeCube(GameObject gameobject)
    {
        string shopId = string.Empty;
        if (currentTransProperty.type == "bike" || currentTransProperty.type == "autobike")
        {
            shopId = LocalLang.SHOP_CUBE_GOLD_3;
        }
        else
        {
            shopId = LocalLang.SHOP_CUBE_DIAMOND_3;
        }
        BuyCube(shopId, 3);
    }

    /// <summary>
    /// Same pricing rule as the one-die button, for six dice.
    /// </summary>
    private void UIClickBtnSixCube(GameObject gameobject)
    {
        string shopId = string.Empty;
        if (currentTransProperty.type == "bike" || currentTransProperty.type == "autobike")
        {
            shopId = LocalLang.SHOP_CUBE_GOLD_6;
        }
        else
        {
            shopId = LocalLang.SHOP_CUBE_DIAMOND_6;
        }

        BuyCube(shopId, 6);
    }


    /// <summary>
    /// Prices the jump to LV_MAX through the vehicle's shop item and its option item; the lambda
    /// handed to Afford applies the upgrade.
    /// </summary>
    private void UIClickBtnLvupMax(GameObject gameobject)
    {
        string shopId = GetCurrentTransMaxLvShopId();
        ShopItem data = ShopMgr.instance.GetShopItemById(shopId);
        ShopItem optionData = ShopMgr.instance.GetShopItemById(data.optionId);

        data.Afford(GetLvUpMaxDirectly(data),
            GetLvUpMaxInDirectly(optionData), null, () =>
        {
            ToMaxLvMaxDirectly();
        }, null);
    }

    /// <summary>
    /// Maps the selection to its level-to-max shop id; each of the four enum members has a case.
    /// </summary>
    private string GetCurrentTransMaxLvShopId()
    {
        string shopId = string.Empty;
        switch (transTool)
        {
            case TransTool.bike:
                shopId = LocalLang.SHOP_MAX2LV_BIKE;
                break;
            case TransTool.autobike:
                shopId = LocalLang.SHOP_MAX2LV_AUTOBIKE;
                break;
            case TransTool.tricycle:
                shopId = LocalLang.SHOP_MAX2LV_TRICYCLE;
                break;
            case TransTool.car:
                shopId = LocalLang.SHOP_MAX2LV_CAR;
                break;
        }

        return shopId;
    }

    /// <summary>
    /// Writes the vehicle's LV_MAX property straight into CharacterMgr, restarts the level-up
    /// particles, redraws, saves, and reports the levels gained. For example, going from LV12 with
    /// LV_MAX at 30 reports 18.
    /// </summary>
    private void ToMaxLvMaxDirectly()
    {
        int currentLv = currentTransProperty.lv;
        switch (transTool)
        {
            case TransTool.bike:
                AnimateTranDataMgr.TransProperty bikeProperty = AnimateTranDataMgr.i.GetBikeTransProperty(LV_MAX);
                CharacterMgr.instance.SetBikeProperty(bikeProperty);
                break;
            case TransTool.autobike:
                AnimateTranDataMgr.TransProperty autobikeProperty = AnimateTranDataMgr.i.GetAutoBikeTransProperty(LV_MAX);
                CharacterMgr.instance.SetAutobikeProperty(autobikeProperty);
                break;
            case TransTool.tricycle:
                AnimateTranDataMgr.TransProperty tricycleProperty = AnimateTranDataMgr.i.GetTricycleTransProperty(LV_MAX);
                CharacterMgr.instance.SetTricycleProperty(tricycleProperty);
                break;
            case TransTool.car:
                AnimateTranDataMgr.TransProperty carProperty = AnimateTranDataMgr.i.GetCarTransProperty(LV_MAX);
                CharacterMgr.instance.SetCarProperty(carProperty);
                break;
        }

        // Stopping first makes Play restart the effect when an earlier burst is still running.
        if (lvupParticle.isPlaying)
        {
            lvupParticle.Stop();
        }
        lvupParticle.Play();

        // FreshUI reloads the property, finds the current and next levels equal, and switches the
        // panel to its max-level state.
        FreshUI();
        CharacterMgr.instance.SavePlayerInfo();       
        BI.instance.add(BI.Event.VehicleLevel, LV_MAX - currentLv);
        SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.LevelUp_Max);
    }

    private string GetLvUpMaxDirectly(ShopItem data)
    {
        return string.Format(LocalLang.FIX_LVUP2MAX_Directly, data.GetPriceShowed());
    }

    private string GetLvUpMaxInDirectly(ShopItem optionData)
    {
        return string.Format(LocalLang.FIX_LVUP2MAX_INDirectly, optionData.name, optionData.GetPriceShowed());
    }

    /// <summary>
    /// Inside the success callback, this rolls one value per die and adds one point per die to
    /// their sum; three dice rolling 2, 0 and 4 give +9. The gain is shown, particles fly from the
    /// matching button, and the experience is applied and saved. Only then does startExpAnim read
    /// the new level as the animation target.
    /// </summary>
    private void BuyCube(string shopId, int cubeNum)
    {
        ShopItem shopData = ShopMgr.instance.GetShopItemById(shopId);
        ShopItem shopOptionData = ShopMgr.instance.GetShopItemById(shopData.optionId);

        shopData.Afford(GetBuyCubeDirectlyContent(shopData),
            GetBuyCubeInDirectlyContent(shopData, shopOptionData), null, () =>
            {
                int[] numArray = new int[cubeNum];
                int amount = 0;

                for (int i = 0; i < cubeNum; i++)
                {
                    numArray[i] = iTools.random(6);
                    amount += numArray[i];
                }

                labelAddedExp.gameObject.SetActive(true);
                labelAddedExp.text = "+" + (amount + cubeNum);
                FixLabelAnimation labelAnim = labelAddedExp.GetComponent<FixLabelAnimation>();
                labelAnim.BeginAnimation();

                ParticleMove(cubeNum);
                AddTransExpToLvup(amount + cubeNum);
                startExpAnim();

            }, null);
    }

    /// <summary>
    /// Launches one pooled particle per die, from the button for that count toward the model;
    /// counts other than 1, 3 or 6 start at the world origin.
    /// </summary>
    private void ParticleMove(int cubeNum)
    {
        Vector3 beginPos = Vector3.zero;
        switch (cubeNum)
        {
            case 1:
                beginPos = btnOneCube.transform.position;
                break;
            case 3:
                beginPos = btnThreeCube.transform.position;
                break;
            case 6:
                beginPos = btnSixCube.transform.position;
                break;
        }

        for (int i = 0; i < cubeNum; i++)
        {
            Transform particle = particlePools.ObtainPrefabInstance(particleParent.gameObject);
            FixParticleMove particleMove = particle.GetComponent<FixParticleMove>();
            particleMove.BeginMove(beginPos, model_parent.transform.position, () =>
            {
                // On arrival the particle returns to the pool and pulses the model of whichever
                // vehicle is selected by then, provided that model is still shown.
                particlePools.RecyclePrefabInstance(particle);
                switch (currentTransProperty.type)
                {
                    case "bike":
                        if (model_bike.gameObject.activeSelf)
                        {
                            FixTweenScale scale = model_bike.GetComponent<FixTweenScale>();
                            scale.ScaleToBig();
                        }
                        break;
                    case "autobike":
                        if (model_autobike.gameObject.activeSelf)
                        {
                            FixTweenScale scale = model_autobike.GetComponent<FixTweenScale>();
                            scale.ScaleToBig();
                        }
                        break;
                    case "tricycle":
                        if (model_tricycle.gameObject.activeSelf)
                        {
                            FixTweenScale scale = model_tricycle.GetComponent<FixTweenScale>();
                            scale.ScaleToBig();
                        }
                        break;
                    case "car":
                        if (model_car.gameObject.activeSelf)
                        {
                            FixTweenScale scale = model_car.GetComponent<FixTweenScale>();
                            scale.ScaleToBig();
                        }
                        break;
                }
            });
        }
    }

    private string GetBuyCubeDirectlyContent(ShopItem data)
    {
        return string.Format(LocalLang.FIX_BUY_DIRECTLY, data.GetPriceShowed(), data.GetPriceName());
    }

    private string GetBuyCubeInDirectlyContent(ShopItem data, ShopItem optiondata)
    {
        return string.Format(LocalLang.FIX_BUY_INDIRECTLY, optiondata.name, optiondata.GetPriceShowed());
    }

    /// <summary>
    /// Has AnimateTranDataMgr compute the property after adding num experience, stores it for the
    /// selected vehicle, plays the level-up effect only if the level rose, then redraws and saves.
    /// </summary>
    public void AddTransExpToLvup(int num)
    {
        // Kept so the level after the update can be compared against it.
        int currentLv = currentTransProperty.lv;
        currentTransProperty = AnimateTranDataMgr.i.GetNewProperty(currentTransProperty, num);
        switch (transTool)
        {
            case TransTool.bike:
                CharacterMgr.instance.SetBikeProperty(currentTransProperty);
                break;
            case TransTool.autobike:
                CharacterMgr.instance.SetAutobikeProperty(currentTransProperty);
                break;
            case TransTool.tricycle:
                CharacterMgr.instance.SetTricycleProperty(currentTransProperty);
                break;
            case TransTool.car:
                CharacterMgr.instance.SetCarProperty(currentTransProperty);
                break;
        }

        if (currentLv < currentTransProperty.lv)
        {
            if (lvupParticle.isPlaying)
            {
                lvupParticle.Stop();
            }
            lvupParticle.Play();
        }

        FreshUI();
        CharacterMgr.instance.SavePlayerInfo();
    }

    /// <summary>
    /// Highlights the selected vehicle's button and gives the other three their grey icon.
    /// </summary>
    private void FreshTransAttrUI()
    {
        switch (transTool)
        {
            case TransTool.bike:
                trans_bike_selected.gameObject.SetActive(true);
                trans_autobike_selected.gameObject.SetActive(false);
                trans_tricycle_selected.gameObject.SetActive(false);
                trans_car_selected.gameObject.SetActive(false);
                trans_bike_sprite.spriteName = SPRITE_BIKE_SELECTED;
                trans_autobike_sprite.spriteName = SPRITE_AUTO_BIKE_UNSELECTED;
                trans_tricylce_sprite.spriteName = SPRITE_TRICYCLE_UNSELECTED;
                trans_car_sprite.spriteName = SPRITE_CAR_UNSELECTED;
                break;
            case TransTool.autobike:
                trans_bike_selected.gameObject.SetActive(false);
                trans_autobike_selected.gameObject.SetActive(true);
                trans_tricycle_selected.gameObject.SetActive(false);
                trans_car_selected.gameObject.SetActive(false);
                trans_bike_sprite.spriteName = SPRITE_BIKE_UNSELECTED;
                trans_autobike_sprite.spriteName = SPRITE_AUTO_BIKE_SELECTED;
                trans_tricylce_sprite.spriteName = SPRITE_TRICYCLE_UNSELECTED;
                trans_car_sprite.spriteName = SPRITE_CAR_UNSELECTED;
                break;
            case TransTool.tricycle:
                trans_bike_selected.gameObject.SetActive(false);
                trans_autobike_selected.gameObject.SetActive(false);
                trans_tricycle_selected.gameObject.SetActive(true);
                trans_car_selected.gameObject.SetActive(false);
                trans_bike_sprite.spriteName = SPRITE_BIKE_UNSELECTED;
                trans_autobike_sprite.spriteName = SPRITE_AUTO_BIKE_UNSELECTED;
                trans_tricylce_sprite.spriteName = SPRITE_TRICYCLE_SELECTED;
                trans_car_sprite.spriteName = SPRITE_CAR_UNSELECTED;
                break;
            case TransTool.car:
                trans_bike_selected.gameObject.SetActive(false);
                trans_autobike_selected.gameObject.SetActive(false);
                trans_tricycle_selected.gameObject.SetActive(false);
                trans_car_selected.gameObject.SetActive(true);
                trans_bike_sprite.spriteName = SPRITE_BIKE_UNSELECTED;
                trans_autobike_sprite.spriteName = SPRITE_AUTO_BIKE_UNSELECTED;
                trans_tricylce_sprite.spriteName = SPRITE_TRICYCLE_UNSELECTED;
                trans_car_sprite.spriteName = SPRITE_CAR_SELECTED;
                break;
        }

    }

    /// <summary>
    /// Reloads the selected vehicle's stored property and the next level's property, then fills the
    /// name, motto and stat labels. Both are reset to their defaults first so nothing from the
    /// previously selected vehicle survives.
    /// </summary>
    private void FreshInstructionUI()
    {
        currentTransProperty = default(AnimateTranDataMgr.TransProperty);
        nextLvTransProperty = default(AnimateTranDataMgr.TransProperty);

        int lvMax = LV_MAX;
        switch (transTool)
        {
            case TransTool.bike:
                currentTransProperty = CharacterMgr.instance.GetBikeProperty();
                labelSelectedTransName.text = currentTransProperty.title;
                labelSelectedTransMotto.text = currentTransProperty.motto;
                // At or above LV_MAX the next level is the current one, which the check after the
                // switch treats as maxed.
                if (currentTransProperty.lv >= lvMax)
                {
                    nextLvTransProperty = currentTransProperty;
                }
                else
                {
                    nextLvTransProperty = AnimateTranDataMgr.i.GetBikeTransProperty(currentTransProperty.lv + 1);
                }
                break;
            case TransTool.autobike:
                currentTransProperty = CharacterMgr.instance.GetAutoBikeProperty();
                labelSelectedTransName.text = currentTransProperty.title;
                labelSelectedTransMotto.text = currentTransProperty.motto;
                if (currentTransProperty.lv >= lvMax)
                {
                    nextLvTransProperty = currentTransProperty;
                }
                else
                {
                    nextLvTransProperty = AnimateTranDataMgr.i.GetAutoBikeTransProperty(currentTransProperty.lv + 1);
                }
                break;
            case TransTool.tricycle:
                currentTransProperty = CharacterMgr.instance.GetTricycleProperty();
                labelSelectedTransName.text = currentTransProperty.title;
                labelSelectedTransMotto.text = currentTransProperty.motto;
                if (currentTransProperty.lv >= lvMax)
                {
                    nextLvTransProperty = currentTransProperty;
                }
                else
                {
                    nextLvTransProperty = AnimateTranDataMgr.i.GetTricycleTransProperty(currentTransProperty.lv + 1);
                }
                break;
            case TransTool.car:
                currentTransProperty = CharacterMgr.instance.GetCarProperty();
                labelSelectedTransName.text = currentTransProperty.title;
                labelSelectedTransMotto.text = currentTransProperty.motto;
                if (currentTransProperty.lv >= lvMax)
                {
                    nextLvTransProperty = currentTransProperty;
                }
                else
                {
                    nextLvTransProperty = AnimateTranDataMgr.i.GetCarTransProperty(currentTransProperty.lv + 1);
                }
                break;
        }

        // Equal levels mean the max state. The dice, progress bar, max button, arrows and
        // next-level labels are hidden, and the displayed level snaps to the stored one; for
        // example, LV30 with LV_MAX at 30 lands here.
        if (currentTransProperty.lv == nextLvTransProperty.lv)
        {
            currentlyAnimationLV = currentTransProperty.lv;
            labelMaxLvSprite.SetActive(true);
            progressBar.gameObject.SetActive(false);
            cubeParent.gameObject.SetActive(false);
            btnLvupToMax.gameObject.SetActive(false);
            tLvArrow.gameObject.SetActive(false);
            tTimeArrow.gameObject.SetActive(false);
            tScoreArrow.gameObject.SetActive(false);

            labelSelectedTransAddLv.text = "车辆等级:LV" + currentTransProperty.lv;
            labelSelectedTransAddNextLv.gameObject.SetActive(false);
            labelSelectedTransTime.text = "耐久程度:" + currentTransProperty.durationTime + "秒";
            labelSelectedTransNextTime.gameObject.SetActive(false);
            labelSelectedTransAddScore.text = "得分加成:" + currentTransProperty.addScorePercentage + "%";
            labelSelectedTransAddNextScore.gameObject.SetActive(false);
        }
        else
        {
            // Otherwise the upgrade controls and next-level columns are shown, with dice prices
            // refreshed for this vehicle's currency.
            labelMaxLvSprite.SetActive(false);
            cubeParent.gameObject.SetActive(true);
            btnLvupToMax.gameObject.SetActive(true);
            progressBar.gameObject.SetActive(true);
            tLvArrow.gameObject.SetActive(true);
            tTimeArrow.gameObject.SetActive(true);
            tScoreArrow.gameObject.SetActive(true);

            FreshCubePrice(currentTransProperty.type);
            string shopId = GetCurrentTransMaxLvShopId();
            ShopItem maxLvShopData = ShopMgr.instance.GetShopItemById(shopId);
            // Shows the price from the same shop item that UIClickBtnLvupMax charges.
            label2MaxLvDiamond.text = maxLvShopData.GetPriceShowed().ToString();

            labelSelectedTransAddLv.text = "车辆等级:LV" + currentTransProperty.lv;
            labelSelectedTransAddNextLv.gameObject.SetActive(true);
            labelSelectedTransAddNextLv.text = "LV" + nextLvTransProperty.lv;
            labelSelectedTransAddScore.text = "得分加成:" + currentTransProperty.addScorePercentage + "%";
            labelSelectedTransAddNextScore.gameObject.SetActive(true);
            labelSelectedTransAddNextScore.text = nextLvTransProperty.addScorePercentage + "%";
            labelSelectedTransTime.text = "耐久程度:" + currentTransProperty.durationTime + "秒";
            labelSelectedTransNextTime.gameObject.SetActive(true);
            labelSelectedTransNextTime.text = nextLvTransProperty.durationTime + "秒";
        }
    }

    /// <summary>
    /// Maps a price type to its currency icon; an unhandled type yields an empty sprite name.
    /// </summary>
    private string GetPirceIconSpriteName(ShopItem data)
    {
        string spriteName = string.Empty;
        switch (data.price.priceType)
        {
            case PriceType.Diamond_Price:
                spriteName = "ui_icon_diamond";
                break;
            case PriceType.Gold_Price:
                spriteName = "ui_icon_coin";
                break;
            case PriceType.Rmb_Price:
                spriteName = "rmb";
                break;
        }

        return spriteName;
    }

    /// <summary>
    /// Starts from the diamond dice items and swaps in the gold ones for bike and autobike,
    /// matching the ids the dice handlers pass to BuyCube.
    /// </summary>
    private void FreshCubePrice(string type)
    {
        ShopItem data1 = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_CUBE_DIAMOND_1);
        ShopItem data3 = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_CUBE_DIAMOND_3);
        ShopItem data6 = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_CUBE_DIAMOND_6);

        if (type == "bike" || type == "autobike")
        {
            data1 = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_CUBE_GOLD_1);
            data3 = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_CUBE_GOLD_3);
            data6 = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_CUBE_GOLD_6);
        }

        labelOneCubePrice.text = data1.GetPriceShowed().ToString();
        sprite_cube1_price.spriteName = GetPirceIconSpriteName(data1);
        sprite_cube1_price.Snap();

        labelThreeCubePrice.text = data3.GetPriceShowed().ToString();
        sprite_cube3_price.spriteName = GetPirceIconSpriteName(data3);
        sprite_cube3_price.Snap();

        labelSixCubePrice.text = data6.GetPriceShowed().ToString();
        sprite_cube6_price.spriteName = GetPirceIconSpriteName(data6);
        sprite_cube6_price.Snap();
    }

    /// <summary>
    /// Shows the player's current gold and diamond balances.
    /// </summary>
    private void FreshTreasure()
    {
        labelGoldNum.text = CharacterMgr.instance.GetGoldNum().ToString();
        labelDiamondNum.text = CharacterMgr.instance.GetDiamondNum().ToString();
    }

    /// <summary>
    /// Redraws the selector, stats and balances. FreshInstructionUI is what loads
    /// currentTransProperty here, so callers run this before initAnimation or startExpAnim.
    /// </summary>
    private void FreshUI()
    {
        FreshTransAttrUI();

        FreshInstructionUI();

        FreshTreasure();
    }

    void OnGUI()
    {
        GUI.Button(new Rect(0, 0, 1, 1), string.Empty);
    }
}
