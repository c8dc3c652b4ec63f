/*
 * End-of-run result panel. Start wires four buttons and hides the panel, and each SetActive(true)
 * refreshes the labels from the score, result, shop and orange managers. The continue button buys
 * the relive item and resumes the run. The two upgrade buttons hide the panel and reopen it from
 * the upgrade screen's callback. The close button can first divert to a gift bag or an upgrade
 * prompt. It ends in CloseUI, which logs the results, banks the gold, saves, resets the per-run
 * managers and routes to the next screen.
 */
using UnityEngine;

public class UIDeathController : MonoBehaviour {
	
	public GameObject btnClose;
	public GameObject btnCharacterLvUp;
	public GameObject btnTransLvUp;
	public GameObject btnGoon;
	
	public UILabel labelScore;
	public UILabel labelGold;
	public UILabel labelGoon;
	public UILabel labelGoonPirce;
	public UILabel labelResult1;
	public UILabel labelResult2;
	
	public UISprite spriteGoonMoney;



	public GameObject labelDiffAddition;

	public GameObject labelOrange;


	// Use this for initialization
	void Start () {
		UIEventListener.Get (btnGoon).onClick += UIClickGoOnBtn;
		UIEventListener.Get (btnCharacterLvUp).onClick += UIClickCharacterLvUpBtn;
		UIEventListener.Get (btnTransLvUp).onClick += UIClickTransLvUpBtn;
		UIEventListener.Get (btnClose).onClick += UIClickCloseBtn;
		
		// The panel stays hidden from scene start until something calls SetActive(true).
		SetActive (false);
	}

	/// <summary>
	/// FreshUI runs only through this method, so code that toggles gameObject directly must refresh
	/// on its own, as the level-up callback does.
	/// </summary>
	public void SetActive(bool active){
		gameObject.SetActive(active);
		if(active){
			FreshUI();
		}
	}

	private void FreshUI(){
		// Bonus = FloatScore × current score addition, truncated. With TotalScore 5000, FloatScore
		// 1000 and addition 0.15, the label reads "5000 [FFED33]+ 150". The bracketed hex is an
		// NGUI colour tag.
		labelScore.text = string.Empty + ScoreMng.Instance.TotalScore + " [FFED33]+ " + ((int)(ScoreMng.Instance.FloatScore * ExperienceMng.Instance.GetCurScoreAddition())).ToString();

		int sumGold = 0;
		if(ResultMgr.i.GetGoldInGameAddition() == 0){
			sumGold = ResultMgr.i.GetGoldInGame();
		}else{
			sumGold = ResultMgr.i.GetGoldInGame() + ResultMgr.i.GetGoldInGameAddition() + ResultMgr.i.GetGoldInGameDifficultyAddition();
		}

		// Gold is shown as three separate parts: base in-game gold, gold addition and difficulty
		// addition.
		labelGold.text = string.Empty + ResultMgr.i.GetGoldInGame() + " [FFED33]+ " + 
							ResultMgr.i.GetGoldInGameAddition() + " [FFED33]+ " + ResultMgr.i.GetGoldInGameDifficultyAddition();

		if(ResultMgr.i.GetGoldInGameDifficultyAddition() > 0){
			UIController.instance.hUIMsgView.ShowMsg ("难度加成：" + ResultMgr.i.GetGoldInGameDifficultyAddition() + "金币");
		}


		// For a diamond price, the diamond icon is shown beside the number. For an RMB price, the
		// icon is hidden and the currency text is appended. Any other unit leaves the price label
		// as it was.
		ShopItem goon = ShopMgr.instance.GetShopItemById (LocalLang.SHOP_RELIVE_ID);
		string unit = goon.GetPriceName();
		if (LocalLang.SHOP_DIAMOND.Equals (unit)) {
			spriteGoonMoney.gameObject.SetActive (true);
			labelGoonPirce.text = goon.GetPriceShowed ().ToString ();
		} else if (LocalLang.SHOP_RMB.Equals (unit)) {
			spriteGoonMoney.gameObject.SetActive (false);
			labelGoonPirce.text = goon.GetPriceShowed ().ToString () + LocalLang.SHOP_RMB;
		}
		
		// Both upgrade buttons are reset to visible on every refresh.
		btnCharacterLvUp.SetActive (true);
		btnTransLvUp.SetActive (true);
		int surpass = ScoreMng.Instance.ParseSurpass();
		labelResult1.text = "全国" + surpass + "%的玩家被您抛在身后！";

		//橘子
		int orange = OrangeMng.Instance.CurLevelOrangeCount;
		// When the count is zero, the orange row's parent is hidden, but the label text is still
		// written.
		labelOrange.transform.parent.gameObject.SetActive(orange > 0);
		labelOrange.GetComponent<UILabel>().text = "x" + orange;
	}

