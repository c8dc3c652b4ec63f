/*
 * Drives one shop list entry: Awake caches the child widgets and wires the buy button, FreshUI
 * fills them from the ShopItem set through ItemData, and a buy click either prompts the player to
 * top up currency or hands the purchase to ShopItem.Afford. ItemData must be set before FreshUI or
 * a click. FeedBackTip, given to Afford as a callback, shows a toast, plays a sound, refreshes
 * shop currency and this entry, and for props refreshes the whole grid.
 */
using System;
using UnityEngine;

public class ShopItemSc : MonoBehaviour
{

    private UISprite goodsIcon;
    private UISprite priceIcon;
    private Transform tDiscount;
    private UILabel labelGoodsName;
    private UILabel labelInstruction;
    private UILabel labelPrice;
    private UILabel labelDiscount;
    private UILabel labelRmb;
    private UILabel labelNum;
    private GameObject btnBuy;

    /// <summary>
    /// Assigned by the owning shop through ItemData; every refresh and click reads from it.
    /// </summary>
    private ShopItem shopItemData;

    public ShopItem ItemData
    {
        get { return shopItemData; }
        set { this.shopItemData = value; }
    }

    void Awake()
    {
        // Each child path must exist in the item prefab, since a missing one leaves a null
        // Transform and GetComponent on it throws.
        goodsIcon = (UISprite)transform.FindChild("icon").GetComponent(typeof(UISprite));
        priceIcon = (UISprite)transform.FindChild("buy/icon").GetComponent(typeof(UISprite));
        tDiscount = transform.FindChild("Discount");
        labelGoodsName = (UILabel)transform.FindChild("name").GetComponent(typeof(UILabel));
        labelDiscount = (UILabel)transform.FindChild("Discount/Label").GetComponent(typeof(UILabel));
        labelInstruction = (UILabel)transform.FindChild("ins").GetComponent(typeof(UILabel));
        labelPrice = (UILabel)transform.FindChild("buy/num").GetComponent(typeof(UILabel));
        labelRmb = (UILabel)transform.FindChild("buy/rmb").GetComponent(typeof(UILabel));
        labelNum = transform.FindChild("num").GetComponent<UILabel>();

        btnBuy = transform.FindChild("buy").gameObject;

        UIEventListener.Get(btnBuy).onClick += UIClickBtnBuy;
    }

    #region public method
    public void FreshUI()
    {
        // An empty id means there is nothing to show, and the widgets keep their previous
        // contents.
        if (CommonUtils.IsEmpty(shopItemData.id))
        {
            Debuger.LogError("[ShopItemSc.FreshUI] : the shopItemData is null!");
            return;
        }

        // The owned-count label is hidden by default and shown only for props other than the gift
        // item.
        labelNum.gameObject.SetActive(false);

        //设置道具拥有数量
        if (ShopMgr.instance.IsProp(shopItemData) && !shopItemData.id.Equals(LocalLang.SHOP_PROP_GIFT_ID))
        {
            labelNum.gameObject.SetActive(true);
            // Each of four prop ids maps to its own CharacterMgr counter; a prop matching none of
            // them shows the label without updating its text.
            if (shopItemData.id == LocalLang.SHOP_MAGNET_ID)
                labelNum.text = "现有 : " + CharacterMgr.instance.GetPropMagnetNum();
            else if (shopItemData.id == LocalLang.SHOP_SPRINT_ID)
                labelNum.text = "现有 : " + CharacterMgr.instance.GetPropSpeedFastNum();
            else if (shopItemData.id == LocalLang.SHOP_AUTOBIKE_ID)
                labelNum.text = "现有 : " + CharacterMgr.instance.GetPropAutoBikeNum();
            else if (shopItemData.id == LocalLang.SHOP_CAR_ID)
                labelNum.text = "现有 : " + CharacterMgr.instance.GetPropCarNum();
        }

        labelGoodsName.text = shopItemData.name;
        labelInstruction.text = shopItemData.instruction;
        // A zero discount hides the whole discount badge; any other value is formatted into
        // LocalLang.SHOP_DISCOUNT.
        if (shopItemData.discount == 0)
        {
            tDiscount.gameObject.SetActive(false);

        }
        else
        {
            tDiscount.gameObject.SetActive(true);
            labelDiscount.gameObject.SetActive(true);
            labelDiscount.text = String.Format(LocalLang.SHOP_DISCOUNT, shopItemData.discount);
        }
        labelPrice.text = GetPriceShowed().ToString();
        SetGoodsIconSpriteName();
        // "rmb" is a marker, not a sprite name: it shows the text currency label and hides the
        // icon. Any other name, including the empty one for an unlisted price type, becomes the
        // icon sprite.
        String pirceIconName = GetPirceIconSpriteName();
        if (pirceIconName.Equals("rmb"))
        {
            //使用通用现金图片
            labelRmb.gameObject.SetActive(true);
            priceIcon.gameObject.SetActive(false);
        }
        else
        {
            priceIcon.gameObject.SetActive(true);
            labelRmb.gameObject.SetActive(false);
            priceIcon.spriteName = pirceIconName;
        }

    }
    #endregion
    #region private method

