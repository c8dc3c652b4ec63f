/*
 * Hides the object and its children at Start, then reactivates them after delayTime seconds.
 */
using UnityEngine;

public class EffectUIDelay : MonoBehaviour
{
	public float delayTime = 1.0f;

	void Start ()
	{
		gameObject.SetActiveRecursively(false);
		Invoke("DelayFunc",delayTime);
	}
	
	private void DelayFunc()
	{
		gameObject.SetActiveRecursively(true);
	}
}
