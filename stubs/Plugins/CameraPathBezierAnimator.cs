// Stand-in for the camera-path plug-in's animator: moves nothing; Play raises AnimationStarted and, after
// pathTime seconds of the frame loop, AnimationFinished (the scripts play once or reverse, both end).
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
	public enum modes { once, reverse }

	public delegate void AnimationStartedEventHandler();
	public delegate void AnimationFinishedEventHandler();

	public event AnimationStartedEventHandler AnimationStarted;
	public event AnimationFinishedEventHandler AnimationFinished;

	public modes mode = modes.once;
	public float pathTime = 10f;

	private bool playing;
	private float elapsed;

	public void Play()
	{
		playing = true;
		elapsed = 0f;
		if (AnimationStarted != null) AnimationStarted();
	}

	public void Stop()
	{
		playing = false;
	}

	void Update()
	{
		if (!playing) return;
		elapsed += Time.deltaTime;
		if (elapsed < pathTime) return;
		playing = false;
		if (AnimationFinished != null) AnimationFinished();
	}
}
