using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Jobs 4-7: select, unlock, level up and free trials of the characters.
/// </summary>
public class CharacterTests
{
	/// <summary>
	/// GameTest.Start (or Restart, keeping the saves) and the start screen's first frame; what the
	/// start screen met on the way is not a job of this file, so its exceptions are cleared.
	/// </summary>
	static void StartGame(bool restart = false)
	{
		if (restart) {
			GameTest.Restart();
		} else {
			GameTest.Start();
		}
		GameTest.Frames(1);
		Engine.Exceptions.Clear();
	}

	/// <summary>
	/// The select screen's models, one per character form of the roster in its order, as the
	/// scene holds them: each under an animated parent, with a gun and a tip position; the NGUI
	/// parts of its buttons, five hearts, and the track textures the run's launch puts on.
	/// </summary>
	static UISelectController Select()
	{
		UISelectController sel = UIController.instance.hSelectorController;
		int n = PlayerDataMgr.playerBehaviourList.Count;
		if (sel.Model.Length == n) {
			return sel;
		}
		sel.Model = new GameObject[n];
		sel.Qiang = new GameObject[n];
		sel.tTipHide = new Transform[n];
		for (int i = 0; i < n; i++) {
			PlayerDataMgr.Player_Behaviour pb = PlayerDataMgr.playerBehaviourList[i];
			GameObject anim = new GameObject("anim" + i);
			anim.AddComponent<Animation>();
			anim.transform.parent = sel.MovePlayer.transform;
			sel.Model[i] = new GameObject(pb.playerId + pb.behaviourId);
			sel.Model[i].transform.parent = anim.transform;
			CharacterMsg msg = sel.Model[i].AddComponent<CharacterMsg>();
			msg.characterId = (CharacterProperty.CharacterId)Enum.Parse(typeof(CharacterProperty.CharacterId), pb.playerId);
			msg.behaviour = (CharacterProperty.Behaviours)int.Parse(pb.behaviourId);
			sel.Qiang[i] = new GameObject("gun" + i);
			sel.tTipHide[i] = new GameObject("tip" + i).transform;
		}
		sel.btnStartSprite.AddComponent<UISprite>();
		sel.btnStartLabel.AddComponent<UILabel>();
		sel.btnStart.AddComponent<UIButton>();
		sel.btnStart.AddComponent<UIButtonScale>();
		sel.btnStart.AddComponent<TweenScale>();
		sel.btnDifficulty.AddComponent<UIButton>();
		sel.btnDifficulty.AddComponent<UISprite>();
		GameFind.instance.pathTextures1 = new Texture[] { new Texture() };
		GameFind.instance.pathTextures2 = new Texture[] { new Texture() };
		sel.tHearts = new Transform[5];
		for (int i = 0; i < 5; i++) {
			sel.tHearts[i] = new GameObject("heart" + i).transform;
		}
		return sel;
	}

	static UISelectController ShowSelect(string playerId, string behaviourId)
	{
		UISelectController sel = Select();
		CharacterMgr.instance.LoadCharacterProperty(playerId, behaviourId);
		UIController.instance.ShowSelectorLayer();
		return sel;
	}

	static string Label(Component c, string path)
	{
		return c.transform.FindChild(path).GetComponent<UILabel>().text;
	}

	static void Click(GameObject button)
	{
		UIEventListener.Get(button).onClick(button);
	}

	static void Click(Component panel, string path)
	{
		Click(panel.transform.FindChild(path).gameObject);
	}

	/// <summary>
	/// A press and a release on the select screen, as OnGUI reads them, then time for the models
	/// to change places.
	/// </summary>
	static void Swipe(float fromX, float toX)
	{
		Engine.GuiEvents.Enqueue(new Event { type = EventType.MouseDown, mousePosition = new Vector2(fromX, 300) });
		Engine.GuiEvents.Enqueue(new Event { type = EventType.MouseUp, mousePosition = new Vector2(toX, 300) });
		GameTest.Frames(40);
	}

	static int Hearts(UISelectController sel)
	{
		int n = 0;
		foreach (Transform t in sel.tHearts) {
			n += t.gameObject.activeSelf ? 1 : 0;
		}
		return n;
	}

	static string Tip()
	{
		return Label(NGUITip.i, "center/content");
	}

	static string ToastText()
	{
		return Label(Scene.Get<Toast>(), "center/Label");
	}

	static string Current()
	{
		return CharacterMgr.instance.GetCharacterId() + "_" + CharacterMgr.instance.GetBehaviourId();
	}

