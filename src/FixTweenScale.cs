using UnityEngine;

/// <summary>
/// On each workshop vehicle model: ScaleToBig plays the model's TweenScale forward (from -> to) and
/// then back, a pulse when a dice particle lands.
/// </summary>
public class FixTweenScale : MonoBehaviour {

	private TweenScale tweenScale;
	private bool growing = false;

	void Awake () {
		tweenScale = GetComponent<TweenScale>();
		tweenScale.style = UITweener.Style.Once;
		tweenScale.AddOnFinished(OnTweenFinished);
	}

	public void ScaleToBig(){
		growing = true;
		// Direction first, so that ResetToBeginning starts from 'from' even after a reverse.
		tweenScale.PlayForward();
		tweenScale.ResetToBeginning();
	}

	private void OnTweenFinished(){
		// Once grown, it shrinks back; the reverse finishing ends the pulse.
		if(growing){
			growing = false;
			tweenScale.PlayReverse();
		}
	}
}
