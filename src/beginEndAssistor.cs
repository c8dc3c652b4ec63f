/*
 * When the camera path animation on this object finishes, it ends the intro. Outside guide mode,
 * it shows readyGo and replays its alpha tween from the start. In all cases, it then sets
 * bStartRunning and disables runForward and this component.
 */
using UnityEngine;

public class beginEndAssistor : MonoBehaviour {
    
    public GameObject readyGo;
    public RunForward runForward;
    
    CameraPathBezierAnimator hCameraPathBezierAnimator;
    // Use this for initialization
    void Start () {

        hCameraPathBezierAnimator = transform.GetComponent<CameraPathBezierAnimator>();
        hCameraPathBezierAnimator.AnimationFinished += new CameraPathBezierAnimator.AnimationFinishedEventHandler(CallBackEnd);
    }
    
    void CallBackEnd()
    {
        if(!ControllerScriptCS.instance.bGuideMode)
        {
	        readyGo.SetActive(true);
	        // Resetting the tween and setting its factor to 0 makes the fade restart from the
	        // beginning even if it has played before.
	        readyGo.GetComponent<TweenAlpha>().ResetToBeginning();
	        readyGo.GetComponent<TweenAlpha>().tweenFactor = 0;
	        readyGo.GetComponent<TweenAlpha>().PlayForward();
        }
        // Set whether or not guide mode is on.
        InGameScriptCS.instance.bStartRunning = true;

		runForward.enabled = false;
        this.enabled = false;

        runForward.enabled = false;
    }
}