	[Fact]
	public void SelectShowsTheCardSwipesToTheNextCharacterAndTheChoiceIsSaved()
	{
		StartGame();
		UISelectController sel = ShowSelect("xuzheng", "4");
		Assert.Equal("穿越者", Label(sel, "left/role_info/name"));
		Assert.Equal("6000", sel.labelUnlockMoney.text);
		Assert.Equal(UISelectController.SPRITE_DIAMOND_ICON, sel.spriteMoneyIcon.spriteName);
		Assert.True(sel.UnlockButton.activeSelf);
		Assert.False(sel.LvupButton.activeSelf);

		Swipe(100, 200);
		Assert.Equal("huangbo_1", Current());
		Assert.Equal("耿浩", Label(sel, "left/role_info/name"));
		Assert.Equal("LV 1", Label(sel, "left/role_info/level/Label"));
		Assert.Equal(" + 20%", Label(sel, "left/role_info/ability/moneyValue"));
		Assert.Equal("自行车 摩托车时间", sel.labelAbility_propTime.text);
		Assert.Equal(" + 20%", sel.labelAbility_PropTimeGain.text);
		Assert.Equal(1, Hearts(sel));
		Assert.True(sel.LvupButton.activeSelf);
		Assert.False(sel.unlockMoneyParent.activeSelf);
		Assert.True(sel.Model[4].activeSelf);
		Assert.Empty(Engine.Exceptions);

		// The run saves the player when it pauses or ends.
		CharacterMgr.instance.SavePlayerInfo();
		GameTest.Restart();
		Assert.Equal("huangbo_1", Current());
	}

	[Fact]
	public void TheCardShowsEachWayToGetALockedCharacterAndShortSwipesAreIgnored()
	{
		StartGame();
		UISelectController sel = ShowSelect("xuzheng", "1");
		Swipe(200, 196);
		Assert.Equal("xuzheng_1", Current());

		// Left from the first model goes round to the last.
		Swipe(200, 100);
		Assert.Equal("yuanquan_1", Current());
		Assert.True(sel.UnlockWithOrangeButton.activeSelf);
		Assert.False(sel.UnlockButton.activeSelf);
		Assert.Equal("0/88 或 4800", sel.labelUnlockOrange.text);

		Swipe(200, 100);
		Swipe(200, 100);
		Assert.Equal("zhoudongyu_1", Current());
		Assert.Equal("5000米+400", sel.labelUnlockMoney.text);

		Swipe(200, 100);
		Assert.Equal("shenminv_1", Current());
		Assert.Equal(" + ？%", Label(sel, "left/role_info/ability/moneyValue"));
		Assert.False(sel.btnStart.activeSelf);
		Assert.False(sel.UnlockButton.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void UnlockOnTheSelectScreenWithDiamondsIsKept()
	{
		StartGame();
		UISelectController sel = ShowSelect("xuzheng", "2");
		CharacterMgr.instance.AddDiamond(4000);
		Click(sel.UnlockButton);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(400, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(LocalLang.UNLOCK_SUC, ToastText());
		Assert.True(sel.LvupButton.activeSelf);
		Assert.False(sel.UnlockButton.activeSelf);
		Assert.Equal("400", Label(sel, "top_right/diamond/Label"));
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("xuzheng", "2"));
		Assert.Equal(400, CharacterMgr.instance.GetDiamondNum());
	}

	[Fact]
	public void ShortOfDiamondsTheUnlockOffersADiamondPackPaidOnlyThroughPay()
	{
		StartGame();
		UISelectController sel = ShowSelect("huangbo", "2");
		Click(sel.UnlockButton);
		ShopItem pack = ShopMgr.instance.GetShopItemById("153");
		Assert.Equal(string.Format(LocalLang.UNLOCK_COMMON, pack.name, 15), Tip());
		Click(NGUITip.i, "center/btnLeft");
		Assert.False(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(LocalLang.AFFORD_FAIL, ToastText());

		Click(sel.UnlockButton);
		PayOutInterface.NextAnswer = 1;
		Click(NGUITip.i, "center/btnLeft");
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(4200 - 3600, CharacterMgr.instance.GetDiamondNum());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheDistanceAndOrangeCharactersUnlockOnlyByTheirRules()
	{
		StartGame();
		UISelectController sel = ShowSelect("zhoudongyu", "1");
		CharacterMgr.instance.AddDiamond(400);
		Click(sel.UnlockButton);
		Assert.False(CharacterMgr.instance.IsUnlocked());
		Assert.Contains("当前纪录:0米", Tip());
		Click(NGUITip.i, "center/btnMiddle");
		DistanceMgr.i.SaveMaxDistanceToday(4999);
		Click(sel.UnlockButton);
		Assert.Contains("当前纪录:4999米", Tip());
		Click(NGUITip.i, "center/btnMiddle");
		Assert.False(CharacterMgr.instance.IsUnlocked());
		DistanceMgr.i.SaveMaxDistanceToday(5000);
		Click(sel.UnlockButton);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());

		ShowSelect("yuanquan", "1");
		OrangeMng.Instance.AddOrange(87);
		Click(sel.UnlockWithOrangeButton);
		Assert.Contains("当前已经有：87个", Tip());
		Click(NGUITip.i, "center/close");
		Assert.False(CharacterMgr.instance.IsUnlocked());
		OrangeMng.Instance.AddOrange(1);
		Click(sel.UnlockWithOrangeButton);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, OrangeMng.Instance.OrangeCount);
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("zhoudongyu", "1"));
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("yuanquan", "1"));
		Assert.Equal(0, OrangeMng.Instance.OrangeCount);
	}