    /// <summary>
    /// Maps known item ids to an icon with a fixed pixel size; ids 158 and 166 share the coin icon,
    /// and any other id gets the diamond icon at its native size through Snap.
    /// </summary>
    private void SetGoodsIconSpriteName()
    {
        String name = "ui_icon_diamonds";
        switch (shopItemData.id)
        {
            case "100":
                goodsIcon.spriteName = "ui_icon_magnet";
                goodsIcon.SetDimensions(86, 78);
                break;
            case "101":
                goodsIcon.spriteName = "ui_icon_dash";
                goodsIcon.SetDimensions(84, 93);
                break;
            case "102":
                goodsIcon.spriteName = "ui_icon_motor";
                goodsIcon.SetDimensions(109, 82);
                break;
            case "103":
                goodsIcon.spriteName = "ui_icon_car";
                goodsIcon.SetDimensions(109, 71);
                break;

            case "104":
                goodsIcon.spriteName = "ui_icon_supersale";
                goodsIcon.SetDimensions(104, 105);
                break;

            case "158":
            case "166":
                goodsIcon.spriteName = "ui_icon_coins";
                goodsIcon.SetDimensions(104, 80);
                break;

            default:
                goodsIcon.spriteName = name;
                goodsIcon.Snap();
                break;
        }
    }

    /// <summary>
    /// Returns the price sprite name, the "rmb" marker for cash prices, or an empty string for any
    /// other price type.
    /// </summary>
    private String GetPirceIconSpriteName()
    {
        String name = String.Empty;
        switch (shopItemData.price.priceType)
        {
            case PriceType.Diamond_Price:
                name = "ui_icon_diamond";
                break;

            case PriceType.Gold_Price:
                name = "ui_icon_coin";
                break;

            case PriceType.Rmb_Price:
                name = "rmb";
                break;
        }
        return name;
    }
    private int GetPriceShowed()
    {
        return shopItemData.GetPriceShowed();
    }

    #endregion

    #region ui  click
    public void UIClickBtnBuy(GameObject gameobject)
    {
        //检查道具数量，道具数量大于0
        Debuger.Log("[ShopItemSc.UIClickBtnBuy]");
        // A prop the player cannot buy directly gets a confirm popup whose ok opens the diamond
        // tab; cancel has no callback, so it only closes the popup.
        if (ShopMgr.instance.IsProp(shopItemData) && !shopItemData.isAbleBuyDirectly())
        {
            string priceName = shopItemData.GetPriceName();
            String content = String.Format("您的{0}不足，马上获得{0}，装备强力道具!",priceName, shopItemData.GetPriceShowed());

            NGUITip.i.AlertMsg(content, LocalLang.OK,
                (param) => { UIController.instance.hShopController.ShowDiamondTap(); }, null, LocalLang.CANCEL);
            return;
        }
        // Passes the purchase prompt text, the second-buy gift text and FeedBackTip as a callback;
        // when FeedBackTip runs is up to Afford.
        shopItemData.Afford(GetBuyContent(), GetScondBuyGiftContent(), null, FeedBackTip, null);
    }

    /// <summary>
    /// 反馈成功强制
    /// </summary>
    private void FeedBackTip()
    {
        // Reports the purchase, then FreshUI updates this entry's owned count and price; for props
        // the whole grid is also refreshed through hShopController.
        Toast.makeText("您成功获得了 " + shopItemData.name, Toast.LENGTH_SHORT).show();
        SoundManagerCS.Instence().PlayPaySucSound();
        UIController.instance.hShopController.FreshGoldDiamond();
        FreshUI();
        if (ShopMgr.instance.IsProp(shopItemData))
        {
            UIController.instance.hShopController.FreshGirdItems();
        }
    }
    private String GetBuyContent()
    {
        return String.Format(LocalLang.SHOP_BUY_CONTENT, shopItemData.name);
    }

    private String GetScondBuyGiftContent()
    {
        // Formats the displayed price, the same value labelPrice shows, into the in-game gift
        // notice.
        return String.Format(LocalLang.SHOP_BUY_GIFT_INGAME, GetPriceShowed());
    }

    #endregion
}