	/// <summary>
	/// The second-buy reason is filled only when the relive item's option item exists. Otherwise
	/// the reason passed to Afford stays empty.
	/// </summary>
	public void UIClickGoOnBtn(GameObject gameobject){
		ShopItem goon = ShopMgr.instance.GetShopItemById (LocalLang.SHOP_RELIVE_ID);
		ShopItem upgrade = ShopMgr.instance.GetShopItemById(goon.optionId);
		string reason = string.Empty;
		if(upgrade != null){
			reason = string.Format (LocalLang.GOON_SECOND_BUY, goon.GetPriceName(), upgrade.name);
		}
		goon.Afford (string.Empty, 
		             reason,
		             null, () => {
					CharacterMgr.instance.FreshBehaviourSpFunction();
					UIController.instance.hInGameScript.ReliveResumeGame();
			}, null);
	}
	
	/// <summary>
	/// At max level, only a toast is shown and the panel stays.
	/// </summary>
	private void UIClickCharacterLvUpBtn(GameObject gameobject){
		if (CharacterMgr.instance.IsMaxLevel()) {
			Toast.makeText ("当前角色已经满级了哦", Toast.LENGTH_SHORT).show ();
			return;
		}
		SetActive (false);
		// The callback reactivates gameObject directly and calls FreshUI itself, bypassing
		// SetActive.
		UIController.instance.hUILevelup.Show(() => {
			gameObject.SetActive (true);
			FreshUI();
		});
	}
	
	private void UIClickTransLvUpBtn(GameObject gameobject){
		if(CharacterMgr.instance.IsTransAllMaxLv){
			Toast.makeText("所有车辆都已经满级了哦", Toast.LENGTH_SHORT).show();
			return;
		}
		SetActive (false);
		// Here the callback goes through SetActive(true), which refreshes the labels.
		UIController.instance.hFixCarFactory.Show(() => {
					SetActive(true);
		});
	}
	
	private void UIClickCloseBtn(GameObject gameobject){
		// A null argument marks the re-entry from the gift bag's callback, so that second pass
		// skips the gift bag. Button clicks pass a non-null object, so with no "firsttimebuy" key
		// they get a 50% chance of the gift bag.
		if (gameobject != null && !PlayerPrefs.HasKey ("firsttimebuy") && iTools.random(0, 100) < 50) {
			SetActive (false);
			UIController.instance.hUIPropsGiftBag2.Show(() => {
				UIClickCloseBtn(null);
			});
			return;
		}

		/**
		 * 提示用户能否变得更强
		 * 10％ 改装车辆提醒
		 * 10％ 升级角色提醒
		 */
		string sGotoUpString = string.Empty;
		int goToLvup = 0;
		// A roll below 10 picks the vehicle prompt and 10–19 picks the character prompt. Each is
		// cancelled when its target is already maxed. For example, a roll of 14 with the character
		// at max level ends in a direct CloseUI. The prompt text is used only when goToLvup stays
		// nonzero.
		int rand = iTools.random (0, 100);
		if (rand < 10) {
			goToLvup = 1;
			if (CharacterMgr.instance.IsTransAllMaxLv)
				goToLvup = 0;
			sGotoUpString = "把车辆改装得更加强悍，冲破障碍！";
		} else if (rand < 20) {
			goToLvup = 2;
			if (CharacterMgr.instance.IsMaxLevel ())
				goToLvup = 0;
			sGotoUpString = "升级角色可以获得血量和加成，挑战新纪录！";
		}

		if (goToLvup != 0) {
			// The first handler hides the panel and opens the chosen upgrade screen, whose
			// callback ends in CloseUI. The second handler goes straight to CloseUI.
			NGUITip.i.AlertMsg (sGotoUpString, "这就去", param => {
				SetActive(false);
				if (goToLvup == 1) {
					UIController.instance.hFixCarFactory.Show(() => {
						CloseUI();
					});
				} else if (goToLvup == 2) {
					UIController.instance.hUILevelup.Show(() => {
						CloseUI();
					});
				}
			}, null, param => {
				CloseUI();
			}, null);
		} else {
			CloseUI();
		}
	}

