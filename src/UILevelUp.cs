/*
 * Level-up dialog comparing the current level with the next. FreshUI fills HP icons, gold bonus,
 * prop-time bonus and prices from CharacterMgr, PlayerDataMgr and ShopMgr. SetActive(true) reloads
 * the level and refreshes; every SetActive call clears closeEvent, so Show(callback) stores the
 * callback afterwards. The one-level and to-max buttons go through ShopItem.Afford and on success
 * apply the level change, play effects and close. Closing either plays leaveTween or runs
 * CloseAfterAction, which invokes the stored callback and hides the panel, or without one returns
 * to the selector layer.
 */
using System;
using UnityEngine;

public class UILevelUp : MonoBehaviour
{
    public delegate void CallBack();

    public GameObject newObject;
    public GameObject oldObject;

    public GameObject[] newHp;
    public GameObject[] oldHp;

    public UILabel newIntroduce;
    public UILabel oldIntroduce;

    public UILabel newgoldExtra;
    public UILabel labelNewPropTime;

    public UILabel oldgoldExtra;
    public UILabel labelOldPropTime;

    public UILabel newLevelLabel;

    public GameObject btnLvUp;
    public GameObject btnLvUpMax;
    public GameObject btnClose;
    public UILabel labelLvUpOneRmb;
    public Transform lvGoldIcon;
    public UILabel labelLvUp2MaxRmb;

    private int userLevel;
    public Animator myAnimator;

    private ParticleSystem particleLevelUp;

    public UIPlayTween leaveTween;

    /// <summary>
    /// Set only by Show(callback) and cleared by every SetActive call; CloseAfterAction invokes it.
    /// </summary>
    public UILevelUp.CallBack closeEvent;

    public ParticleSystem pslvup1;

    /// <summary>
    /// Finds the level-up particle by a fixed scene path, so that player object must exist when
    /// this awakes. The closing SetActive(false) hides the panel and clears closeEvent.
    /// </summary>
    private void Awake()
    {
        this.particleLevelUp = (ParticleSystem)UnityEngine.GameObject.Find("Player/PlayerRotation/Effect/levelup").GetComponent(typeof(ParticleSystem));
        UIEventListener.Get(this.btnClose).onClick += new UIEventListener.VoidDelegate(this.Close);
        UIEventListener.Get(this.btnLvUp).onClick += new UIEventListener.VoidDelegate(this.Levelup);
        UIEventListener.Get(this.btnLvUpMax).onClick += new UIEventListener.VoidDelegate(this.Levelmax);
        this.SetActive(false);
    }

    /// <summary>
    /// Start runs on the first enable, after SetActive(true) has already refreshed, so this reads
    /// the level and refreshes once more.
    /// </summary>
    private void Start()
    {
        this.userLevel = CharacterMgr.instance.GetPlayerLevel();
        this.FreshUI();
    }

