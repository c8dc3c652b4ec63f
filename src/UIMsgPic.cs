/*
 * Shows a picture that drops from fromY to toY and can pulse larger and back before sliding back.
 * Enlarge chains to Shrink, and Shrink to RollBack, through iTween completion callbacks on this
 * object. isRunning makes ShowPic ignore calls until RollBack takes its hiding branch.
 */
using UnityEngine;

public class UIMsgPic : MonoBehaviour {

	public float fromY;
	public float toY;
	public float toDuration;
	public float backDuration;
	public float enlargeDelay;
	public float shrinkDelay;
	public float enlargeScale = 1.2f;

	/// <summary>
	/// Set by DropDown; while true, ShowPic returns at once.
	/// </summary>
	bool isRunning = false;

	GameObject msgView; 
	TweenPosition tweenPoition;

	
	void Awake () {
		msgView = transform.FindChild("top/msg_pic").gameObject;
		tweenPoition = (TweenPosition)msgView.GetComponent(typeof(TweenPosition));
		// Places the picture at fromY, keeping its current x and z.
		msgView.transform.localPosition = GetFromVector3();
		SetActive(false);
	}

	public void Enlarge() {
		iTween.ScaleTo(msgView,iTween.Hash("scale",Vector3.one * enlargeScale,"time",enlargeDelay,
			"oncompletetarget",gameObject, "oncomplete","Shrink"));
	}

	void Shrink()
	{
		iTween.ScaleTo(msgView, iTween.Hash("scale", Vector3.one, "time", shrinkDelay,
			"oncompletetarget",gameObject, "oncomplete", "RollBack"));
	}

	public void ShowPic(string name) {
		if (isRunning)
			return;
		UISprite picSprite = msgView.GetComponent<UISprite>();
		picSprite.spriteName = name;
		picSprite.Snap();
		SetActive(true);
		DropDown();
	}

	public void DropDown() {
		isRunning = true;
		tweenPoition.from = GetFromVector3();
		TweenPosition.Begin(msgView,toDuration,GetToVector3());
	}
	
	public void RollBack() {
		isRunning = false;
		tweenPoition.enabled = false;
		// Taken when the last tween moved down, e.g. from 100 to -50: the picture tweens back to
		// fromY and isRunning stays true; otherwise the object is hidden.
		if (tweenPoition.to.y < tweenPoition.from.y) {
			isRunning = true;
			TweenPosition.Begin(msgView,backDuration,GetFromVector3());
		}else{
			SetActive(false);
		}
	}

	Vector3 GetFromVector3() {
		Vector3 pos = msgView.transform.localPosition;
		return new Vector3(pos.x,fromY,pos.z);
	}

	Vector3 GetToVector3() {
		Vector3 pos = msgView.transform.localPosition;
		return new Vector3(pos.x,toY,pos.z);
	}

	public void SetActive(bool active) {
		this.gameObject.SetActive(active);
	}
}