	/// <summary>
	/// Recomputes score and gold with the same formulas the labels use. Each value is logged raw
	/// and again through iTools.Interval with its own pair of numbers.
	/// </summary>
	private void CloseUI(){
		int sumScore = ScoreMng.Instance.TotalScore + (int)(ScoreMng.Instance.FloatScore * ExperienceMng.Instance.GetCurScoreAddition());
		int sumGold = ResultMgr.i.GetGoldInGame() + ResultMgr.i.GetGoldInGameAddition() + ResultMgr.i.GetGoldInGameDifficultyAddition();
		int distance = BI.instance.get(BI.Event.ParkourDistance);
		int allGold = CharacterMgr.instance.GetGoldNum();
		
		//BI
		BI.instance.LogEvent("GameOverGetScore", sumScore.ToString());
		BI.instance.LogEvent("GameOverGetGold", sumGold.ToString());
		BI.instance.LogEvent("GameOverDistance", distance.ToString());
		BI.instance.LogEvent("AllGold", allGold.ToString());
		BI.instance.LogEvent("GameOverGetScoreInterval", iTools.Interval(sumScore, 90000, 10000));
		BI.instance.LogEvent("GameOverGetGoldInterval", iTools.Interval(sumGold, 900, 100));
		BI.instance.LogEvent("GameOverDistanceInterval", iTools.Interval(distance, 10000, 1000));
		BI.instance.LogEvent("AllGoldInterval", iTools.Interval(allGold, 30000, 3000));

		// A roll below 30 shows an advert.
		if (iTools.random (100) < 30) {
			AdvertControl.ShowAdvert ();
		}

		// Gold is added before SavePlayerInfo, so the save includes it. Every read of ResultMgr's
		// gold values happens before ResultMgr.i.Init.
		CharacterMgr.instance.AddGold (ResultMgr.i.GetAllGoldPlayOnce ());
		if (ResultMgr.i.GetGoldInGameAddition () > 0) BI.instance.add (BI.Event.DoubleGoldGained, 1);
		CharacterMgr.instance.SavePlayerInfo();
		ScoreMng.Instance.RecordScore();
		PathLengthMgr.GetInstance().Init();
		ResultMgr.i.Init();
		// Routing order is: new record first, then a free shot for the lottery, then a finished
		// mission, then a locked character with no free trials left. The last case is skipped for
		// IsZhoudongyu_1 while MaxDistance is under 5000. Otherwise control falls to the unlock
		// tip.
		if(ScoreMng.Instance.HaveNewRecord){
			SetActive(false);
			UIController.instance.hUINewRecord.SetActive(true);
		}else{
			if(CharacterMgr.instance.IsAbleFreeFire){
				SetActive(false);
				UIController.instance.hUILottery.CurState = InGameScriptCS.GameState.GameOver;
				UIController.instance.ShowLotteryLayer();
			}else if(MissionMng.Instance.HaveMissionFinished){
				SetActive(false);
				UIController.instance.hUIMission.CurState = InGameScriptCS.GameState.GameOver;
				UIController.instance.hUIMission.SetActive(true);
			}else if(!CharacterMgr.instance.IsUnlocked() && CharacterFreeTrial.instance.GetFreeTrialNum(CharacterMgr.instance.GetCharacterId(), CharacterMgr.instance.GetBehaviourId()) <= 0 
					&& !(CharacterMgr.instance.IsZhoudongyu_1 && DistanceMgr.i.MaxDistance < 5000)){
				SetActive(false);
				UIController.instance.hUIUnlockCharacter.SetActive(true);
			}else if(!UnLockTip.i.ShowTip(() => {
						MyApplication.i.ImmediateGame = true;
						MyApplication.i.RestartToSelect();
						SetActive(false);
					}, null)){
						MyApplication.i.ImmediateGame = true;
						MyApplication.i.RestartToSelect();
						SetActive(false);
				}
		}
	}

}
