/*
 * Hooks into the CameraPathBezierAnimator on the same object. When the path animation starts, it
 * enables and initializes runForward, plays the Talk_Bad sound and calls StartPoint on
 * InGameScriptCS. When the animation finishes, it clears bSeprated on the camera controller, stops
 * the "beginEnd" path's animator and starts that path through CameraViewController, so this camera
 * path hands over to the beginEnd one.
 */
using UnityEngine;

public class beginEnd3Assistor : MonoBehaviour {
	
    public RunForward runForward;
    
    CameraPathBezierAnimator hCameraPathBezierAnimator;

    bool bStartSimulation = false;

    public CameraControllerCS hCameraControllerCS;
    // Use this for initialization
    void Start () {
    
        // The handlers are attached in Start, so the animator must sit on this same GameObject.
        hCameraPathBezierAnimator = transform.GetComponent<CameraPathBezierAnimator>();
        hCameraPathBezierAnimator.AnimationStarted += new CameraPathBezierAnimator.AnimationStartedEventHandler(CallBackStart);
        hCameraPathBezierAnimator.AnimationFinished += new CameraPathBezierAnimator.AnimationFinishedEventHandler(CallBackEnd);
    }
    
    void CallBackStart()
    {
		// The component is enabled before Init runs.
		runForward.enabled = true;
		runForward.Init();

        SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Talk_Bad);
        InGameScriptCS.instance.StartPoint();
    }
    
    void CallBackEnd()
    {
        hCameraControllerCS.bSeprated = false;

        GameObject.Find("ViewRoot/CameraPath/beginEnd").GetComponent<CameraPathBezierAnimator>().Stop();
        GameObject.Find("ViewRoot/CameraPath").GetComponent<CameraViewController>().playBezierAnimation("beginEnd");
    }
}
