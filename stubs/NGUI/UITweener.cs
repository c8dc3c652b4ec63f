// Stand-in for NGUI's UITweener: once played, it moves its value from 'from' to 'to' (linear) over 'duration'
// seconds of the frame loop, after 'delay'; a Once tween then stops and calls its finish callbacks, a PingPong
// tween turns back.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, PingPong }

	public Style style = Style.Once;
	public float duration = 1f;
	public float delay = 0f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float mFactor;
	private float mDirection = 1f;
	private float mDelayLeft;
	private bool mStarted;

	public float tweenFactor
	{
		get { return mFactor; }
		set { mFactor = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}

	void Update()
	{
		float dt = Time.deltaTime;
		if (!mStarted)
		{
			mStarted = true;
			mDelayLeft = delay;
		}
		if (mDelayLeft > 0f)
		{
			mDelayLeft -= dt;
			return;
		}
		mFactor += (duration > 0f ? dt / duration : 1f) * mDirection;
		if (style == Style.PingPong)
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -1f; }
			else if (mFactor < 0f) { mFactor = -mFactor; mDirection = 1f; }
		}
		else if (mFactor >= 1f || mFactor <= 0f)
		{
			tweenFactor = mFactor;
			OnUpdate(mFactor);
			enabled = false;
			foreach (EventDelegate d in new List<EventDelegate>(onFinished)) d.Execute();
			return;
		}
		OnUpdate(mFactor);
	}

	protected abstract void OnUpdate(float factor);

	public void Play(bool forward)
	{
		mDirection = forward ? 1f : -1f;
		enabled = true;
	}

	public void PlayForward()
	{
		Play(true);
	}

	public void PlayReverse()
	{
		Play(false);
	}

	public void ResetToBeginning()
	{
		mStarted = false;
		mFactor = (mDirection < 0f) ? 1f : 0f;
		OnUpdate(mFactor);
	}

	public void AddOnFinished(EventDelegate.Callback del)
	{
		EventDelegate.Add(onFinished, del);
	}

	// Adds (or reuses) the tween on go and starts it forward from its start, as Once.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		UITweener tw = comp;
		tw.mStarted = false;
		tw.mFactor = 0f;
		tw.mDirection = 1f;
		tw.duration = duration;
		tw.style = Style.Once;
		tw.enabled = true;
		return comp;
	}
}
