/*
 * Describes one shop entry and runs its purchase. SetPirceShowType picks money, gold or diamonds
 * from the nonzero prices and the player's balances. GetPriceShowed, GetPriceName and the buy
 * checks all read that choice. Afford buys at once when the chosen currency covers the price;
 * otherwise a confirm dialog buys the item named by optionId. Money purchases go through PayMgr,
 * and successes go through ShopMgr.HandlerPayFeedBack, using callbacks kept in fields between
 * steps.
 */
using UnityEngine;
using System;

public class ShopItem
{
    public string id;
    public string name;
    public string instruction;
    public float discount = 0f;
    public int addDiamond = 0;
    public int addGold = 0;
    public string optionId;
    public ShopItemPrice price;
    public ShopItemPayCode payCode;

    private ShopMgr.FeedBackDelegate beforeBuy;
    private ShopMgr.FeedBackDelegate sucCall;
    private ShopMgr.FeedBackDelegate failCall;
    // 是否是经过二次确认的处理支付反馈物品
    public bool IsHandlerWithSecondPay()
    {
        // id must parse as an integer or this throws. Ids 100 to 103 return false, and every other
        // id returns true.
        int intId = int.Parse(id);
        return !(intId == 100 || intId == 101 || intId == 102 || intId == 103);
    }

    public int GetPriceShowed()
    {
        this.SetPirceShowType();
        int price = 0;
        switch (this.price.priceType)
        {
            case PriceType.Diamond_Price:
                price = this.price.price_diamond;
                break;
            case PriceType.Gold_Price:
                price = this.price.price_gold;
                break;
            case PriceType.Rmb_Price:
                price = this.price.price_rmb;
                break;
        }
        return price;
    }