	[Fact]
	public void TheDailyOfferUnlocksTheDistanceCharacterOnceItIsDue()
	{
		StartGame();
		Assert.False(UnLockTip.i.ShowTip(null));
		DistanceMgr.i.SaveMaxDistanceToday(5000);
		DistanceMgr.i.SaveMaxDistanceToday(100);
		Assert.Equal(5000, DistanceMgr.i.MaxDistance);
		bool done = false;
		Assert.True(UnLockTip.i.ShowTip(() => done = true));
		Assert.True(UnLockTip.i.gameObject.activeSelf);
		CharacterMgr.instance.AddDiamond(400);
		Click(UnLockTip.i.btnUnlock);
		Assert.True(done);
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("zhoudongyu", "1"));
		Assert.Equal("zhoudongyu_1", Current());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(UnLockTip.i.ShowTip(null));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheUnlockPanelBuysTheCurrentCharacterOrGoesBackWithAnUnlockedOne()
	{
		StartGame();
		ShowSelect("beautifulgirl", "1");
		UIUnlockCharacter panel = UIController.instance.hUIUnlockCharacter;
		UIController.instance.ShowhUnlockCharacterTip();
		GameTest.Frames(1);
		CharacterMgr.instance.AddDiamond(4800);
		Click(panel.get);
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("beautifulgirl", "1"));
		Assert.Equal("beautifulgirl_1", Current());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.True(MyApplication.i.ImmediateGame);
		Assert.Empty(Engine.Exceptions);

