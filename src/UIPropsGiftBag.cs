/*
 * Popup panel that sells the gift bag shop item. It starts hidden, wires its close and gift
 * buttons in Start, and is opened through Show with an optional callback. A purchase runs the
 * close handler whether it succeeds or fails. That handler either invokes and clears the stored
 * callback and hides the panel, or, with no callback, asks UIController for the start layer.
 */
using UnityEngine;

public class UIPropsGiftBag : MonoBehaviour {

    public GameObject close;

    public GameObject gift;

    public delegate void CallBack();

    private CallBack closeEvent;


    void Awake()
    {
        // Hidden from Awake so the panel only appears once Show is called.
        SetActive(false);
    }

    // Use this for initialization
    void Start () 
    {
        UIEventListener.Get(close).onClick += new UIEventListener.VoidDelegate(UICloseEvent);
        UIEventListener.Get(gift).onClick += new UIEventListener.VoidDelegate(UIGiftEvent);
	}
	
    

    public void UICloseEvent(GameObject button)
    {
        // Without a stored callback, the start layer is shown and this panel's own SetActive is
        // not called on that path.
        if (closeEvent != null)
        {
            closeEvent();
            // Cleared after running so a later close cannot fire the same callback twice.
            closeEvent = null;
            SetActive(false);
        }
        else
        {
            UIController.instance.ShowStartLayer();
        }
       
    }


    public void UIGiftEvent(GameObject button)
    {
        // The dictionary indexer has no fallback here, so the gift ID must already be present in
        // the shop data.
        ShopItem shopItem = ShopMgr.instance.allShopInfoDic[LocalLang.SHOP_PROP_GIFT_ID];
        shopItem.Afford( string.Empty, 
                         string.Empty, 
                         null,
                         delegate ()
                         {
                             Toast.makeText("购买成功",Toast.LENGTH_SHORT).show();
                             UICloseEvent(null);
                             
                         },
                         delegate ()
                         {
                             Toast.makeText("购买失败",Toast.LENGTH_SHORT).show();
                             UICloseEvent(null);
                         });
    }

    public void Show(CallBack cb)
    {
        SetActive(true);
        closeEvent = cb;
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

}
