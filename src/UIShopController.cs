/*
 * Drives the shop panel, which lists either the prop catalogue or the diamond catalogue from
 * ShopMgr as pooled rows. Awake caches child widgets by path and builds the row pool. SetActive or
 * the tab methods pick a GoodsType and call FreshUI, which recycles the visible rows, refills them
 * from the matching dictionary and repositions the grid. An optional closeEvent, set only through
 * the three-argument SetActive, changes where the close button leads.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 商店界面逻辑
/// </summary>
public class UIShopController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so it stays null until the shop object has awoken.
    /// </summary>
    public static UIShopController i
    {
        get
        {
            return _i;
        }
    }
    private static UIShopController _i;

    private GameObject btnClose;
    private GameObject btnSwitch;
    private UILabel labelSwitch;
    public Transform itemPrefab;
    private Transform uiGrid;
    private PrefabPool itemPool;
    private UILabel labelGold;
    private UILabel labelDiamond;

    private UIScrollView scrollView;

    /// <summary>
    /// The two values are negatives of each other, which lets UIClickBtnSwitch swap tabs by
    /// negation.
    /// </summary>
    public enum GoodsType
    {
        /// <summary>
        /// 道具商店
        /// </summary>
        goods_prop = -1,
        /// <summary>
        /// 钻石商店
        /// </summary>
        goods_rmb = 1
    };
    GoodsType type;
    public delegate void CallBack();
    /// <summary>
    /// One-shot close callback; both SetActive overloads overwrite it.
    /// </summary>
    public CallBack closeEvent;
    void Awake()
    {
        _i = this;
        btnClose = transform.FindChild("center/bg/close").gameObject;
        btnSwitch = transform.FindChild("center/btnSwitch").gameObject;
        labelSwitch = (UILabel)transform.FindChild("center/btnSwitch/Label").GetComponent(typeof(UILabel));
        uiGrid = transform.FindChild("center/scrollview/Grid");
        labelGold = (UILabel)transform.FindChild("top_right/money/Label").GetComponent(typeof(UILabel));
        labelDiamond = (UILabel)transform.FindChild("top_right/diamond/Label").GetComponent(typeof(UILabel));
        scrollView = (UIScrollView)transform.FindChild("center/scrollview").GetComponent(typeof(UIScrollView));

        UIEventListener.Get(btnSwitch).onClick += UIClickBtnSwitch;
        type = GoodsType.goods_prop;

        itemPool = new PrefabPool(itemPrefab, uiGrid, 10, 5, 20);

        // Starts hidden and stays hidden until SetActive(true, …) is called.
        transform.gameObject.SetActive(false);
    }
    public void UIClickBtnClose()
    {
        // With a callback the shop runs it and then hides itself, and that also clears closeEvent;
        // without one it only asks UIController for the selector layer.
        if (closeEvent != null)
        {
            closeEvent();
            SetActive(false, GoodsType.goods_prop);
        }
        else
        {
            UIController.instance.ShowSelectorLayer();
        }
    }

    public void UIClickBtnSwitch(GameObject gameobject)
    {
        // goods_prop (-1) becomes goods_rmb (1), and goods_rmb becomes goods_prop.
        type = (GoodsType)(-(int)type);
        FreshUI();
    }
    public void FreshUI()
    {

        FreshGoldDiamond();
        RecycleGrid();
        // The scroll bar is reset to 0 so a rebuilt list does not keep the previous tab's scroll
        // position.
        scrollView.verticalScrollBar.value = 0;
        Dictionary<string, ShopItem> dic = new Dictionary<string, ShopItem>();
        switch (type)
        {
            case GoodsType.goods_prop:
                {
                    dic = ShopMgr.instance.propShopInfoDic;
                    // The switch label names the other tab, the one a click would open.
                    labelSwitch.text = LocalLang.SHOP_DIAMOND;

                }
                break;
            case GoodsType.goods_rmb:
                {
                    dic = ShopMgr.instance.diamondShopInfoDic;
                    labelSwitch.text = LocalLang.SHOP_PROP;
                }
                break;
        }


        // One pooled row per dictionary entry, in the dictionary's enumeration order; an empty
        // dictionary leaves the grid empty.
        foreach (KeyValuePair<string, ShopItem> kv in dic)
        {
            Transform trans = itemPool.ObtainPrefabInstance(uiGrid.gameObject);
            ShopItemSc shopItem = (ShopItemSc)trans.GetComponent(typeof(ShopItemSc));
            shopItem.ItemData = kv.Value;
            shopItem.FreshUI();
        }

        UIGrid grid = (UIGrid)uiGrid.GetComponent(typeof(UIGrid));
        grid.Reposition();
    }

    /// <summary>
    /// Refreshes the rows already shown without recycling or rebuilding them; inactive children are
    /// skipped.
    /// </summary>
    public void FreshGirdItems()
    {
        for (int a = 0; a < uiGrid.childCount; a++)
        {
            Transform child = uiGrid.GetChild(a);
            if (child.gameObject.activeSelf)
            {
                ShopItemSc shopItem = child.GetComponent<ShopItemSc>();
                shopItem.FreshUI();
            }
        }
    }

    public void FreshGoldDiamond()
    {
        labelGold.text = CharacterMgr.instance.GetGoldNum().ToString();
        labelDiamond.text = CharacterMgr.instance.GetDiamondNum().ToString();
    }

    private void RecycleGrid()
    {
        List<Transform> delChildren = new List<Transform>();
        // Snapshotting the children first keeps the loop independent of whatever
        // RecyclePrefabInstance does to the hierarchy.
        foreach (Transform child in uiGrid)
        {
            delChildren.Add(child);
        }
        for (int i = 0; i < delChildren.Count; i++)
        {
            // Only active children go back to the pool; inactive ones are left as they are.
            if (delChildren[i].gameObject.activeSelf)
            {
                itemPool.RecyclePrefabInstance(delChildren[i]);
            }
        }
    }
    public void SetActive(bool active, GoodsType type)
    {
        // Clearing the callback makes a later close fall back to the selector layer.
        closeEvent = null;
        if (active)
        {
            this.gameObject.SetActive(active);
            this.type = type;
            FreshUI();
        }
        else
        {
            RecycleGrid();
            this.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Same as the two-argument overload, except that callBack becomes the close destination.
    /// </summary>
    public void SetActive(bool active, GoodsType type, CallBack callBack)
    {
        closeEvent = callBack;

        if (active)
        {
            this.gameObject.SetActive(active);
            this.type = type;
            FreshUI();
        }
        else
        {
            RecycleGrid();
            this.gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Switches tabs on a shop that is already shown; it does not activate the object.
    /// </summary>
    public void ShowDiamondTap()
    {

        type = GoodsType.goods_rmb;
        FreshUI();
    }

    public void ShowPropTap()
    {
        type = GoodsType.goods_prop;
        FreshUI();
    }
}
