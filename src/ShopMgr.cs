/*
 * Loads shop items from a channel-specific CSV table into lookup dictionaries and applies the
 * in-game effect of buying or redeeming an item by id. It changes currency and prop counts through
 * CharacterMgr and logs through BI. The lazily built singleton runs Init, which creates the
 * dictionaries before filling them, so every lookup sees a loaded table. HandlerPayFeedBack and
 * RedeemFeedBack end by invoking the caller's callback. SignInDelegate is a separate singleton
 * registry that maps each sign-in type name to a factory building the matching SignInModel
 * subclass from one row of key-value data.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShopMgr
{
    /// <summary>
    /// Cached singleton, created and initialised on first access to instance.
    /// </summary>
    private static ShopMgr i;
    /// <summary>
    /// Every loaded item keyed by its id string; the two maps below hold subsets of these same
    /// ShopItem objects.
    /// </summary>
    public Dictionary<string, ShopItem> allShopInfoDic;
    /// <summary>
    /// Items whose numeric id is 150 or more.
    /// </summary>
    public Dictionary<string, ShopItem> diamondShopInfoDic;
    /// <summary>
    /// Items whose numeric id is from 100 to 149.
    /// </summary>
    public Dictionary<string, ShopItem> propShopInfoDic;

    /// <summary>
    /// Callback run after a purchase or redemption has been applied.
    /// </summary>
    public delegate void FeedBackDelegate();



    /// <summary>
    /// First access builds the manager and loads the whole table, so the channel, CSV and language
    /// data must be readable by then.
    /// </summary>
    public static ShopMgr instance
    {
        get
        {
            if (i == null)
            {
                i = new ShopMgr();
                i.Init();
            }
            return i;
        }
    }

    /// <summary>
    /// Replaces all three maps with empty ones before loading; calling LoadShopInfo alone a second
    /// time would meet existing keys, and Dictionary.Add throws on them.
    /// </summary>
    public void Init()
    {
        allShopInfoDic = new Dictionary<string, ShopItem>();
        diamondShopInfoDic = new Dictionary<string, ShopItem>();
        propShopInfoDic = new Dictionary<string, ShopItem>();
        LoadShopInfo();
    }

    public void LoadShopInfo()
    {
        // The table name depends on the channel: a table id of 2 reads the table Shop_2.
        string tableName = "Shop_" + ChannelMgr.instance.GetShopDataTabelId();
        csvDataParent tablePar = dataManage.Instance(tableName);
        // Builds one ShopItem per data row; the name and instruction columns hold message keys
        // that LangMgr turns into localized text.
        for (int i = 0; i < tablePar.getDataArray().Length; i++)
        {
            ShopItem info = new ShopItem();
            info.id = tablePar.get(i, "id");
            info.name = LangMgr.instance.GetMsgContent(tablePar.get(i, "name"));
            info.instruction = LangMgr.instance.GetMsgContent(tablePar.get(i, "instruction"));
            // A value of -1 in any numeric column is stored as 0, so a row with goldPrice -1 and
            // diamondPrice 30 gets price_gold 0 and price_diamond 30.
            info.price.price_gold = tablePar.getInt(i, "goldPrice") == -1 ? 0 : tablePar.getInt(i, "goldPrice");
            info.price.price_diamond = tablePar.getInt(i, "diamondPrice") == -1 ? 0 : tablePar.getInt(i, "diamondPrice");
            info.price.price_rmb = tablePar.getInt(i, "rmbPrice") == -1 ? 0 : tablePar.getInt(i, "rmbPrice");
            
            info.addDiamond = tablePar.getInt(i, "addDiamond") == -1 ? 0 : tablePar.getInt(i, "addDiamond");
            info.addGold = tablePar.getInt(i, "addGold") == -1 ? 0 : tablePar.getInt(i, "addGold");
            info.optionId = tablePar.get(i, "optionId");
            info.discount = tablePar.getFloat(i, "discount") == -1f ? 0f : tablePar.getFloat(i, "discount");

            // Store billing codes, one column per payment channel, copied as raw strings.
            info.payCode.paycode_cm = tablePar.get(i, "cmIap");
            info.payCode.paycode_ct = tablePar.get(i, "ctIap");
            info.payCode.paycode_cu = tablePar.get(i, "cuIap");
            info.payCode.paycode_cmm = tablePar.get(i, "cmmIap");
            info.payCode.paycode_ios = tablePar.get(i, "iosIap");
            info.payCode.paycode_google = tablePar.get(i, "googleIap");
            info.payCode.paycode_middle = tablePar.get(i, "middleIap");
            info.payCode.paycode_mi = tablePar.get(i, "miIap");

            // 保存分类型
            if (int.Parse(info.id) >= 150)
            {
                // Ids are bucketed by numeric value: "150" goes to the diamond map, "120" to the
                // prop map, "99" only to the all map; int.Parse throws on a non-numeric id.
                diamondShopInfoDic.Add(info.id, info);
            }
            else if (int.Parse(info.id) >= 100)
            {
				propShopInfoDic.Add(info.id, info);
            }
            // Every row lands here whatever its bucket; a repeated id makes Add throw and stops
            // the load.
            allShopInfoDic.Add(info.id, info);
        }
    }

    /// <summary>
    /// 当前道具是否道具
    /// </summary>
    /// <returns></returns>
    public bool IsProp(ShopItem item)
    {
        // True only for ids 100 to 149, since only those are put in the prop map.
        return propShopInfoDic.ContainsKey(item.id);
    }


    /// <summary>
    /// 获取 ShopItem
    /// </summary>
    public ShopItem GetShopItemById(string id)
    {
        // Unknown ids give null rather than throwing.
        if (!allShopInfoDic.ContainsKey(id))
        {
            return null;
        }
        return allShopInfoDic[id];
    }

	// 购买商品
	public void HandlerPayFeedBack(string id, FeedBackDelegate feedback)
	{
        // An unknown id shows a toast and returns without running feedback.
        ShopItem data = GetShopItemById(id);
        if (data == null)
        {
            Toast.makeText("the goods id is wrong !", Toast.LENGTH_LONG).show();
            return;
        }
        HandlerPayFeedBack(data, feedback);
	}

    /// <summary>
    /// Applies the effect of a completed purchase. Most ids deduct their gold or diamond price,
    /// prop ids also add props, and currency packs credit addDiamond or addGold without deducting
    /// anything. Ids not listed change nothing but still reach feedback; only id 3 with too little
    /// gold returns early and skips it.
    /// </summary>
    public void HandlerPayFeedBack(ShopItem data, FeedBackDelegate feedback)
    {
        switch (data.id)
        {
            case "100":
                // Magnet, sprint and propCar cost diamonds, while autobike at 102 costs gold.
                CharacterMgr.instance.AddPropMagnetNum(1);
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                BI.instance.LogEvent("Prop", "[name: Magnet , id : 100]");
                break;
            case "101":
                CharacterMgr.instance.AddPropSpeedFastNum(1);
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                BI.instance.LogEvent("Prop", "[name: sprint , id : 101]");
                break;
            case "102":
                CharacterMgr.instance.AddPropAutoBikeNum(1);
                CharacterMgr.instance.AddGold(-data.price.price_gold);
                BI.instance.LogEvent("Prop", "[name: autobike , id : 102]");
                break;
            case "103":
                CharacterMgr.instance.AddPropCarNum(1);
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                BI.instance.LogEvent("Prop", "[name: propCar , id : 103]");
                break;
            case "104":
                // The gift bundle grants props and charges diamonds only when its price type is
                // diamond; other price types charge nothing here.
                BI.instance.LogEvent("RMB", "[name: propGift , id : 104]");
                CharacterMgr.instance.AddPropMagnetNum(5);
                CharacterMgr.instance.AddPropAutoBikeNum(2);
                CharacterMgr.instance.AddPropCarNum(2);
                CharacterMgr.instance.AddPropSpeedFastNum(2);
                if (data.price.priceType == PriceType.Diamond_Price) CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                break;
            case "1":
                if (data.price.priceType == PriceType.Diamond_Price) CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                // Logs the name of the last obstacle the player collided with, read from the
                // player collider script.
                BI.instance.LogEvent("relive", ScriptManager.getInstance().hPlayerColliderScript.collisionName);
                BI.instance.LogEvent("RMB", "[name: relive , id : 1]");
                break;
            case "51":

                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                break;
            case "52":
                // Charges whichever currency the item's priceType names; any other price type
                // charges nothing.
                if (data.price.priceType == PriceType.Diamond_Price) CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                else if (data.price.priceType == PriceType.Gold_Price) CharacterMgr.instance.AddGold(-data.price.price_gold);
                break;
            case "53":
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                break;
            case "54":
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                break;
            case "55":
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                break;
            case "56":
            case "57":
            case "58":
            case "59":
            case "60":
                if (data.price.priceType == PriceType.Diamond_Price) CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                else if (data.price.priceType == PriceType.Gold_Price) CharacterMgr.instance.AddGold(-data.price.price_gold);
                break;
            case "80":
                // Ids 80 and 81 only log the event.
                BI.instance.LogEvent("RMB", "LevelUpOne");
                break;
            case "81":
                BI.instance.LogEvent("RMB", "LevelUpToMAX");
                break;
            case "82":
            case "83":
            case "84":
            case "85":
                // Takes the full gold price or, if the player holds less, all remaining gold, so
                // this charge never drives the balance below zero: price 500 with 300 gold deducts
                // 300.
                int point = data.price.price_gold;
                if (CharacterMgr.instance.GetGoldNum() < data.price.price_gold)
                {
                    point = CharacterMgr.instance.GetGoldNum();
                }
                CharacterMgr.instance.AddGold(-point);
                break;
            case "150":
            case "151":
            case "152":
            case "153":
            case "154":
            case "155":
            case "156":
            case "157":
            case "159":
            case "160":
            case "161":
            case "162":
            case "163":
            case "164":
            case "165":
                // Diamond packs credit addDiamond from the table row; no in-game currency is
                // deducted.
                BI.instance.LogEvent("RMB", "[name: diamond , id : " + data.id + "]");
                CharacterMgr.instance.AddDiamond(data.addDiamond);
                break;
            case "158":
            case "166":
                // Ids 158 and 166 credit gold instead of diamonds.
                BI.instance.LogEvent("RMB", "[name: gold , id : " + data.id + "]");
                CharacterMgr.instance.AddGold(data.addGold);
                break;
            case "2":
                CharacterMgr.instance.AddGold(-data.price.price_gold);
                break;
            case "3":
                // Charges only when the player has enough gold; otherwise returns without running
                // feedback.
                if (CharacterMgr.instance.GetGoldNum() >= data.price.price_gold)
                {
                    CharacterMgr.instance.AddGold(-data.price.price_gold);
                }
                else
                {
                    return;
                }
                break;
            case "4":
            case "5":
            case "6":
                CharacterMgr.instance.AddGold(-data.price.price_gold);
                break;
            case "7":
            case "8":
            case "9":
            case "10":
            case "11":
            case "12":
            case "13":
                CharacterMgr.instance.AddDiamond(-data.price.price_diamond);
                break;
            case "99":
                BI.instance.LogEvent("RMB", "[name: diamond , id : " + data.id + "]");
                CharacterMgr.instance.AddDiamond(data.addDiamond);
                // The first-purchase bonus of gold, autobikes and cars is granted only while the
                // PlayerPrefs key firsttimebuy is absent.
                if (!PlayerPrefs.HasKey("firsttimebuy"))
                {
                    CharacterMgr.instance.AddGold(data.addGold);
                    CharacterMgr.instance.AddPropAutoBikeNum(5);
                    CharacterMgr.instance.AddPropCarNum(5);
                    UIController.instance.hUIMsgView.ShowMsg("您获得了首充活动赠送的5辆汽车！");
                    UIController.instance.hUIMsgView.ShowMsg("您获得了首充活动赠送的5辆摩托车！");
                    UIController.instance.hUIMsgView.ShowMsg("您获得了首充活动赠送的5000金币！");
                }
                break;
        }
        // Reached by every id except the early return in case 3.
        if (feedback != null) feedback();
    }

    /// <summary>
    /// Grants items without charging a price or logging; a redeemed 104 gives 5 magnets and 2 each
    /// of autobike, car and sprint. Most listed ids change nothing, id 1000 grants 5 autobikes, 5
    /// cars and 3000 gold, and feedback runs for every id.
    /// </summary>
    public void RedeemFeedBack(ShopItem data, FeedBackDelegate feedback)
    {
        switch (data.id)
        {
            case "100":
                CharacterMgr.instance.AddPropMagnetNum(1);
                break;
            case "101":
                CharacterMgr.instance.AddPropSpeedFastNum(1);
                break;
            case "102":
                CharacterMgr.instance.AddPropAutoBikeNum(1);
                break;
            case "103":
                CharacterMgr.instance.AddPropCarNum(1);
                break;
            case "104":
                CharacterMgr.instance.AddPropMagnetNum(5);
                CharacterMgr.instance.AddPropAutoBikeNum(2);
                CharacterMgr.instance.AddPropCarNum(2);
                CharacterMgr.instance.AddPropSpeedFastNum(2);
                break;
            case "1":
                break;
            case "51":
                break;
            case "52":
                break;
            case "53":
                break;
            case "54":
                break;
            case "55":
                break;
            case "56":
            case "57":
            case "58":
            case "59":
            case "60":
                break;
            case "80":
                break;
            case "81":
                break;
            case "150":
            case "151":
            case "152":
            case "153":
            case "154":
            case "155":
            case "156":
            case "157":
            case "159":
            case "160":
            case "161":
            case "162":
            case "163":
            case "164":
            case "165":
                CharacterMgr.instance.AddDiamond(data.addDiamond);
                break;
            case "158":
            case "166":
                CharacterMgr.instance.AddGold(data.addGold);
                break;
            case "2":
                break;
            case "3":
                break;
            case "4":
            case "5":
            case "6":
                break;
            case "7":
            case "8":
            case "9":
            case "10":
            case "11":
            case "12":
            case "13":
                break;
            case "1000":
                CharacterMgr.instance.AddPropAutoBikeNum(5);
                CharacterMgr.instance.AddPropCarNum(5);
                CharacterMgr.instance.AddGold(3000);
                break;
        }
        if (feedback != null) feedback();
    }
}


/// <summary>
/// Singleton registry that turns a SignInType into a factory building the matching SignInModel
/// subclass from one data row.
/// </summary>
public class SignInDelegate
{
    public delegate SignInModel ModelDelegate(Dictionary<string, string> modelDic);
    /// <summary>
    /// Keyed by the enum member's name as given by ToString.
    /// </summary>
    private Dictionary<string, ModelDelegate> dicDelegate = new Dictionary<string, ModelDelegate>();

    /// <summary>
    /// Registers the four factories once; the constructor is private, so instances come only from
    /// Instance.
    /// </summary>
    private SignInDelegate()
    {
        Register(SignInType.Gold, SignInModelGold);
        Register(SignInType.Magent, SignInModelMagent);
        Register(SignInType.Diamond, SignInModelDiamond);
        // 免费试用
        Register(SignInType.FreeTrial, SignInModeFreeTrial);
    }

    private static volatile SignInDelegate _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// Creation and return both happen under the lock, so concurrent first calls all get the same
    /// instance.
    /// </summary>
    public static SignInDelegate Instance()
    {
        lock (lockHelper)
        {
            if (_instance == null)
            {
                _instance = new SignInDelegate();
            }
            return _instance;
        }
    }

    private void Register(SignInType signInType, ModelDelegate modelDelegate)
    {
        // Dictionary.Add throws if the same type is registered twice.
        dicDelegate.Add(signInType.ToString(), modelDelegate);
    }

    public ModelDelegate GetModelDelegate(SignInType signInType)
    {
        // Gives null for a type with no registered factory; a caller that invokes the result
        // directly would then throw.
        if (dicDelegate.ContainsKey(signInType.ToString()))
        {
            return dicDelegate[signInType.ToString()];
        }
        return null;
    }

    #region Function Delegate
    /// <summary>
    /// Each factory only wraps the row dictionary in its subclass; the parsing happens in the
    /// SignInModel constructor.
    /// </summary>
    private SignInModel SignInModelGold(Dictionary<string, string> modelDic)
    {
        return new SignInModel_Gold(modelDic);
    }

    private SignInModel SignInModelMagent(Dictionary<string, string> modelDic)
    {
        return new SignInModel_Magent(modelDic);
    }

    private SignInModel SignInModelDiamond(Dictionary<string, string> modelDic)
    {
        return new SignInModel_Diamond(modelDic);
    }
    private SignInModel SignInModeFreeTrial(Dictionary<string, string> modeDic)
    {
        return new SignInModel_FreeTrial(modeDic);
    }
    #endregion
}
