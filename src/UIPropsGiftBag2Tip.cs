/*
 * Tip panel opened when the gift bag 2 panel is closed, holding the callback passed from there.
 * Cancel runs and clears that callback and hides the tip. With no callback, cancel switches
 * UIController to the selector layer. Get buys the same "99" item, sets firsttimebuy in
 * PlayerPrefs and then runs the cancel path. A failed purchase only shows a toast.
 */
using UnityEngine;

public class UIPropsGiftBag2Tip : MonoBehaviour {

    public GameObject cancle;

    public GameObject get;

    private UIPropsGiftBag2.CallBack closeEvent;


    void Awake()
    {
        SetActive(false);
    }

    // Use this for initialization
    void Start () 
    {
        UIEventListener.Get(cancle).onClick += new UIEventListener.VoidDelegate(UICancleEvent);
        UIEventListener.Get(get).onClick += new UIEventListener.VoidDelegate(UIGetEvent);

	}
	
    

    public void UICancleEvent(GameObject button)
    {
        if (closeEvent != null)
        {
            closeEvent();
            closeEvent = null;
            // Hides through UIController's hUIPropsGiftBag2Tip reference and then through this
            // component's own SetActive.
            UIController.instance.hUIPropsGiftBag2Tip.SetActive(false);
            SetActive(false);
        }
        else
        {
            UIController.instance.ShowSelectorLayer();
        }
       
    }


    public void UIGetEvent(GameObject button)
    {
        ShopItem shopItem = ShopMgr.instance.allShopInfoDic["99"];
        shopItem.Afford( string.Empty, 
                         string.Empty, 
                         null,
                         delegate ()
                         {
                             Toast.makeText("购买成功",Toast.LENGTH_SHORT).show();
                             PlayerPrefs.SetInt("firsttimebuy", 1);
                             PlayerPrefs.Save();
                             // The button argument is unused by the cancel handler, so null is
                             // passed.
                             UICancleEvent(null);
                         },
                         delegate ()
                         {
                             // On failure the tip stays open and the callback is kept for a later
                             // cancel.
                             Toast.makeText("购买失败",Toast.LENGTH_SHORT).show();
                         });
    }

    public void Show(UIPropsGiftBag2.CallBack cb)
    {
        SetActive(true);
        closeEvent = cb;
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }

}