    /// <summary>
    /// Money prices always count as affordable. Gold and diamond need a balance at least equal to
    /// the price.
    /// </summary>
    public bool isAbleBuyDirectly()
    {
        SetPirceShowType();
        if (this.price.priceType == PriceType.Rmb_Price)
        {
            return true;
        }
        else if (this.price.priceType == PriceType.Diamond_Price)
        {
            if (CharacterMgr.instance.GetDiamondNum() >= this.price.price_diamond) {
                return true;
            }
            return false;
        }
        else if (this.price.priceType == PriceType.Gold_Price)
        {
            if (CharacterMgr.instance.GetGoldNum() >= this.price.price_gold)
            {
                return true;
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// With a money price, gold is chosen if it is set and affordable, else diamonds if set and
    /// affordable, else money stays. Without a money price, a lone gold or diamond price is used.
    /// With both, gold is used unless it exceeds the gold balance, and all-zero prices leave money.
    /// Example: money 6, gold 100, diamond 10, and a player holding 50 gold and 20 diamonds gives
    /// diamonds.
    /// </summary>
    public void SetPirceShowType()
    {
        this.price.priceType = PriceType.Rmb_Price;
        if (this.price.price_rmb != 0)
        {
            if (this.price.price_gold != 0 && CharacterMgr.instance.GetGoldNum() >= this.price.price_gold)
            {
                this.price.priceType = PriceType.Gold_Price;
            }
            else if (this.price.price_diamond != 0 && CharacterMgr.instance.GetDiamondNum() >= this.price.price_diamond)
            {
                this.price.priceType = PriceType.Diamond_Price;
            }
        }
        else if (this.price.price_gold != 0 && this.price.price_diamond == 0)
        {
            this.price.priceType = PriceType.Gold_Price;
        }
        else if (this.price.price_gold == 0 && this.price.price_diamond != 0)
        {
            this.price.priceType = PriceType.Diamond_Price;
        }
        else if (this.price.price_gold != 0 && this.price.price_diamond != 0)
        {
            if (this.price.price_gold > CharacterMgr.instance.GetGoldNum())
            {
                this.price.priceType = PriceType.Diamond_Price;
            }
            else
            {
                this.price.priceType = PriceType.Gold_Price;
            }
        }
    }

    /// <summary>
    /// 是否显示商城提示框，点赞使用。
    /// </summary>
    /// <returns><c>true</c>, if show game tip was ised, <c>false</c> otherwise.</returns>
    public bool IsShowGameTip()
    {
        return !isAbleBuyDirectly();
    }

    /// <summary>
    /// beforeBuy runs before any affordability check, even when the purchase then goes to the
    /// dialog. If the item cannot be bought at once, OK passes the optionId item to
    /// SecondBuyCallBack and cancel runs failCall. The allShopInfoDic lookup throws if optionId is
    /// not a key.
    /// </summary>
    public void Afford(string directlyContent, string secondBuyContent, ShopMgr.FeedBackDelegate beforeBuy, ShopMgr.FeedBackDelegate sucCall, ShopMgr.FeedBackDelegate failCall = null)
    {
        SetPirceShowType();
        this.beforeBuy = beforeBuy;
        this.sucCall = sucCall;
        this.failCall = failCall;

        if (this.beforeBuy != null)
        {
            beforeBuy();
        }
        
        if (BuyDirectly())
            return;
        
        ShopItem cell = ShopMgr.instance.allShopInfoDic[this.optionId];
        NGUITip.i.AlertMsg(secondBuyContent, LocalLang.OK, SecondBuyCallBack, cell, LocalLang.CANCEL, (param)=>
        {
            if(this.failCall != null)
            {
                this.failCall();
            }
        }, null);
    }

    public void AffordDirectly(ShopMgr.FeedBackDelegate beforeBuy, ShopMgr.FeedBackDelegate sucCall, ShopMgr.FeedBackDelegate failCall)
    {
        this.SetPirceShowType();
        this.beforeBuy = beforeBuy;
        this.sucCall = sucCall;
        this.failCall = failCall;

        if (this.beforeBuy != null)
        {
            beforeBuy();
        }

        BuyDirectly();
    }

    /// <summary>
    /// The dialog's parameter is the optionId item, bought directly with this item's stored
    /// callbacks. Its success is handled for the option item. Unless this item's id is 100 to 103,
    /// success is then also handled for this item before sucCall runs.
    /// </summary>
    private void SecondBuyCallBack(System.Object param)
    {
        ShopItem cell = param as ShopItem;

        // 说明有特殊处理的
        if (this.IsHandlerWithSecondPay())
        {
            cell.AffordDirectly(null, () =>
            {
                ShopMgr.instance.HandlerPayFeedBack(this, sucCall);
            }, failCall);
            return;
        }
        cell.AffordDirectly(null, sucCall, failCall);
    }

    /// <summary>
    /// Returns true once a purchase starts, not when it succeeds. Money payments go through PayMgr
    /// asynchronously, while gold and diamond purchases go straight to HandlerPayFeedBack.
    /// </summary>
    private bool BuyDirectly()
    {
        if (isAbleBuyDirectly())
        {
            if (IsRmbPay())
            {
                PayMgr.i.Pay(this.id, () =>
                {
                    ShopMgr.instance.HandlerPayFeedBack(this, sucCall);
                }, () =>
                {
                    if (failCall != null)
                    {
                        failCall();
                    }
                });
            }
            else
            {
                ShopMgr.instance.HandlerPayFeedBack(this, sucCall);
            }
            return true;
        }

        return false;
    }

    private bool IsRmbPay()
    {
        SetPirceShowType();
        return price.priceType == PriceType.Rmb_Price;
    }

    /// <returns>The price name.</returns>
    public string GetPriceName()
    {
        SetPirceShowType();
        string str = string.Empty;
        if (this.price.priceType == PriceType.Diamond_Price)
        {
            str = LocalLang.SHOP_DIAMOND;
        }
        else if (this.price.priceType == PriceType.Gold_Price)
        {
            str = LocalLang.SHOP_GOLD;
        }
        else if (this.price.priceType == PriceType.Rmb_Price)
        {
            str = LocalLang.SHOP_RMB;
        }
        return str;
    }
}
