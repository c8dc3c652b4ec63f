using UnityEngine;

/// <summary>
/// Pause screen: lists the current level's missions; resume goes through the ready-go countdown.
/// </summary>
public class UIPauseController : MonoBehaviour {

	public GameObject btnResume;

	public UILabel labelMission;

	void Awake () {
		UIEventListener.Get(btnResume).onClick += UIClickResumeBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			UpdatePauseContent();
		}
	}

	public void UpdatePauseContent(){
		string text = string.Empty;
		foreach(Mission item in MissionMng.Instance.GetCurrentMissionList()){
			text += item.ExpDesc + (item.Finish ? "  [00FF00]已完成[-]" : string.Empty) + "\n";
		}
		labelMission.text = text;
	}

	private void UIClickResumeBtn(GameObject gameobject){
		SetActive(false);
		UIReadyGo.i.Show();
	}
}
