/*
 * Slides a text tip from fromY to toY with a TweenPosition and then back, through one instance
 * reachable as the static i. ShowMsg starts the outward leg unless a tip is already moving. Each
 * call to RelocateMsg ends the current leg and either starts the return leg or hides the object.
 */
using UnityEngine;

public class UIDistanceTip : MonoBehaviour {
    private bool isRunning = false;

    private GameObject msgView;
    private GameObject msgLabel;
    private TweenPosition tweenPoition;

    public float fromY; //开始Y值
    public float toY; //目标Y值
    public float toDuration; //到目标所需要的时间
    public float backDuration; //复原所需时间
    public float multDelay;

    /// <summary>
    /// Assigned in Awake, so i is null until this object wakes, and a later instance's Awake
    /// replaces it.
    /// </summary>
    private static UIDistanceTip _i;
    
    public static UIDistanceTip i
    {
        get { return _i; }
    }

    void Awake() {
        _i = this;
        msgView = transform.FindChild("top/distanceTip").gameObject;
        msgLabel = transform.FindChild("top/distanceTip/Label").gameObject;
        tweenPoition = (TweenPosition)msgView.GetComponent(typeof(TweenPosition));
        msgView.transform.localPosition = GetFromVector3();
        
        SetActive(false);
    }
    
    public void ShowMsg(string msg) {
        if (msg == null || msg == string.Empty) {
            return;
        }
        
        if (!isRunning) {
            SetActive(true);
            Run(msg);
        }
    }
    
    public void Run(string msg) {
        isRunning = true;
        tweenPoition.delay = 0;
        tweenPoition.duration = toDuration;
        // Resetting tweenFactor restarts the tween at its beginning instead of resuming where the
        // last leg stopped.
        tweenPoition.tweenFactor = 0f;
        tweenPoition.to = GetToVector3();
        tweenPoition.from = GetFromVector3();
        tweenPoition.enabled = true;
        
        UILabel label = (UILabel)msgLabel.GetComponent(typeof(UILabel));
        label.text = msg;
    }
    
    public void RelocateMsg() {
        isRunning = false;
        tweenPoition.enabled = false;
        
        // With fromY 100 and toY 0, the outward leg has to.y 0 below from.y 100, so the return leg
        // starts after multDelay. That leg has to.y 100, so the next call hides the tip. If toY is
        // above fromY, the first call hides it at once.
        if (tweenPoition.to.y < tweenPoition.from.y) {
            isRunning = true;

            tweenPoition.delay = multDelay;
                  
            tweenPoition.duration = backDuration;
            tweenPoition.tweenFactor = 0f;
            tweenPoition.to = GetFromVector3();
            tweenPoition.from = GetToVector3();
            tweenPoition.enabled = true;
        }else{
            SetActive(false);
        }
    }
    
    private Vector3 GetFromVector3() {
        Vector3 pos = msgView.transform.localPosition;
        return new Vector3(pos.x,fromY,pos.z);
    }
    
    private Vector3 GetToVector3() {
        Vector3 pos = msgView.transform.localPosition;
        return new Vector3(pos.x,toY,pos.z);
    }

    public void SetActive(bool active)
    {
        gameObject.SetActive(active);
    }
}
