/*
 * Singleton NGUI popup that queues alert and confirm messages and shows them one at a time. Every
 * AlertMsg overload ends in the eight-argument one, which picks the confirm type when a cancel
 * label is given; AlertMsgType wraps the arguments in a MsgProp, appends it to msgPropList and
 * calls ShowUI. ShowUI takes the head of the queue only while the popup is hidden and fills the
 * widgets through the Alert_Msg overload for that type. A button click hides the popup, runs the
 * current entry's ok or cancel callback, then calls ShowUI to present the next entry. While
 * enabled, the UI camera routes events only to the NGUI_TIP layer.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class NGUITip : MonoBehaviour
{
    //弹框类型：警告
    public const int TYPE_ALERT  = 1;
    //弹框类型：确认框
    public const int TYPE_CONFIRM = 2;

    /// <summary>
    /// Set in Awake so callers reach the popup through i; if several NGUITip objects wake, the last
    /// one is kept.
    /// </summary>
    private static NGUITip _i;

    private GameObject btnLeft;
    private UILabel    labelBtnLeft;
    private GameObject btnMiddle;
    private UILabel    labelBtnMiddle;
    private GameObject btnRight;
    private UILabel    labelBtnRight;
    private UILabel    labelTitle;
    private UILabel    labelContent;
    private GameObject btnClose;
    /// <summary>
    /// Pending messages in arrival order; AlertMsgType appends and ShowUI takes from index 0.
    /// </summary>
    private List<MsgProp> msgPropList;
    public UICamera uiCamera;


    /// <summary>
    /// Entry currently on screen, whose callbacks the click handlers read; it stays set after the
    /// popup hides until the next entry is taken.
    /// </summary>
    private MsgProp nowProp;

    #region public properties
    public static NGUITip i
    {
        get { return _i; }
    }

    #endregion

    void Awake()
    {
        _i = this;

        msgPropList = new List<MsgProp>();
        // Each child path under center/ must exist in the prefab, since FindChild returns null for
        // a missing one and reading .gameObject from it throws.
        btnLeft = transform.FindChild("center/btnLeft").gameObject;
        labelBtnLeft = (UILabel)btnLeft.transform.FindChild("Label").GetComponent(typeof(UILabel));

        btnMiddle = transform.FindChild("center/btnMiddle").gameObject;
        labelBtnMiddle = (UILabel)btnMiddle.transform.FindChild("Label").GetComponent(typeof(UILabel));

        btnRight = transform.FindChild("center/btnRight").gameObject;
        labelBtnRight = (UILabel)btnRight.transform.FindChild("Label").GetComponent(typeof(UILabel));

        labelTitle = (UILabel)transform.FindChild("center/title").GetComponent(typeof(UILabel));

        labelContent = (UILabel)transform.FindChild("center/content").GetComponent(typeof(UILabel));

        btnClose = transform.FindChild("center/close").gameObject;

        // The middle button, the single ok of an alert, shares the left handler, and the close
        // button shares the right one, so ok and cancel each have two buttons on the same
        // callback.
        UIEventListener.Get(btnLeft).onClick += ClickLeftBtn;
        UIEventListener.Get(btnMiddle).onClick += ClickLeftBtn;
        UIEventListener.Get(btnRight).onClick += ClickRightBtn;
        UIEventListener.Get(btnClose).onClick += ClickRightBtn;

        // Starts hidden so IsAct is false and the first ShowUI can display a message.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// True while a message is on screen; ShowUI checks it so a visible message is not replaced.
    /// </summary>
    public bool IsAct
    {
        get { return gameObject.activeSelf; }
    } 

    #region 3-case1-3-case1

    ///   
    /// alert框 
    /// 
    /// 标题 
    /// 内容 
    /// ok按钮 
    /// ok展示后回调 
    /// ok回调参数根据实际需求 
    /// cancel按钮 
    /// cancel展示后回调 
    /// cancel回调参数根据实际需求 
    public void AlertMsg(String title, String content, String strOk, BtnClickCall okCall,object okparam,
        String strCancel, BtnClickCall cancelCall,object cancelparam)
    {
        // Confirm unless strCancel is empty; e.g. AlertMsg(content, "OK", cb) passes through the
        // five-argument overload with strCancel null and arrives here as an alert.
        int type = TYPE_CONFIRM;
        if (CommonUtils.IsEmpty(strCancel))
        {
            type = TYPE_ALERT;
        }
        AlertMsgType(type, title, content, strOk, okCall, okparam, strCancel, cancelCall, cancelparam);
    }

    private void AlertMsgType(int type, String title, String content, String strOk, BtnClickCall okCall, object okparam,
        String strCancel, BtnClickCall cancelCall, object cancelparam)
    {
        // Content is stored without contentparam, so the Content getter returns this string
        // unchanged.
        MsgProp prop = new MsgProp();
        prop.Type  = type;
        prop.Title        = title;
        prop.Content      = content;
        prop.strOk        = strOk;
        prop.okCall       = okCall;
        prop.okparam      = okparam;
        prop.strCancel    = strCancel;
        prop.cancelCall   = cancelCall;
        prop.cancelParam  = cancelparam;
        msgPropList.Add(prop);
        // Shows the new message at once when the popup is idle; otherwise it waits in the queue
        // until a click hides the current one.
        ShowUI();
    }

    #endregion
    #region  3-case2
    public void AlertMsg(string title,string content, 
        String strOk,BtnClickCall okCall,object okparam,
        String strCancel)
    {
        // Cancel callback and parameter are null, so cancelling or closing only advances the
        // queue.
        AlertMsg(title, content, strOk, okCall, okparam, strCancel,null, null);
    }
    #endregion
    #region  3-case5


    public void AlertMsg(String content, 
        String strOk, BtnClickCall okCall, object okparam,
        String strCancel, BtnClickCall cancelCall, object cancelParam)
    {
        AlertMsg(null, content, strOk, okCall, okparam, strCancel, cancelCall, cancelParam);
    }

    #endregion
    #region  3-case6



    public void AlertMsg(String content, 
        String strOk, BtnClickCall okCall, object okparam,
        String strCancel)
    {
        AlertMsg(null, content, strOk, okCall, okparam, strCancel);
    }


    #endregion
    #region  3-case7
    public void AlertMsg(string title, string content,
        String strOk, BtnClickCall okCall, object okparam,
        BtnClickCall closeCall, object closeParam)
    {
        // A null cancel label makes this an alert; closeCall is stored as cancelCall and runs when
        // the close button is clicked.
        AlertMsg(title, content, strOk, okCall, okparam, null, closeCall, closeParam);
    }
    #endregion
    #region  3-case8
    public void AlertMsg(String content,
        String strOk, BtnClickCall okCall, object okparam,
       BtnClickCall closeCall, object closeParam)
    {
        AlertMsg(null, content, strOk, okCall, okparam, closeCall, closeParam);
    }
    #endregion
    #region  3-case9
    /// <summary>
    /// Alert with only an ok label and callback; it resolves to the five-argument overload with no
    /// parameter and no cancel label.
    /// </summary>
    public void AlertMsg(String content, String strOk, BtnClickCall okCall = null)
    {
        AlertMsg(content, strOk, okCall, null, null);
    }
    #endregion

    public void ShowUI()
    {
        // With nothing queued, or a message already visible, the queue is left as is; the click
        // handlers call back here after hiding the popup.
        if (msgPropList.Count == 0)
            return ;
        
        if (IsAct)
            return ;
        // The head is removed before display, so the list holds only messages not yet shown.
        nowProp = msgPropList[0];
        msgPropList.RemoveAt(0);
       switch(nowProp.Type)
        { 
            case NGUITip.TYPE_ALERT:
            Alert_Msg(nowProp.Title,nowProp.Content, nowProp.strOk);
            break;
            case NGUITip.TYPE_CONFIRM:
            Alert_Msg(nowProp.Title,nowProp.Content, nowProp.strOk, nowProp.strCancel);
            break;
        }
    }



    /// <summary>
    /// 弹出仅有左边一个按钮的ALERT消息box
    /// </summary>
    /// 标题 
    /// 消息内容 
    /// ok按钮 
    private void Alert_Msg(String title,String content, String strOk) {
        // Alert layout uses the middle ok button plus the close button and hides left and right;
        // empty content is replaced with a notice so the popup still shows.
        if (CommonUtils.IsEmpty(content))
        {
            content = "content cannot be empty!";
        }

        if (CommonUtils.IsEmpty(title))
        {
            // An empty title hides the title label rather than showing a blank one.
            labelTitle.gameObject.SetActive(false);

        }
        else
        {
            labelTitle.gameObject.SetActive(true);
            labelTitle.text    = title;
        }
        labelContent.text  = content;
        gameObject.SetActive(true);
        //显示OK按钮
        btnMiddle.SetActive(true);
        labelBtnMiddle.gameObject.SetActive(true);
        if (!CommonUtils.IsEmpty(strOk))
        {
            labelBtnMiddle.text = strOk;
        }
        else
        {
            // An empty ok label falls back to the localized OK text from LangMgr.
            labelBtnMiddle.text = LangMgr.instance.GetMsgContent("OK");
        }
        btnClose.SetActive(true);
        btnLeft.SetActive(false);
        labelBtnLeft.gameObject.SetActive(false);
        btnRight.SetActive(false);
        labelBtnRight.gameObject.SetActive(false);

    }


    /// <summary>
    /// Confirm layout uses left ok and right cancel with localized defaults and hides the middle
    /// and close buttons. Empty content returns before the popup is activated, and the title label
    /// is shown even for an empty title.
    /// </summary>
    private void Alert_Msg(String title, String content,String strOk, String strCancel) {
        if (CommonUtils.IsEmpty(content))
        {
            return;
        }
        if (!CommonUtils.IsEmpty(strOk))
        {
            labelBtnLeft.text = strOk;
        }
        else
        {
            labelBtnLeft.text = LangMgr.instance.GetMsgContent("OK");
        }
        if (!CommonUtils.IsEmpty(strCancel))
        {
            labelBtnRight.text = strCancel;
        }
        else
        {
            labelBtnRight.text = LangMgr.instance.GetMsgContent("Cancel");
        }
        labelTitle.gameObject.SetActive(true);
        labelTitle.text = title;


        labelContent.text = content;

        gameObject.SetActive(true);
        //OK按钮消失

        btnMiddle.SetActive(false);
        labelBtnMiddle.gameObject.SetActive(false);

        btnLeft.SetActive(true);
        labelBtnLeft.gameObject.SetActive(true);
        btnRight.SetActive(true);
        labelBtnRight.gameObject.SetActive(true);
        btnClose.SetActive(false);
    }

    public void ClickLeftBtn(GameObject gameobject)
    {
        Debuger.Log("[NGUITIP].ClickLeftBtn");
        // Hiding first makes IsAct false so the ShowUI below can take the next message. If the
        // callback queues a message, it lands behind those already waiting, and the later ShowUI
        // then finds the popup active and does nothing.
        gameObject.SetActive(false);
        if (nowProp == null || nowProp.okCall == null)
        {
            ShowUI();
        }
        else
        {
            nowProp.okCall(nowProp.okparam);
            
            ShowUI();
        }

    }
    /// <summary>
    /// Handles the right and close buttons with the cancel callback, in the same hide, call, ShowUI
    /// order as ClickLeftBtn.
    /// </summary>
    public void ClickRightBtn(GameObject gameobject)
    {
        Debuger.Log("[NGUITIP].ClickRightBtn");
        gameObject.SetActive(false);
        if (nowProp == null || nowProp.cancelCall == null)
        {
            ShowUI();
        }
        else
        {
            nowProp.cancelCall(nowProp.cancelParam);
            ShowUI();
        }
    }

    #region change receive tip event
    private void OnEnable()
    {
        // While the popup is enabled the UI camera sends events only to the NGUI_TIP layer, so
        // clicks on the rest of the UI are not received; OnDisable switches back to the NGUI
        // layer.
        uiCamera.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI_TIP");
    }
    private void OnDisable()
    {
        uiCamera.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI");
    }
    #endregion
}
