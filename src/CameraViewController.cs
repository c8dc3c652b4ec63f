using UnityEngine;

/// <summary>
/// On "ViewRoot/CameraPath": plays its child camera paths by name ("begin1", "beginEnd2",
/// "beginEnd3", "beginEnd", "death", "feiche", ...). One camera follows one path, so starting a
/// path stops the one played before.
/// </summary>
public class CameraViewController : MonoBehaviour
{
	private CameraPathBezierAnimator hCurrentAnimator;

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
		CameraPathBezierAnimator animator = GetAnimator(name);
		if (hCurrentAnimator != null && hCurrentAnimator != animator)
		{
			hCurrentAnimator.Stop();
		}
		hCurrentAnimator = animator;
		animator.Play();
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
