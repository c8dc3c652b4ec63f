/*
 * Central switchboard for the game's UI panels, reached by other scripts through the static
 * instance set in Awake. Start copies shared script references from ScriptManager into the hidden
 * fields. Most Show methods call HideAll first, which stops all sounds and deactivates the panels
 * it names, and then activate one panel, so one of those panels is on at a time. ShowLvUpLayer and
 * the two addition-layer methods skip HideAll, so they change only their own panels and leave the
 * rest as they are. Panels HideAll does not name, such as the message view, keep their state
 * through every switch.
 */
using UnityEngine;
/**
 *界面控制类
 *
 */
public class UIController : MonoBehaviour{
	private static UIController i;
	
	/// <summary>
	/// Assigned in Awake, so reading it from another object's Awake may still find null; reading it
	/// from Start is fine.
	/// </summary>
	public static UIController instance;
	public UISelectController hSelectorController;
	public UIStartController hStartController;
	public UIGameRunningCtr hGameRunningCtr;
	public UIDeathController hDeathController;
	public UIPauseController hPauseController;
	public UIShopController hShopController;
	public UIFixCarFactory hFixCarFactory;
	public UISetting hSetting;
	public UINewRecord hNewRecord;
	public UIEffect hUIEffect;
	/// <summary>
	/// The three hidden fields are filled in Start from ScriptManager, not in the inspector, and
	/// stay null until then.
	/// </summary>
	[HideInInspector]
	public AnimateTrigger animateTrigger;
	[HideInInspector]
	public InGameScriptCS hInGameScript;
	[HideInInspector]
	public AnimateKeyMgr hAnimageKeyMgr;
	public UILevelUp hUILevelup;
	public UIHyrMode hUIHyrMode;
	public UIAchievement hUIAvhievement;
	public UIMission hUIMission;
	public UILottery hUILottery;
	public UILotteryReward hUILotteryReward;
	public UILotteryTicket hUILotteryTicket;
	public UITicket hUITicket;
	public UIMsgView hUIMsgView;
	public UIMsgPic hUIMsgPic;
	public UISignIn hUISignIn;
	public UINewRecord hUINewRecord;
	public UIAbout hAbout;
	public UITeach hTeach;
	public UINotice hUINotice;
	public UIQiHoo hUIQiHoo;
	public UIPropsGiftBag hUIPropsGiftBag;
	public UIPropsGiftBag2 hUIPropsGiftBag2;
	public UIPropsGiftBag2Tip hUIPropsGiftBag2Tip;
	public UIUnlockCharacter hUIUnlockCharacter;
	public UIDifficulty hUIDifficulty;


	public Animator myAnimator;
	
	/// <summary>
	/// Unity runs Awake for objects loaded together before any of their Start methods, so those
	/// Start methods can already use instance.
	/// </summary>
	void Awake () {
		instance = this;
	}


	void  Start (){
		animateTrigger = ScriptManager.getInstance().hAnimateTrigger;
		hInGameScript = ScriptManager.getInstance().hInGameScript;
		hAnimageKeyMgr = ScriptManager.getInstance().hAnimateKeyMgr;
	}

	/// <summary>
	/// Stopping sounds here means every Show method that goes through HideAll also silences the
	/// previous screen.
	/// </summary>
	public void HideAll(){
		SoundManagerCS.Instence().stopAllSounds();

		hStartController.SetActive(false);
		hSelectorController.SetActive(false);
		hGameRunningCtr.SetActive(false);
		hDeathController.SetActive(false);
		hPauseController.SetActive(false);
		hUILevelup.SetActive(false);
		hUIHyrMode.SetActive(false);
		hUIAvhievement.SetActive(false);
		hUIMission.SetActive(false);
		// The shop's SetActive always takes a goods type; hiding passes goods_prop.
		hShopController.SetActive(false, UIShopController.GoodsType.goods_prop);
		hFixCarFactory.SetActive(false);
		hUILottery.SetActive(false);
		hUILotteryReward.SetActive(false);
		hUILotteryTicket.SetActive(false);
		hUITicket.SetActive(false);
		hUISignIn.SetActive(false);
		hUINewRecord.SetActive(false);
		hSetting.SetActive(false);
		hTeach.SetActive(false);
		hUINotice.SetActive(false);
		hUIQiHoo.SetActive(false);
		hUIPropsGiftBag.SetActive(false);
		hUIPropsGiftBag2.SetActive(false);
		hUIPropsGiftBag2Tip.SetActive(false);
		hUIUnlockCharacter.SetActive(false);
		hUIDifficulty.SetActive(false);
	}

	public void showSetting(){
		HideAll();
		hSetting.SetActive(true);
	}
	
	
	public void  ShowStartLayer (){
		HideAll();
		hStartController.SetActive(true);
	}
	
	public void ShowSelectorLayer(){
		HideAll();
		hSelectorController.SetActive(true);
	}

	public void ShowQiHoo(){
		HideAll();
		hUIQiHoo.SetActive(true);
	}

	public void ShowPropsGiftBag(){
		HideAll();
		hUIPropsGiftBag.SetActive(true);
	}

	public void ShowPropsGiftBag2(){
		HideAll();
		hUIPropsGiftBag2.SetActive(true);
	}

	public void ShowPropsGiftBag2Tip(){
		HideAll();
		hUIPropsGiftBag2Tip.SetActive(true);
	}

	public void ShowhUnlockCharacterTip(){
		HideAll();
		hUIUnlockCharacter.SetActive(true);
	}

	public void ShowGameRunningLayer(){
		HideAll();
		hGameRunningCtr.SetActive(true);
	}

	public void ShowTeach(){
		HideAll();
		hTeach.SetActive(true);
	}
	
	public void ShowDeathController(){
		HideAll();
		hDeathController.SetActive(true);
	}
	
	public void ShowPauseController(){
		HideAll();
		hPauseController.SetActive(true);
	}
	
	/// <summary>
	/// Unlike the other Show methods, this skips HideAll, so the level-up panel opens on top of
	/// whatever is showing.
	/// </summary>
	public void ShowLvUpLayer(){
		hUILevelup.SetActive(true);
	}

	/**
	 *显示商店
	 * 
	 */
	public void ShowShopLayer(UIShopController.GoodsType type){
		// The caller's goods type picks which shop content opens.
		HideAll();
		hShopController.SetActive(true, type);
		
	}
	
	/**
	 * 显示改装界面
	 * 
	 */
	public void ShowFixCarFactoryUI(){
		HideAll();
		hFixCarFactory.SetActive(true);
	}

	/**
	 * 签到界面
	 */
	public void ShowSignInLayer(){
		HideAll();
		hUISignIn.SetActive(true);
	}

	/**
	 * 抽奖界面
	 */
	public void ShowLotteryLayer(){
		HideAll();
		hUILottery.SetActive(true);
	}

	/**
	 * 显示公告界面
	 */
	public void ShowNoticeLayer(){
		HideAll();
		hUINotice.SetActive(true);
	}


	/// <summary>
	/// This and ShowGameRunningAdditionLayer are mirror images: the running HUD's addition layer
	/// and the Hyr mode panel are always switched in opposite directions.
	/// </summary>
	public void  HideGameRunningAdditionLayer(){
		hGameRunningCtr.HideAdditionLayer();
		hUIHyrMode.SetActive(true);
	}
	
	public void  ShowGameRunningAdditionLayer(){
		hGameRunningCtr.ShowAdditionLayer();
		hUIHyrMode.SetActive(false);
	}
	
}
