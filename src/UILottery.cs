using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The shooting-range lottery. A shot spends a free draw when there is one, otherwise it buys shop
/// item SHOP_RANGE_ID; the prize row is shown by UILotteryReward. While oranges can still be
/// collected (yuanquan 1 locked, fewer than MAX_ORANGE_COUNT, as OrangeMng.CanCreateOrange), the
/// orange wheel is used. Closing returns to CurState: the start screen, or after a run the rest
/// of UIDeathController.CloseUI's order (UIMission.ShowAfterRun).
/// </summary>
public class UILottery : MonoBehaviour {

	public GameObject btnFire;
	public GameObject btnClose;

	public UILabel labelFreeCount;
	public UILabel labelPrice;

	[HideInInspector]
	public InGameScriptCS.GameState CurState = InGameScriptCS.GameState.GameMenu;

	void Awake () {
		UIEventListener.Get(btnFire).onClick += UIClickFireBtn;
		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;

		SetActive(false);
	}

	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			// The FreeFireOnce perk brings one free shot to the range after each run.
			if(CurState == InGameScriptCS.GameState.GameOver && CharacterMgr.instance.IsAbleFreeFire){
				LotteryMng.Instance.AddFreeLottery(1);
			}
			FreshUI();
			if(TicketMng.Instance.TicketsShow.Count > 0){
				UIController.instance.hUILotteryTicket.SetActive(true);
			}
		}
	}

	public void FreshUI(){
		int free = LotteryMng.Instance.FreeLotteryCount;
		labelFreeCount.text = free.ToString();
		ShopItem item = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_RANGE_ID);
		labelPrice.text = free > 0 ? "免费" : item.GetPriceShowed() + item.GetPriceName();
	}

	private void UIClickFireBtn(GameObject gameobject){
		if(LotteryMng.Instance.FreeLotteryCount > 0){
			LotteryMng.Instance.FreeLotteryCount = LotteryMng.Instance.FreeLotteryCount - 1;
			Fire();
			return;
		}
		ShopItem item = ShopMgr.instance.GetShopItemById(LocalLang.SHOP_RANGE_ID);
		ShopItem option = ShopMgr.instance.GetShopItemById(item.optionId);
		item.Afford(string.Empty, string.Format("您的金币不足，马上获取超值金币包！只要{0}元哦!", option.GetPriceShowed()), null, Fire, null);
	}

	private void Fire(){
		bool orangeWheel = !CharacterMgr.instance.CharacterIsUnlock("yuanquan", "1") && OrangeMng.Instance.OrangeCount < OrangeMng.MAX_ORANGE_COUNT;
		// Draw reads any type but Orange as the normal wheel.
		Dictionary<string, string> reward = LotteryMng.Instance.Draw(orangeWheel ? LotteryType.Orange : LotteryType.Gold);
		FreshUI();
		UIController.instance.hUILotteryReward.Show(reward);
	}

	private void UIClickCloseBtn(GameObject gameobject){
		if(CurState != InGameScriptCS.GameState.GameOver){
			UIController.instance.ShowStartLayer();
			return;
		}
		SetActive(false);
		UIController.instance.hUIMission.ShowAfterRun();
	}
}
