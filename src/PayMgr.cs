/*
 * Routes purchases to a static Java class. Pay stores the success and failure callbacks, builds a
 * JSON bill from the shop item and calls the Java method "Pay" with it. A flag blocks further
 * payments until a reply string reaches PayCallBack or ResetAblePayFlag; both hide the loading
 * panel and reopen payments. PayCallBack parses status and payid and runs the stored callbacks.
 * When Debuger logging and Unity's debug-build flag are both on, Pay skips Java and reports
 * success immediately.
 */
using UnityEngine;
using System;

/// <summary>
/// 自建支付管理器
/// </summary>
public class PayMgr : MonoBehaviour
{
    #region From Android
    public const string PAY_OFFLINE = "pay_offline";
    public const string PAY_ONLINE = "pay_online";

    public const string KEY_ID = "payId";
    public const string KEY_NAME = "name";
    public const string KEY_COUNT = "count";

    public const string KEY_IAP_CM = "cmIap";
    public const string KEY_IAP_CT = "ctIap";
    public const string KEY_IAP_CU = "cuIap";
    public const string KEY_IAP_CMM = "cmmIap";
    public const string KEY_IAP_MIDDLE = "middleIap";
    public const string KEY_IAP_MI = "miIap";
    public const string KEY_IAP_IOS = "iosIap";

    #endregion

    private static PayMgr _i = null;
    /// <summary>
    /// This flag stays false until Start creates the Java class and is cleared while a payment is
    /// pending. A Pay call made before Start, or during a pending payment, returns without running
    /// either callback.
    /// </summary>
    private bool isAbelPay = false;

    private AndroidJavaClass androidPayInterface;
    private ShopMgr.FeedBackDelegate paySucEvent;
    private ShopMgr.FeedBackDelegate payFailEvent;

    private bool isDebug = true; 

    public static PayMgr i
    {
        get { return _i; }
    }

    void Awake()
    {
        _i = this;
    }

    void Start()
    {
        androidPayInterface = new AndroidJavaClass("com.dordenex.pay.outinterface.PayOutInterface");
        isAbelPay = true;
    }

    public void Pay(string payId, ShopMgr.FeedBackDelegate sucCall, ShopMgr.FeedBackDelegate failCall)
    {
        if (!isAbelPay)
        { 
            return; 
        }

        isAbelPay = false;
        paySucEvent = sucCall;
        payFailEvent = failCall;

        string billInfo = this.GetPayBillInfo(payId);

        int year = System.DateTime.Today.Year;
        int month = System.DateTime.Today.Month;
        int day = System.DateTime.Today.Day;
        int hour = System.DateTime.Now.Hour;
        int minute = System.DateTime.Now.Minute;
        int seconde = System.DateTime.Now.Second;
        string orderId = SystemInfo.deviceUniqueIdentifier + year + month + day + hour + minute + seconde + iTools.random(100);
        Debuger.Log("[PayMgr.Pay]  billInfo is " + billInfo);
        // Debug shortcut: the flag is reset and success is reported synchronously, with no loading
        // panel and no Java call. The failure callback is never reached on this path.
        if (Debuger.EnableLog && Debug.isDebugBuild)
        {
            isAbelPay = true;
            paySucEvent();
        }
        else
        {
            UILoading.i.Show("Loading...");
            // The bill JSON is the only argument. isAbelPay stays false until Java answers through
            // PayCallBack or ResetAblePayFlag.
            androidPayInterface.CallStatic(
                "Pay",new object[] { billInfo });
        }
    }

    private string GetPayBillInfo(string payId)
    {
        // 1. json转换
        ShopItem shopItem = ShopMgr.instance.GetShopItemById(payId);
        JSONObject jsonObj = new JSONObject();
        jsonObj.Add(KEY_ID, payId);
        jsonObj.Add(KEY_NAME, shopItem.name);
        // The count comes from GetPriceShowed, which first re-picks the price type from the
        // player's current gold and diamonds.
        jsonObj.Add(KEY_COUNT, shopItem.GetPriceShowed().ToString());

        jsonObj.Add(KEY_IAP_CT, shopItem.payCode.paycode_ct);
        jsonObj.Add(KEY_IAP_CM, shopItem.payCode.paycode_cm);
        jsonObj.Add(KEY_IAP_CU, shopItem.payCode.paycode_cu);
        jsonObj.Add(KEY_IAP_CMM, shopItem.payCode.paycode_cmm);

        jsonObj.Add(KEY_IAP_IOS, shopItem.payCode.paycode_ios);
        jsonObj.Add(KEY_IAP_MIDDLE, shopItem.payCode.paycode_middle);
        jsonObj.Add(KEY_IAP_MI, shopItem.payCode.paycode_mi);

        return jsonObj.ToString();
    }

    void PayCallBack(string value)
    {
        UILoading.i.Hide();

        Debug.Log("PayCallBackFormAndroid : " + value);
        isAbelPay = true;

        // The reply is read as an object with an integer status and string payid and type. Status
        // 1 with a stored success callback counts as success. -1 and 0 each show their own toast,
        // and any other status only runs the failure callback.
        JSONObject jsonObj = JSONObject.Parse(value);
        int status = jsonObj.Get<int>("status");
        string payid = jsonObj.Get<string>("payid");
        string type = jsonObj.Get<string>("type");

        // If status is 1 but no success callback is stored, the else branch runs without a toast.
        // After success, the price of the item named by payid is added to the Money BI counter.
        if (status == 1 && paySucEvent != null)
        {
            paySucEvent();

            ShopItem shopItem = ShopMgr.instance.GetShopItemById(payid);
            BI.instance.add(BI.Event.Money, shopItem.GetPriceShowed());
        }
        else
        {
            if (status == -1)
            {
                Toast.makeText(LocalLang.AFFORD_CANCEL, Toast.LENGTH_LONG).show();
            }
            if(status == 0)
            {
                Toast.makeText(LocalLang.AFFORD_FAIL, Toast.LENGTH_LONG).show();
            }

            if (payFailEvent != null)
            {
                payFailEvent();
                // Only the failure callback is cleared after use. paySucEvent stays set until the
                // next Pay replaces it.
                payFailEvent = null;
            }
        }
    }

    /// <summary>
    /// Reopens payments and hides the loading panel without running either stored callback.
    /// </summary>
    void ResetAblePayFlag(string value)
    {
        isAbelPay = true;
        UILoading.i.Hide();
    }
}
