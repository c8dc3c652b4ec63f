// Stand-in for the camera-path plug-in's animator: moves nothing; Play raises AnimationStarted and, after
// pathTime seconds of the frame loop, AnimationFinished (once / reverse) or starts over (looping modes).
using UnityEngine;

public class CameraPathBezierAnimator : MonoBehaviour
{
	public enum modes { once, loop, reverse, reverseLoop, pingPong }

	public delegate void AnimationStartedEventHandler();
	public delegate void AnimationFinishedEventHandler();

	public event AnimationStartedEventHandler AnimationStarted;
	public event AnimationFinishedEventHandler AnimationFinished;

	public modes mode = modes.once;
	public float pathTime = 10f;

	private bool playing;
	private float elapsed;

	public bool isPlaying
	{
		get { return playing; }
	}

	public void Play()
	{
		playing = true;
		elapsed = 0f;
		if (AnimationStarted != null) AnimationStarted();
	}

	public void Stop()
	{
		playing = false;
		elapsed = 0f;
	}

	void Update()
	{
		if (!playing) return;
		elapsed += Time.deltaTime;
		if (elapsed < pathTime) return;
		if (mode == modes.once || mode == modes.reverse)
		{
			playing = false;
			if (AnimationFinished != null) AnimationFinished();
		}
		else
		{
			elapsed = 0f;
		}
	}
}
