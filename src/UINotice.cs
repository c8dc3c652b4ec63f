using UnityEngine;

/// <summary>
/// The server notice over the start screen: shows NoticeMng's text once per session (NoticeShowed).
/// A non-zero NoticeSkip lets the player skip it with the corner close button; OK always closes it.
/// </summary>
public class UINotice : MonoBehaviour {

	public GameObject btnOk;
	public GameObject btnClose;

	public UILabel labelNotice;

	void Awake () {
		UIEventListener.Get(btnOk).onClick += UIClickCloseBtn;
		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			labelNotice.text = NoticeMng.Instance.NoticeText;
			btnClose.SetActive(NoticeMng.Instance.NoticeSkip != 0);
			NoticeMng.Instance.NoticeShowed = true;
		}
	}

	private void UIClickCloseBtn(GameObject gameobject){
		UIController.instance.ShowStartLayer();
	}
}
