/*
 * Panel that sells the shop item keyed "99". Show activates it and stores a public callback.
 * Closing hands that callback to the tip panel through UIController before hiding and clearing it.
 * A successful purchase stores firsttimebuy as 1 in PlayerPrefs, hides the panel and runs the
 * callback once. A failed purchase only shows a toast and leaves the panel open.
 */
using UnityEngine;

public class UIPropsGiftBag2 : MonoBehaviour {

    public GameObject close;

    public GameObject get;

    public UISprite introduce;

    public delegate void CallBack();

    /// <summary>
    /// Set by Show and cleared on close or after a successful purchase.
    /// </summary>
    public CallBack closeEvent;


    void Awake()
    {
        SetActive(false);
    }

    // Use this for initialization
    void Start () 
    {
        UIEventListener.Get(close).onClick += new UIEventListener.VoidDelegate(UICloseEvent);
        UIEventListener.Get(get).onClick += new UIEventListener.VoidDelegate(UIGetEvent);
	}
	
    

    public void UICloseEvent(GameObject button)
    {
        // Must come before closeEvent is cleared below, or the tip would receive null and fall
        // back to the selector layer on cancel.
        UIController.instance.hUIPropsGiftBag2Tip.Show(closeEvent);
        SetActive(false);
        closeEvent = null;
       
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
                            // Save writes the flag to storage right away rather than waiting for
                            // application exit.
                            PlayerPrefs.Save();
                            SetActive(false);
                            if (closeEvent != null)
                            {
                                closeEvent();
                                // Cleared so the callback runs at most once per Show.
                                closeEvent = null;
                            }
                         },
                         delegate ()
                         {
                            Toast.makeText("购买失败",Toast.LENGTH_SHORT).show();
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
