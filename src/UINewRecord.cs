using UnityEngine;

/// <summary>
/// New-record screen after a run. Closing it goes on with UIDeathController.CloseUI's order after
/// the record: free lottery, then UIMission.ShowAfterRun.
/// </summary>
public class UINewRecord : MonoBehaviour {

	public GameObject btnClose;

	public UILabel labelScore;

	void Awake () {
		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			// RecordScore has just saved the run's total as the best.
			labelScore.text = BI.instance.getLocal(BI.Event.MaxScore).ToString();
			SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.UI_NewRecord);
		}
	}

	private void UIClickCloseBtn(GameObject gameobject){
		SetActive(false);
		if(CharacterMgr.instance.IsAbleFreeFire){
			UIController.instance.hUILottery.CurState = InGameScriptCS.GameState.GameOver;
			UIController.instance.ShowLotteryLayer();
		}else{
			UIController.instance.hUIMission.ShowAfterRun();
		}
	}
}
