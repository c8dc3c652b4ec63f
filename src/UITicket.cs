/*
 * Shows the player's ticket codes from TicketMng. An empty list switches to the "none" view;
 * otherwise up to two codes are written into grid rows and later rows are blanked. Rows are reused
 * by index and created from prefabItem only when missing.
 */
using UnityEngine;

public class UITicket : MonoBehaviour
{
    public GameObject objectDidHave;
    public GameObject objectNotHave;
    public GameObject objectGrid;
    public GameObject prefabItem;

    /// <summary>
    /// Hidden at start; SetActive(true) refreshes the content every time the panel is shown.
    /// </summary>
    void Awake()
    {
        SetActive(false);
    }

    public void SetActive(bool active)
    {
        this.gameObject.SetActive(active);
        if (active)
        {
            UpdateTicketContent();
        }
    }


    public void UpdateTicketContent()
    {
        var ticketCodes = TicketMng.Instance.TicketsHave;

        // The two views exclude each other, and with no codes the grid is left untouched.
        objectDidHave.SetActive(ticketCodes.Count > 0);
        objectNotHave.SetActive(ticketCodes.Count <= 0);

        if (ticketCodes.Count > 0)
        {
            ReloadCodeGrid();
        }
    }

    public void ReloadCodeGrid()
    {

        var ticketCodes = TicketMng.Instance.TicketsHave;

        for (int i = 0; i < ticketCodes.Count; i++)
        {
            // At most two codes are listed; with three codes, the third does not appear.
            if (i >= 2)
            {
                break;
            }
            Transform itemTrans = null;
            if (i < objectGrid.transform.childCount)
            {
                itemTrans = objectGrid.transform.GetChild(i);
            }

            if (itemTrans == null)
            {
                itemTrans = NGUITools.AddChild(objectGrid, prefabItem).transform;
            }
            GameObject title = itemTrans.FindChild("title").gameObject;
            title.SetActive(true);

            GameObject code = itemTrans.FindChild("code").gameObject;
            UILabel codeLabel = code.GetComponent<UILabel>();
            // The bracketed hex prefix is NGUI's inline colour tag for the code text.
            codeLabel.text = "[FFED33]" + ticketCodes[i];

            code.SetActive(true);

            GameObject back = itemTrans.FindChild("back").gameObject;
            UISprite backSprite = back.GetComponent<UISprite>();
            // Visible rows restore alpha 1, since the same row may have been blanked to alpha 0
            // earlier.
            backSprite.alpha = 1f;


        }
        // Pads the grid to four rows with hidden, transparent placeholders; rows already present
        // past the shown codes are reused and hidden.
        for (int i = Mathf.Min(ticketCodes.Count, 2); i < 4; i++)
        {
            Transform itemTrans = i < objectGrid.transform.childCount ? objectGrid.transform.GetChild(i) : NGUITools.AddChild(objectGrid, prefabItem).transform;
            GameObject title = itemTrans.FindChild("title").gameObject;
            title.SetActive(false);

            GameObject code = itemTrans.FindChild("code").gameObject;
            code.SetActive(false);

            GameObject back = itemTrans.FindChild("back").gameObject;
            UISprite backSprite = back.GetComponent<UISprite>();
            backSprite.alpha = 0f;
        }


        UIGrid grid = objectGrid.GetComponent<UIGrid>();
        // Flags the grid for relayout instead of repositioning it immediately.
        grid.repositionNow = true;
    }

    public void UIClickCloseBtn()
    {
        UIController.instance.ShowStartLayer();

    }

    public void UIClickGoBtn()
    {
        // Opens the lottery in menu state, as the start screen's lottery button does.
        UIController.instance.hUILottery.CurState = InGameScriptCS.GameState.GameMenu;
        UIController.instance.ShowLotteryLayer();
    }
    public void UIClickExchangeBtn(GameObject go)
    {
        Application.OpenURL("www.baidu.com");
    }
}
