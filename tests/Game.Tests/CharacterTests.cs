/*
 * Drives the character select screen and its unlock, level-up and trial panels through the game's
 * own managers and UI controllers, then checks labels, balances and the current character. Each
 * test begins with GameTest.Start, puts a character and behaviour in place with ShowSelect, acts
 * by swipes, clicks and tip presses, and reads results back from CharacterMgr and the other
 * managers. The paid path is taken after PayOutInterface.NextAnswer is set to 1 just before the
 * press that pays; without it the offered pack stays unpaid. Persistence is checked by
 * GameTest.Restart and then reading the same values again.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Jobs 4-7: select, unlock, level up and free trials of the characters.
/// </summary>
public class CharacterTests
{
	/// <summary>
	/// Makes the pair current before the select layer opens, so the card opens on it; the returned
	/// controller is the layer's own, and tests keep using it after a further ShowSelect without
	/// fetching it again.
	/// </summary>
	static UISelectController ShowSelect(string playerId, string behaviourId)
	{
		CharacterMgr.instance.LoadCharacterProperty(playerId, behaviourId);
		UIController.instance.ShowSelectorLayer();
		return UIController.instance.hSelectorController;
	}

	/// <summary>
	/// A press and a release on the select screen, as OnGUI reads them, then time for the models
	/// to change places.
	/// </summary>
	static void Swipe(float fromX, float toX)
	{
		// Both events share y 300, so only the x distance counts: Swipe(100, 200) moves one
		// character on (xuzheng_4 to huangbo_1), Swipe(200, 100) one back, and Swipe(200, 196),
		// four pixels, changes nothing.
		Engine.GuiEvents.Enqueue(new Event { type = EventType.MouseDown, mousePosition = new Vector2(fromX, 300) });
		Engine.GuiEvents.Enqueue(new Event { type = EventType.MouseUp, mousePosition = new Vector2(toX, 300) });
		GameTest.Frames(40);
	}

	/// <summary>
	/// Counts the active children under tHearts; the tests expect it to match GetPlayerHp, for
	/// example 2 hearts at level 3 and 5 at level 5.
	/// </summary>
	static int Hearts(UISelectController sel)
	{
		int n = 0;
		foreach (Transform t in sel.tHearts) {
			n += t.gameObject.activeSelf ? 1 : 0;
		}
		return n;
	}

	/// <summary>
	/// Gives the pair joined by an underscore, such as "huangbo_1", to compare with the expected
	/// current character.
	/// </summary>
	static string Current()
	{
		return CharacterMgr.instance.GetCharacterId() + "_" + CharacterMgr.instance.GetBehaviourId();
	}

	[Fact]
	public void SelectShowsTheCardSwipesToTheNextCharacterAndTheChoiceIsSaved()
	{
		GameTest.Start();
		// Behaviour 4 of xuzheng is locked and priced in diamonds, so the card shows its 6000
		// price with the diamond icon and the unlock button rather than level-up.
		UISelectController sel = ShowSelect("xuzheng", "4");
		Assert.Equal("穿越者", Text(sel, "left/role_info/name"));
		Assert.Equal("6000", sel.labelUnlockMoney.text);
		Assert.Equal(UISelectController.SPRITE_DIAMOND_ICON, sel.spriteMoneyIcon.spriteName);
		Assert.True(sel.UnlockButton.activeSelf);
		Assert.False(sel.LvupButton.activeSelf);

		// A rightward swipe moves on to huangbo_1, whose level 1 card shows a 20% gold and
		// prop-time bonus, one heart and the level-up button.
		Swipe(100, 200);
		Assert.Equal("huangbo_1", Current());
		Assert.Equal("耿浩", Text(sel, "left/role_info/name"));
		Assert.Equal("LV 1", Text(sel, "left/role_info/level/Label"));
		Assert.Equal(" + 20%", Text(sel, "left/role_info/ability/moneyValue"));
		Assert.Equal("自行车 摩托车时间", sel.labelAbility_propTime.text);
		Assert.Equal(" + 20%", sel.labelAbility_PropTimeGain.text);
		Assert.Equal(1, Hearts(sel));
		Assert.True(sel.LvupButton.activeSelf);
		Assert.False(sel.unlockMoneyParent.activeSelf);
		Assert.True(sel.Model[4].activeSelf);
		Assert.Empty(Engine.Exceptions);

		// The run saves the player when it pauses or ends.
		CharacterMgr.instance.SavePlayerInfo();
		// The check after the restart depends on the SavePlayerInfo call above having stored the
		// choice.
		GameTest.Restart();
		Assert.Equal("huangbo_1", Current());
	}

	[Fact]
	public void TheCardShowsEachWayToGetALockedCharacterAndShortSwipesAreIgnored()
	{
		GameTest.Start();
		UISelectController sel = ShowSelect("xuzheng", "1");
		Swipe(200, 196);
		Assert.Equal("xuzheng_1", Current());

		// Left from the first model goes round to the last.
		Swipe(200, 100);
		// From xuzheng_1, yuanquan is reached; it is unlocked with oranges, so the orange button
		// replaces the diamond one and its label gives 0 of 88 oranges or 4800.
		Assert.Equal("yuanquan_1", Current());
		Assert.True(sel.UnlockWithOrangeButton.activeSelf);
		Assert.False(sel.UnlockButton.activeSelf);
		Assert.Equal("0/88 或 4800", sel.labelUnlockOrange.text);

		Swipe(200, 100);
		Swipe(200, 100);
		Assert.Equal("zhoudongyu_1", Current());
		// zhoudongyu's unlock asks for a 5000 m record plus 400, which the distance test below
		// shows being paid in diamonds.
		Assert.Equal("5000米+400", sel.labelUnlockMoney.text);

		Swipe(200, 100);
		Assert.Equal("shenminv_1", Current());
		Assert.Equal(" + ？%", Text(sel, "left/role_info/ability/moneyValue"));
		// For shenminv the bonus shows a question mark and neither the start nor the diamond
		// unlock button is shown.
		Assert.False(sel.btnStart.activeSelf);
		Assert.False(sel.UnlockButton.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void UnlockOnTheSelectScreenWithDiamondsIsKept()
	{
		GameTest.Start();
		UISelectController sel = ShowSelect("xuzheng", "2");
		CharacterMgr.instance.AddDiamond(4000);
		Click(sel.UnlockButton);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		// 4000 diamonds less the 3600 price leaves 400, seen both in the balance and in the
		// top-right label.
		Assert.Equal(400, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(LocalLang.UNLOCK_SUC, ToastText());
		Assert.True(sel.LvupButton.activeSelf);
		Assert.False(sel.UnlockButton.activeSelf);
		Assert.Equal("400", Text(sel, "top_right/diamond/Label"));
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("xuzheng", "2"));
		Assert.Equal(400, CharacterMgr.instance.GetDiamondNum());
	}

	[Fact]
	public void ShortOfDiamondsTheUnlockOffersADiamondPackPaidOnlyThroughPay()
	{
		GameTest.Start();
		UISelectController sel = ShowSelect("huangbo", "2");
		// With no diamonds the press opens an offer of shop item 153; btnLeft without a pay answer
		// leaves it unpaid, the character locked and an afford-fail toast.
		Click(sel.UnlockButton);
		ShopItem pack = ShopMgr.instance.GetShopItemById("153");
		Assert.Equal(string.Format(LocalLang.UNLOCK_COMMON, pack.name, 15), TipPress("btnLeft"));
		Assert.False(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(LocalLang.AFFORD_FAIL, ToastText());

		Click(sel.UnlockButton);
		// Set before the press so the pay started by btnLeft succeeds; the test expects 4200 from
		// the pack less 3600 for the unlock, so 600 remain.
		PayOutInterface.NextAnswer = 1;
		TipPress("btnLeft");
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(4200 - 3600, CharacterMgr.instance.GetDiamondNum());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheDistanceAndOrangeCharactersUnlockOnlyByTheirRules()
	{
		GameTest.Start();
		UISelectController sel = ShowSelect("zhoudongyu", "1");
		// The 400 diamonds are not enough alone: at a 0 or 4999 m record the tip reports the
		// record and nothing unlocks; at 5000 m the unlock goes through and the 400 are spent,
		// leaving 0.
		CharacterMgr.instance.AddDiamond(400);
		Click(sel.UnlockButton);
		Assert.False(CharacterMgr.instance.IsUnlocked());
		Assert.Contains("当前纪录:0米", TipPress("btnMiddle"));
		DistanceMgr.i.SaveMaxDistanceToday(4999);
		Click(sel.UnlockButton);
		Assert.Contains("当前纪录:4999米", TipPress("btnMiddle"));
		Assert.False(CharacterMgr.instance.IsUnlocked());
		DistanceMgr.i.SaveMaxDistanceToday(5000);
		Click(sel.UnlockButton);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());

		// sel now shows yuanquan, priced 88 oranges: 87 is refused, one more unlocks it and all 88
		// are spent.
		ShowSelect("yuanquan", "1");
		OrangeMng.Instance.AddOrange(87);
		Click(sel.UnlockWithOrangeButton);
		Assert.Contains("当前已经有：87个", TipPress("close"));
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
		GameTest.Start();
		// No offer before any 5000 m record; saving 100 after 5000 keeps the maximum at 5000, and
		// the offer then shows.
		Assert.False(UnLockTip.i.ShowTip(null));
		DistanceMgr.i.SaveMaxDistanceToday(5000);
		DistanceMgr.i.SaveMaxDistanceToday(100);
		Assert.Equal(5000, DistanceMgr.i.MaxDistance);
		bool done = false;
		// The callback runs once the unlock is paid, setting done; afterwards zhoudongyu is
		// current and the offer is not shown again.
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
		GameTest.Start();
		ShowSelect("beautifulgirl", "1");
		UIUnlockCharacter panel = UIController.instance.hUIUnlockCharacter;
		// The panel opens for the locked beautifulgirl_1; after one frame, get with 4800 diamonds
		// buys it, makes it current and sets ImmediateGame.
		UIController.instance.ShowhUnlockCharacterTip();
		GameTest.Frames(1);
		CharacterMgr.instance.AddDiamond(4800);
		Click(panel.get);
		Assert.True(CharacterMgr.instance.CharacterIsUnlock("beautifulgirl", "1"));
		Assert.Equal("beautifulgirl_1", Current());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.True(MyApplication.i.ImmediateGame);
		Assert.Empty(Engine.Exceptions);

		GameTest.Start();
		ShowSelect("huangbo", "3");
		UIController.instance.ShowhUnlockCharacterTip();
		GameTest.Frames(1);
		// After a fresh start on huangbo_3, cancel leaves an unlocked character current and
		// ImmediateGame still set.
		Click(UIController.instance.hUIUnlockCharacter.cancle);
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.True(MyApplication.i.ImmediateGame);
	}

	[Fact]
	public void LevelUpWithGoldRaisesTheLevelAndItsBonusesAndIsKept()
	{
		GameTest.Start();
		UISelectController sel = ShowSelect("xuzheng", "1");
		// 45000 gold covers two steps: the panel shows 10000 for level 2, and the 5000 left after
		// both means the second step cost 30000.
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
		// Each level adds 20% to both the gold and prop-time gain, so level 3 gives 0.6 and hp
		// reaches 2.
		Assert.Equal(0.6f, CharacterMgr.instance.GetDoubleGoldPercentage(), 4);
		Assert.Equal(0.6f, CharacterMgr.instance.GetPropTimeGain(), 4);
		Assert.Equal(2, CharacterMgr.instance.GetPlayerHp());

		// The panel's leave tween ends in CloseAfterAction.
		lvup.CloseAfterAction();
		Assert.Equal("LV 3", Text(sel, "left/role_info/level/Label"));
		Assert.Equal(" + 60%", Text(sel, "left/role_info/ability/moneyValue"));
		Assert.Equal(2, Hearts(sel));
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(3, CharacterMgr.instance.GetPlayerLevel());
		Assert.Equal(0.6f, CharacterMgr.instance.GetDoubleGoldPercentage(), 4);
	}

	[Fact]
	public void LevelUpShortOfGoldOrPaidInMoneyHappensOnlyWhenPaid()
	{
		GameTest.Start();
		UISelectController sel = ShowSelect("huangbo", "1");
		Click(sel.LvupButton);
		UILevelUp lvup = UIController.instance.hUILevelup;
		// With no gold the first press offers a gold pack left unpaid at level 1; paying on the
		// second press raises the level to 2 yet leaves gold at 0.
		Click(lvup.btnLvUp);
		Assert.Equal("您的金币不足，马上获取超值金币包！只要5元哦!", TipPress("btnLeft"));
		Assert.Equal(1, CharacterMgr.instance.GetPlayerLevel());
		Click(lvup.btnLvUp);
		PayOutInterface.NextAnswer = 1;
		TipPress("btnLeft");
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
		// The paid max press goes from 2 to 5, giving 5 hp and a 100% gold gain; a further
		// LevelUpOneByOne keeps it at 5.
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
		GameTest.Start();
		// Yesterday was day 5 of the sign-in, so today is the trial day.
		LastSignIn(-1, 5);
		// After the restart the board shows; signing in picks a locked character, gives it 3
		// trials and makes it current.
		GameTest.Restart();
		Assert.True(UIController.instance.hUISignIn.gameObject.activeSelf);
		UIController.instance.hUISignIn.UIClickSignInBtn();
		FreeTrialPlayerInfo got = CharacterFreeTrial.instance.GetLastRandomPlayer();
		Assert.False(CharacterMgr.instance.CharacterIsUnlock(got.playerId, got.behaviourId));
		Assert.Equal(3, CharacterFreeTrial.instance.GetFreeTrialNum(got.playerId, got.behaviourId));
		Assert.Equal(got.playerId + "_" + got.behaviourId, Current());

		UISelectController sel = UIController.instance.hSelectorController;
		UIController.instance.ShowSelectorLayer();
		// The start button shows the trial count instead of an unlock; starting spends one, 3 to
		// 2, closes the select layer, and 2 remains after a restart.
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
		GameTest.Start();
		UISelectController sel = ShowSelect("xuzheng", "2");
		// Locked, with no trials and no diamonds, starting offers the diamond pack; btnRight
		// declines it, so the character stays locked and the select layer open.
		Click(sel.btnStart);
		Assert.Equal(string.Format(LocalLang.UNLOCK_COMMON, ShopMgr.instance.GetShopItemById("153").name, 15), TipPress("btnRight"));
		Assert.False(CharacterMgr.instance.IsUnlocked());
		Assert.True(sel.gameObject.activeSelf);

		CharacterMgr.instance.AddDiamond(3600);
		// With the 3600 price in hand the offer becomes a direct unlock; btnMiddle pays it, leaves
		// 0 and goes on to start.
		Click(sel.btnStart);
		Assert.Equal("马上解锁，只要3600坏猴币！", TipPress("btnMiddle"));
		Assert.True(CharacterMgr.instance.IsUnlocked());
		Assert.Equal(0, CharacterMgr.instance.GetDiamondNum());
		Assert.False(sel.gameObject.activeSelf);

		ShowSelect("xuzheng", "2");
		// Now unlocked, xuzheng_2 starts without spending the trial just added, which stays at 1.
		CharacterFreeTrial.instance.AddFreeTrialNum("xuzheng", "2", 1);
		Click(sel.btnStart);
		Assert.Equal(1, CharacterFreeTrial.instance.GetFreeTrialNum("xuzheng", "2"));
		Assert.Empty(Engine.Exceptions);
	}
}