		StartGame();
		ShowSelect("huangbo", "3");
		UIController.instance.ShowhUnlockCharacterTip();
		GameTest.Frames(1);
		Click(UIController.instance.hUIUnlockCharacter.cancle);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.True(MyApplication.i.ImmediateGame);
	}

	[Fact]
	public void LevelUpWithGoldRaisesTheLevelAndItsBonusesAndIsKept()
	{
		StartGame();
		UISelectController sel = ShowSelect("xuzheng", "1");
		CharacterMgr.instance.AddGold(45000);
		Click(sel.LvupButton);
		GameTest.Frames(1);
		UILevelUp lvup = UIController.instance.hUILevelup;
		Assert.True(lvup.gameObject.activeSelf);
		Assert.Equal("LV 2", lvup.newLevelLabel.text);
		Assert.Equal("10000", lvup.labelLvUpOneRmb.text);
		Assert.Equal("加成:金币+20%", lvup.oldgoldExtra.text);
		Assert.Equal("加成:金币+40%", lvup.newgoldExtra.text);
		Assert.Equal("自行车时间+40%", lvup.labelNewPropTime.text);

		Click(lvup.btnLvUp);
		lvup.SetActive(true);
		Click(lvup.btnLvUp);
		Assert.Equal(3, CharacterMgr.instance.GetPlayerLevel());
		Assert.Equal(5000, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(0.6f, CharacterMgr.instance.GetDoubleGoldPercentage(), 4);
		Assert.Equal(0.6f, CharacterMgr.instance.GetPropTimeGain(), 4);
		Assert.Equal(2, CharacterMgr.instance.GetPlayerHp());

		// The panel's leave tween ends in CloseAfterAction.
		lvup.CloseAfterAction();
		Assert.Equal("LV 3", Label(sel, "left/role_info/level/Label"));
		Assert.Equal(" + 60%", Label(sel, "left/role_info/ability/moneyValue"));
		Assert.Equal(2, Hearts(sel));
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(3, CharacterMgr.instance.GetPlayerLevel());
		Assert.Equal(0.6f, CharacterMgr.instance.GetDoubleGoldPercentage(), 4);
	}

	[Fact]
	public void LevelUpShortOfGoldOrPaidInMoneyHappensOnlyWhenPaid()
	{
		StartGame();
		UISelectController sel = ShowSelect("huangbo", "1");
		Click(sel.LvupButton);
		UILevelUp lvup = UIController.instance.hUILevelup;
		Click(lvup.btnLvUp);
		Assert.Equal("您的金币不足，马上获取超值金币包！只要5元哦!", Tip());
		Click(NGUITip.i, "center/btnLeft");
		Assert.Equal(1, CharacterMgr.instance.GetPlayerLevel());
		Click(lvup.btnLvUp);
		PayOutInterface.NextAnswer = 1;
		Click(NGUITip.i, "center/btnLeft");
		Assert.Equal(2, CharacterMgr.instance.GetPlayerLevel());
		Assert.Equal(0, CharacterMgr.instance.GetGoldNum());

		// A bought character levels up through the money item 80; to max is item 81.
		CharacterMgr.instance.UnLockOneCharacter("huangbo", "2");
		ShowSelect("huangbo", "2");
		Click(sel.LvupButton);
		Assert.False(lvup.lvGoldIcon.gameObject.activeSelf);
		Click(lvup.btnLvUp);
		Assert.Equal(1, CharacterMgr.instance.GetPlayerLevel());
		PayOutInterface.NextAnswer = 1;
		Click(lvup.btnLvUp);
		Assert.Equal(2, CharacterMgr.instance.GetPlayerLevel());
		lvup.SetActive(true);
		Click(lvup.btnLvUpMax);
		Assert.Equal(2, CharacterMgr.instance.GetPlayerLevel());
		PayOutInterface.NextAnswer = 1;
		Click(lvup.btnLvUpMax);
		Assert.Equal(5, CharacterMgr.instance.GetPlayerLevel());
		Assert.Equal(5, CharacterMgr.instance.GetPlayerHp());
		Assert.Equal(1f, CharacterMgr.instance.GetDoubleGoldPercentage(), 4);
		CharacterMgr.instance.LevelUpOneByOne();
		Assert.Equal(5, CharacterMgr.instance.GetPlayerLevel());
		lvup.CloseAfterAction();
		Assert.True(sel.LvupMaxButton.activeSelf);
		Assert.Equal(5, Hearts(sel));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheSignInTrialDayGivesTrialsThatALockedCharacterSpendsOnStarting()
	{
		StartGame();
		// Yesterday was day 5 of the sign-in, so today is the trial day.
		DataSave.SetInt(SignInMng.SIGNIN_LASTDAY, 5);
		DataSave.SetString(SignInMng.SIGNIN_LASTDATE, DateTime.Now.AddDays(-1).Ticks.ToString());
		StartGame(true);
		Assert.True(UIController.instance.hUISignIn.gameObject.activeSelf);
		UIController.instance.hUISignIn.UIClickSignInBtn();
		FreeTrialPlayerInfo got = CharacterFreeTrial.instance.GetLastRandomPlayer();
		Assert.False(CharacterMgr.instance.CharacterIsUnlock(got.playerId, got.behaviourId));
		Assert.Equal(3, CharacterFreeTrial.instance.GetFreeTrialNum(got.playerId, got.behaviourId));
		Assert.Equal(got.playerId + "_" + got.behaviourId, Current());

		UISelectController sel = Select();
		UIController.instance.ShowSelectorLayer();
		Assert.Equal("3", sel.btnStartLabel.GetComponent<UILabel>().text);
		Assert.False(sel.UnlockButton.activeSelf);
		Click(sel.btnStart);
		Assert.Equal(2, CharacterFreeTrial.instance.GetFreeTrialNum(got.playerId, got.behaviourId));
		Assert.False(sel.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(2, CharacterFreeTrial.instance.GetFreeTrialNum(got.playerId, got.behaviourId));
	}

	[Fact]
	public void ALockedCharacterWithoutTrialsIsOfferedTheUnlockOnStartingAndOnlyALockedOneSpendsTrials()
	{
		StartGame();
		UISelectController sel = ShowSelect("xuzheng", "2");
		Click(sel.btnStart);
		Assert.Equal(string.Format(LocalLang.UNLOCK_COMMON, ShopMgr.instance.GetShopItemById("153").name, 15), Tip());
		Click(NGUITip.i, "center/btnRight");
		Assert.False(CharacterMgr.instance.IsUnlocked());
		Assert.True(sel.gameObject.activeSelf);

		CharacterMgr.instance.AddDiamond(3600);
		Click(sel.btnStart);
		Assert.Equal("马上解锁，只要3600坏猴币！", Tip());
		Click(NGUITip.i, "center/btnMiddle");
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(sel.gameObject.activeSelf);

		ShowSelect("xuzheng", "2");
		CharacterFreeTrial.instance.AddFreeTrialNum("xuzheng", "2", 1);
		Click(sel.btnStart);
		Assert.Equal(1, CharacterFreeTrial.instance.GetFreeTrialNum("xuzheng", "2"));
		Assert.Empty(Engine.Exceptions);
	}
}
