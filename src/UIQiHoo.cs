using UnityEngine;

/// <summary>
/// The game-centre gift panel. GiftScript reports its state through UpdateGiftText; the gift button
/// downloads the game centre when it is to be installed, or opens its gift page when a gift is shown.
/// </summary>
public class UIQiHoo : MonoBehaviour {

	public GameObject btnGift;
	public GameObject btnClose;

	public UILabel labelGift;

	void Awake () {
		UIEventListener.Get(btnGift).onClick += UIClickGiftBtn;
		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
	}

	public void UpdateGiftText(GiftScript.EGetGiftType type){
		switch(type){
		case GiftScript.EGetGiftType.eShow:
			labelGift.text = "礼包已就绪，马上领取！";
			break;
		case GiftScript.EGetGiftType.eInstall:
			labelGift.text = "下载游戏中心，领取礼包！";
			break;
		case GiftScript.EGetGiftType.eWait:
			labelGift.text = "正在领取，请稍候～";
			break;
		default:
			labelGift.text = string.Empty;
			break;
		}
	}

	private void UIClickGiftBtn(GameObject gameobject){
		if(GiftScript.instance.eGetGiftType == GiftScript.EGetGiftType.eInstall){
			GiftScript.instance.CallJavaDownLoadQiHoo();
		}else if(GiftScript.instance.eGetGiftType == GiftScript.EGetGiftType.eShow){
			GiftScript.instance.CallJavaOpenGiftUI();
		}
	}

	private void UIClickCloseBtn(GameObject gameobject){
		UIController.instance.ShowStartLayer();
	}
}
