/*
 * Panel that offers to unlock the current character. It hides itself in Awake. Get buys the
 * character's shop item. Cancel, and every successful purchase, restarts the game to character
 * select. The restart may first wait on UnLockTip's tip.
 */
using UnityEngine;

public class UIUnlockCharacter : MonoBehaviour
{
	#region Inspector public fields
	public GameObject cancle;
	public GameObject get;
	#endregion
	
	#region Monobehaviour functions
	void Awake ()
	{
		SetActive(false);
	}
	#endregion
	
	#region Public functions
	void Start ()
	{
		UIEventListener.Get(cancle).onClick += UICancleEvent;
		UIEventListener.Get(get).onClick += UIGetEvent;
	}
	
	public void UICancleEvent(GameObject button)
	{
		// ShowTip returns false when it does not display, so the restart happens at once.
		// Otherwise the restart runs later, from the tip's callback.
		if (UnLockTip.i.ShowTip(()=>{
			RestartGame(button);
		}) == false)
		{
			RestartGame(button);
		}
	}
	
	private void RestartGame(GameObject button)
	{
		// Purchase callbacks pass null, so a random unlocked character is loaded only on a real
		// Cancel click.
		if (button != null)
		{
			CharacterMgr.instance.LoadRandomUnlockCharacter();
		}
		MyApplication.i.ImmediateGame = true;
		MyApplication.i.RestartToSelect();
		SetActive(false);
	}
	
	public void UIGetEvent(GameObject button)
	{
		UnLockCharacter();
	}
	
	public void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}
	
	private void UnLockCharacter()
	{
		ShopItem curShopItem = ShopMgr.instance.GetShopItemById(CharacterMgr.instance.GetBehaviourShopId());
		
		if (curShopItem == null)
		{
			return;
		}
		
		// If a gold-priced item costs more than the player's gold, the alert offers the
		// alternative item optionId, and shows its diamond price.
		if (curShopItem.price.priceType == PriceType.Gold_Price)
		{
			if (CharacterMgr.instance.GetGoldNum() >= curShopItem.price.price_gold)
			{
				curShopItem.Afford(string.Empty, string.Empty, null, ()=>{
					
					CharacterMgr.instance.UnLockCurrentCharacter();
					Toast.makeText(LocalLang.UNLOCK_SUC,Toast.LENGTH_LONG).show();
					UICancleEvent(null);
					
				}, null);
			}
			else
			{
				NGUITip.i.AlertMsg(GetUnLockSpecialContent(curShopItem),
					LocalLang.OK,
					(param) =>
					{
						ShopItem shopItem = ShopMgr.instance.GetShopItemById(curShopItem.optionId);
						shopItem.Afford(string.Empty, GetUnLockCommonContent(shopItem), null, ()=>{
							
							CharacterMgr.instance.UnLockCurrentCharacter();
							Toast.makeText(LocalLang.UNLOCK_SUC,Toast.LENGTH_LONG).show();
							UICancleEvent(null);
							
						}, null);
					},null, LocalLang.CANCEL);
			}
		}
		else
		{
			// Items priced in anything other than gold go straight to Afford, with a confirm text
			// built from their option item.
			curShopItem.Afford(string.Empty, GetUnLockCommonContent(curShopItem), null, ()=>{
				
				CharacterMgr.instance.UnLockCurrentCharacter();
				Toast.makeText(LocalLang.UNLOCK_SUC,Toast.LENGTH_LONG).show();
				UICancleEvent(null);
				
			}, null);
		}
	}
	#endregion
	
	#region Private functions
	private string GetUnLockCommonContent(ShopItem shopItem)
	{
		// Both the name and the shown price come from the optionId item, not from the item passed
		// in.
		return string.Format(LocalLang.UNLOCK_COMMON,ShopMgr.instance.GetShopItemById(shopItem.optionId).name,
			ShopMgr.instance.GetShopItemById(shopItem.optionId).GetPriceShowed());
	}
	
	private string GetUnLockSpecialContent(ShopItem shopItem)
	{
		return string.Format(LocalLang.UNLOCK_SPECIAL,ShopMgr.instance.GetShopItemById(shopItem.optionId).price.price_diamond);
	}
	#endregion
}
