using UnityEngine;

/// <summary>
/// The 3-2-1 countdown over the paused run: the pause panel's resume button shows it, and when it
/// runs out the run resumes. The back key hides it and pauses again (InGameScriptCS.DispatchKeyBack).
/// </summary>
public class UIReadyGo : MonoBehaviour {

	public static UIReadyGo i;

	public UILabel labelCount;
	const int COUNT_FROM = 3;

	private float timeLeft;

	void Awake () {
		i = this;
		gameObject.SetActive(false);
	}

	public void Show(){
		timeLeft = COUNT_FROM;
		labelCount.text = COUNT_FROM.ToString();
		gameObject.SetActive(true);
		SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.UI_Pause321);
	}

	void Update () {
		timeLeft -= Time.deltaTime;
		if(timeLeft > 0){
			labelCount.text = Mathf.CeilToInt(timeLeft).ToString();
			return;
		}
		gameObject.SetActive(false);
		InGameScriptCS.instance.StartResumeGame();
	}
}
