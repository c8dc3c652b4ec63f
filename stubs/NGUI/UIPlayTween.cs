// Stand-in for NGUI's UIPlayTween: plays the tweens of its own object.
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
	public void Play(bool forward)
	{
		foreach (UITweener tw in gameObject.GetComponents<UITweener>()) tw.Play(forward);
	}
}
