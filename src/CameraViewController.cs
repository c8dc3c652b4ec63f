using UnityEngine;

/// <summary>
/// On "ViewRoot/CameraPath": plays its child camera paths by name ("begin1", "beginEnd2",
/// "beginEnd3", "beginEnd", "death", "feiche", ...).
/// </summary>
public class CameraViewController : MonoBehaviour
{
	/// <summary>
	/// The run's camera goes "beginEnd2" (InGameScriptCS.launchGame), then "beginEnd3", whose start
	/// begins the run-up (beginEnd3Assistor), then "beginEnd"; the first hand-over is made here.
	/// </summary>
	void Start()
	{
		GetAnimator("beginEnd2").AnimationFinished += new CameraPathBezierAnimator.AnimationFinishedEventHandler(BeginEnd2Finished);
	}

	private void BeginEnd2Finished()
	{
		playBezierAnimation("beginEnd3");
	}

	public void playBezierAnimation(string name)
	{
		GetAnimator(name).Play();
	}

	public void SetAnimatorMode(string name, CameraPathBezierAnimator.modes mode)
	{
		GetAnimator(name).mode = mode;
	}

	private CameraPathBezierAnimator GetAnimator(string name)
	{
		return transform.FindChild(name).GetComponent<CameraPathBezierAnimator>();
	}
}
