/*
 * Shows in-game image tips one at a time. Each sprite name is queued, and a TweenPosition slides
 * it from fromY to toY and, depending on direction, back again. The next queued name follows until
 * the list is empty and the object is hidden. ShowTexture starts the sequence only when none is
 * running, and each RelocateTexture call advances it by one leg.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 游戏中进入视野列表
/// </summary>
public class UITextureTip : MonoBehaviour
{

    /// <summary>
    /// Sprite names that callers can pass to ShowTexture.
    /// </summary>
    public const string SpriteName_Diaobaole = "ui_char_getaward";
    public const string SpriteName_Sprint = "ui_char_speedup";
    public float fromY;
    public float toY;

    /// <summary>
    /// 消息到屏幕上所需要的时间
    /// </summary>
    public float toDuration;

    /// <summary>
    /// 上升时间
    /// </summary>
    public float backDuration;

    /// <summary>
    /// 两个消息出现的间隔时间
    /// </summary>
    public float multDelay;

    private bool isRunning = false;
    private GameObject msgView;
    private UISprite uiTexture;
    private List<string> msgList = new List<string>();

    private TweenPosition tweenPoition;
    private static UITextureTip _i;
    public static UITextureTip i
    {
        get { return _i; }
    }

    void Awake()
    {
        _i = this;
        msgView = transform.FindChild("top/textureTip").gameObject;
        tweenPoition = (TweenPosition)msgView.GetComponent(typeof(TweenPosition));

        uiTexture = msgView.transform.FindChild("texture").GetComponent<UISprite>();

        // Starts parked at fromY, keeping its own x and z.
        msgView.transform.localPosition = GetFromVector3();
        SetActive(false);
    }
    /// <summary>
    /// 获取动画开始的坐标
    /// </summary>
    /// <returns></returns>
    private Vector3 GetFromVector3()
    {
        Vector3 pos = msgView.transform.localPosition;
        return new Vector3(pos.x, fromY, pos.z);
    }
    /// <summary>
    /// 获取动画结束的坐标
    /// </summary>
    /// <returns></returns>
    private Vector3 GetToVector3()
    {
        Vector3 pos = msgView.transform.localPosition;
        return new Vector3(pos.x, toY, pos.z);
    }
    /// <summary>
    /// 显示提示图片
    /// </summary>
    /// <param name="spriteName"></param>
    public void ShowTexture(string spriteName)
    {
        // Null or empty names are dropped without being queued.
        if (string.IsNullOrEmpty(spriteName))
        {
            return;
        }
        msgList.Add(spriteName);
        // While a tip is already playing, the new name just waits in msgList.
        if (!isRunning)
        {
            SetActive(true);
            Run(msgList[0]);
            msgList.RemoveAt(0);
        }
    }


    /// <summary>
    /// Every leg reuses the one tween, resetting its factor to 0 and rebuilding from and to around
    /// the view's current x and z.
    /// </summary>
    public void Run(string spriteName)
    {
        isRunning = true;
        tweenPoition.delay = 0f;
        tweenPoition.duration = toDuration;
        tweenPoition.tweenFactor = 0;
        tweenPoition.to = GetToVector3();
        tweenPoition.from = GetFromVector3();
        tweenPoition.enabled = true;
        uiTexture.spriteName = spriteName;
        uiTexture.Snap();

    }

    public void RelocateTexture()
    {
        isRunning = false;
        tweenPoition.enabled = false;
        // The leg's direction decides the next step. With fromY 300 and toY 200, the first leg
        // runs 300→200, so to.y < from.y and a return leg 200→300 starts after multDelay. At the
        // end of that leg to.y is larger, so the next queued name, if any, is shown. If toY is not
        // below fromY, no return leg is played.
        if (tweenPoition.to.y < tweenPoition.from.y)
        {
            isRunning = true;
            tweenPoition.delay = multDelay;
            tweenPoition.duration = backDuration;
            tweenPoition.tweenFactor = 0;
            tweenPoition.to = GetFromVector3();
            tweenPoition.from = GetToVector3();
            tweenPoition.enabled = true;
        }
        else
        {
            if (msgList.Count > 0)
            {
                Run(msgList[0]);
                msgList.RemoveAt(0);
            }
            else
            {
                // The object hides with isRunning false, so the next ShowTexture starts a new
                // sequence.
                SetActive(false);
            }
        }
    }

    public void SetActive(bool active)
    {
        this.gameObject.SetActive(active);
    }
}
