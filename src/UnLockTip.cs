/*
 * Modal tip that offers to buy one fixed character, behaviour "1". ShowTip decides whether to
 * display and stores the two callbacks. The unlock button buys the character and then runs the
 * stored target callback. The close button runs the cancel callback instead, or the target
 * callback when no cancel callback was given. While the tip is visible, UI camera events are
 * limited to the NGUI_TIP layer.
 */
using UnityEngine;
using System;

/// <summary>
/// Once-a-day tip offering the zhoudongyu character (behaviour 1); the single instance is set in Awake.
/// </summary>
public class UnLockTip : MonoBehaviour 
{
	#region Singleton
	private static UnLockTip _i;
	public static UnLockTip i
	{
		get
		{
			return _i;
		}
	}
	#endregion
	#region Inspector public
	public UICamera uiCamera;
	public UILabel labelContent;
	public GameObject btnClose;
	public GameObject btnUnlock;
	#endregion
	public delegate void CloseBackDelegate();
	private CloseBackDelegate targetEvent;
	private CloseBackDelegate cancelEvent;

	void Awake()
	{
		_i = this;
		
		UIEventListener.Get(btnClose).onClick += UIClickCloseBtn;
		UIEventListener.Get(btnUnlock).onClick += UIClickUnlockBtn;
		gameObject.SetActive(false);
	}
	
	public bool ShowTip(CloseBackDelegate closeBack,CloseBackDelegate cancelEvent = null)
	{
		// Not shown once zhoudongyu is unlocked or before the best distance reaches 5000.
		if(CharacterMgr.instance.CharacterIsUnlock("zhoudongyu","1") || DistanceMgr.i.MaxDistance < 5000)
		{
			return false;
		}
		
		targetEvent = closeBack;
		this.cancelEvent = cancelEvent;
		
		// The first call on each UTC day always shows the tip, because the stored value is still
		// 0. Later calls that day show it only when iTools.random(0,100) is below 20. Showing the
		// tip stores 1.
		if(DataSave.GetIntCncrypt(GetTodayKey(),0) == 0 || (DataSave.GetIntCncrypt(GetTodayKey(),0) > 0 && iTools.random(0,100) < 20))
		{
			gameObject.SetActive(true);
			DataSave.SetIntCncrypt(GetTodayKey(),1);
			labelContent.text = "您可以解锁杀马特了！";
			return true;
		}
		return false;
	}
	
	public string GetTodayKey()
	{
		DateTime dt_UTC = DateTime.UtcNow;
		// The key changes at UTC midnight, so the counter resets each day.
		return dt_UTC.ToString("yyyy-MM-dd") + "-unlock";
	}
	
	//ok
	private void UIClickUnlockBtn(GameObject gameObject)
	{
		ShopItem shopItem = ShopMgr.instance.GetShopItemById(PlayerDataMgr.behaviourDic["zhoudongyu"]["1"].shopId);
		// The tip hides before the purchase, and the second Afford callback shows it again.
		this.gameObject.SetActive(false);
		shopItem.Afford(string.Empty, GetUnLockCommonContent(shopItem), null, ()=>{
			
			//解锁杀马特
			CharacterMgr.instance.UnLockOneCharacter("zhoudongyu","1");
			//加载杀马特属性
			CharacterMgr.instance.LoadCharacterProperty("zhoudongyu","1");
			
			if(targetEvent != null)
			{
				targetEvent();
			}
			
		},()=>{
			this.gameObject.SetActive(true);
		});
	}
	
	private string GetUnLockCommonContent(ShopItem shopItem)
	{
		return string.Format(LocalLang.UNLOCK_COMMON,ShopMgr.instance.GetShopItemById(shopItem.optionId).name,
			ShopMgr.instance.GetShopItemById(shopItem.optionId).GetPriceShowed());
	}
	
	//close
	private void UIClickCloseBtn(GameObject gameObject)
	{
		this.gameObject.SetActive(false);
		// A cancel callback takes precedence and suppresses targetEvent on close.
		if(cancelEvent != null)
		{
			cancelEvent();
			return;
		}
		
		if(targetEvent != null)
		{
			targetEvent();
		}
	}
	
	void OnEnable()
	{
		// Only the tip layer receives input while it is shown. OnDisable restores the NGUI layer.
		uiCamera.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI_TIP");
	}
	
	void OnDisable()
	{
		uiCamera.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI");
	}
}
