using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows the prize of one lottery shot (a row of Data_Lottery_*) over the lottery screen; LotteryMng
/// has already given it.
/// </summary>
public class UILotteryReward : MonoBehaviour {

	public GameObject btnOk;

	public UILabel labelReward;

	void Awake () {
		UIEventListener.Get(btnOk).onClick += UIClickOkBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
	}

	public void Show(Dictionary<string, string> reward){
		labelReward.text = reward["description"];
		SetActive(true);
		SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.UI_LotteryReward);
	}

	private void UIClickOkBtn(GameObject gameobject){
		SetActive(false);
	}
}