    private void FreshUI()
    {
        this.newLevelLabel.text = "LV " + (this.userLevel + 1);
        // Property rows are keyed by characterId + "_" + behaviourId, then by the level as a
        // string, e.g. "3" for level 3; the old row shows the first currentHp heart icons.
        int currentHp = PlayerDataMgr.lvPropertyDic[CharacterMgr.instance.GetCharacterId() + "_" + CharacterMgr.instance.GetBehaviourId()][this.userLevel.ToString()].Hp;
        for (int i = 0; i < this.oldHp.Length; i++)
        {
            if (i >= currentHp)
            {
                this.oldHp[i].SetActive(false);
            }
            else
            {
                this.oldHp[i].SetActive(true);
            }
        }
        // The next level is capped at CharacterMgr.MAX_LEVEL, so at the cap both rows show the
        // same HP.
        int nextHp = PlayerDataMgr.lvPropertyDic[CharacterMgr.instance.GetCharacterId() + "_" + CharacterMgr.instance.GetBehaviourId()][((this.userLevel + 1 >= CharacterMgr.MAX_LEVEL) ? CharacterMgr.MAX_LEVEL : (this.userLevel + 1)).ToString()].Hp;
        for (int j = 0; j < this.newHp.Length; j++)
        {
            if (j >= nextHp)
            {
                this.newHp[j].SetActive(false);
            }
            else
            {
                this.newHp[j].SetActive(true);
            }
        }
        this.newIntroduce.text = this.userLevel + 1 + "级";
        this.oldIntroduce.text = this.userLevel + "级";
        // Bonus fractions become whole percents truncated by the int cast, e.g. 0.155 shows as
        // 15%; these read the live player level rather than userLevel.
        this.newgoldExtra.text = "加成:金币+" + (int)(CharacterMgr.instance.GetLevelProperty(CharacterMgr.instance.GetPlayerLevel() + 1).doubleGoldPercentage * 100f) + "%";
        this.oldgoldExtra.text = "加成:金币+" + (int)(CharacterMgr.instance.GetLevelProperty(CharacterMgr.instance.GetPlayerLevel()).doubleGoldPercentage * 100f) + "%";
        // The first matching character flag picks the label for the prop-time bonus; with none set
        // the text begins with just "+".
        string extens = string.Empty;
        if (CharacterMgr.instance.IsXuzheng_1)
        {
            extens = "自行车时间";
        }
        else
        {
            if (CharacterMgr.instance.IsXuzheng_2)
            {
                extens = "磁铁 冲刺时间";
            }
            else
            {
                if (CharacterMgr.instance.IsXuzheng_3)
                {
                    extens = "磁铁 三轮车时间";
                }
                else
                {
                    if (CharacterMgr.instance.IsXuzheng_4)
                    {
                        extens = "所有车辆时间";
                    }
                    else
                    {
                        if (CharacterMgr.instance.IsHuangbo_1)
                        {
                            extens = "自行车 摩托车时间";
                        }
                        else
                        {
                            if (CharacterMgr.instance.IsHuangbo_2)
                            {
                                extens = "冲刺 摩托车时间";
                            }
                            else
                            {
                                if (CharacterMgr.instance.IsHuangbo_3)
                                {
                                    extens = "三轮车 汽车时间";
                                }
                                else
                                {
                                    if (CharacterMgr.instance.IsHuangbo_4)
                                    {
                                        extens = "所有道具时间";
                                    }
                                    else
                                    {
                                        if (CharacterMgr.instance.IsGirl)
                                        {
                                            extens = "所有车辆时间";
                                        }
                                        else
                                        {
                                            if (CharacterMgr.instance.IsZhoudongyu_1)
                                            {
                                                extens = "自行车 磁铁时间";
                                            }
                                            else
                                            {
                                                if (CharacterMgr.instance.IsZhoudongyu_2)
                                                {
                                                    extens = "所有道具时间";
                                                }
                                                else
                                                {
                                                    if (CharacterMgr.instance.IsYuanquan_1)
                                                    {
                                                        extens = "冲刺 汽车时间";
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        this.labelNewPropTime.text = extens + "+" + (int)(CharacterMgr.instance.GetLevelProperty(CharacterMgr.instance.GetPlayerLevel() + 1).propTimeGainPercentage * 100f) + "%";
        this.labelOldPropTime.text = extens + "+" + (int)(CharacterMgr.instance.GetLevelProperty(CharacterMgr.instance.GetPlayerLevel()).propTimeGainPercentage * 100f) + "%";
        Debuger.Log(" ............. " + CharacterMgr.instance.GetDoubleGoldPercentage());
        string lvupIdOneByOne = this.GetLvupIdOneByOne();
        // For the generic one-level item the gold icon is hidden and both prices get the SHOP_RMB
        // suffix; for the per-level items the gold icon shows beside a bare number.
        if (lvupIdOneByOne.Equals(LocalLang.SHOP_LV_UP_ONE))
        {
            this.lvGoldIcon.gameObject.SetActive(false);
            this.labelLvUpOneRmb.text = ShopMgr.instance.GetShopItemById(lvupIdOneByOne).GetPriceShowed().ToString() + LocalLang.SHOP_RMB;
            this.labelLvUp2MaxRmb.text = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_LV_UP2MAX).GetPriceShowed().ToString() + LocalLang.SHOP_RMB + "(省5元!)";
            return;
        }
        this.lvGoldIcon.gameObject.SetActive(true);
        this.labelLvUpOneRmb.text = ShopMgr.instance.GetShopItemById(lvupIdOneByOne).GetPriceShowed().ToString();
        this.labelLvUp2MaxRmb.text = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_LV_UP2MAX).GetPriceShowed().ToString() + LocalLang.SHOP_RMB;
    }

    /// <summary>
    /// Refreshes before activation so the first visible frame is current; closeEvent is cleared on
    /// both show and hide.
    /// </summary>
    public void SetActive(bool active)
    {
        if (active)
        {
            this.userLevel = CharacterMgr.instance.GetPlayerLevel();
            this.FreshUI();
        }
        base.gameObject.SetActive(active);
        this.closeEvent = null;
    }

    public void Show()
    {
        // At the level cap this overload does nothing; Show(callback) has no such check.
        if (CharacterMgr.instance.GetPlayerLevel() == CharacterMgr.MAX_LEVEL)
        {
            return;
        }
        this.closeEvent = null;
        this.SetActive(true);
    }

    public void Show(UILevelUp.CallBack callback)
    {
        this.SetActive(true);
        this.closeEvent = callback;
    }

    /// <summary>
    /// With a callback it runs first and then the panel hides, which clears it; without one the
    /// selector layer opens and this panel is not hidden here.
    /// </summary>
    public void CloseAfterAction()
    {
        if (this.closeEvent != null)
        {
            this.closeEvent();
            this.SetActive(false);
            return;
        }
        UIController.instance.ShowSelectorLayer();
    }

    public void Close(GameObject gameObject)
    {
        // With a leaveTween assigned the tween plays forward and CloseAfterAction is not called
        // here.
        if (this.leaveTween != null)
        {
            this.leaveTween.Play(true);
            return;
        }
        this.CloseAfterAction();
    }

    /// <summary>
    /// Only IsFree characters at levels 1 to 4 get a per-level shop item; every other case uses
    /// SHOP_LV_UP_ONE.
    /// </summary>
    private string GetLvupIdOneByOne()
    {
        if (CharacterMgr.instance.IsFree)
        {
            if (CharacterMgr.instance.GetPlayerLevel() == 1)
            {
                return LocalLang.SHOP_LVUP_1_TO_2;
            }
            if (CharacterMgr.instance.GetPlayerLevel() == 2)
            {
                return LocalLang.SHOP_LVUP_2_TO_3;
            }
            if (CharacterMgr.instance.GetPlayerLevel() == 3)
            {
                return LocalLang.SHOP_LVUP_3_TO_4;
            }
            if (CharacterMgr.instance.GetPlayerLevel() == 4)
            {
                return LocalLang.SHOP_LVUP_4_TO_5;
            }
        }
        return LocalLang.SHOP_LV_UP_ONE;
    }

    private void Levelup(GameObject gameObject)
    {
        string lvupIdOneByOne = this.GetLvupIdOneByOne();
        ShopItem shopItemById = ShopMgr.instance.GetShopItemById(lvupIdOneByOne);
        string disableMsg = string.Empty;
        // Per-level items pass a not-enough-gold message quoting the price of their optionId item;
        // the generic item passes an empty message.
        if (lvupIdOneByOne != LocalLang.SHOP_LV_UP_ONE)
        {
            disableMsg = string.Format("您的金币不足，马上获取超值金币包！只要{0}元哦!", ShopMgr.instance.GetShopItemById(shopItemById.optionId).GetPriceShowed());
        }
        shopItemById.Afford(string.Empty, disableMsg, null, delegate
        {
            CharacterMgr.instance.LevelUpOneByOne();
            this.particleLevelUp.Play();
            // The level is re-read after LevelUpOneByOne so the sound can tell whether the cap has
            // been reached.
            this.userLevel = CharacterMgr.instance.GetPlayerLevel();
            if (this.userLevel == CharacterMgr.MAX_LEVEL)
            {
                SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.LevelUp_Max);
            }
            else
            {
                SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.LevelUp_Add);
            }
            this.Close(gameObject);
        }, null);
    }

    /// <summary>
    /// Buys straight to the cap; the extra pslvup1 effect plays only if assigned, after Close.
    /// </summary>
    public void Levelmax(GameObject gameObject)
    {
        ShopItem shopItemById = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_LV_UP2MAX);
        shopItemById.Afford(string.Empty, string.Empty, null, delegate
        {
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.LevelUp_Max);
            CharacterMgr.instance.LevelUpToMax();
            this.Close(gameObject);
            if (null != this.pslvup1)
            {
                this.pslvup1.Play();
            }
        }, null);
    }
}
