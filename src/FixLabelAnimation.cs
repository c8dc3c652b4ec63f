using UnityEngine;

/// <summary>
/// On the workshop's "+N exp" label: BeginAnimation floats the label up by RISE over DURATION
/// seconds while it fades out, then hides it and puts it back where it started.
/// </summary>
public class FixLabelAnimation : MonoBehaviour {

	const float DURATION = 1f;
	const float RISE = 60f;

	private UILabel label;
	private Vector3 startPos;
	private float elapsed;
	private bool isPlaying = false;

	void Awake () {
		label = GetComponent<UILabel>();
		startPos = transform.localPosition;
	}

	public void BeginAnimation(){
		elapsed = 0;
		isPlaying = true;
		transform.localPosition = startPos;
		label.alpha = 1f;
	}

	void Update () {
		if(!isPlaying){
			return;
		}
		elapsed += Time.deltaTime;
		float t = Mathf.Clamp01(elapsed / DURATION);
		transform.localPosition = startPos + new Vector3(0, RISE * t, 0);
		label.alpha = 1f - t;
		if(t >= 1f){
			isPlaying = false;
			transform.localPosition = startPos;
			gameObject.SetActive(false);
		}
	}
}
