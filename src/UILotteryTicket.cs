using UnityEngine;

/// <summary>
/// Shows the new ticket codes (TicketMng.TicketsShow) over the lottery screen; OK keeps them among
/// the codes held and empties the list of codes to show.
/// </summary>
public class UILotteryTicket : MonoBehaviour {

	public GameObject btnOk;

	public UILabel labelCodes;

	void Awake () {
		UIEventListener.Get(btnOk).onClick += UIClickOkBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			labelCodes.text = "[FFED33]" + string.Join("\n", TicketMng.Instance.TicketsShow.ToArray());
		}
	}

	private void UIClickOkBtn(GameObject gameobject){
		// The first save moves the shown codes into TicketsHave, the second stores the emptied list.
		TicketMng.Instance.SaveTickets();
		TicketMng.Instance.TicketsShow.Clear();
		TicketMng.Instance.SaveTickets();
		SetActive(false);
	}
}
