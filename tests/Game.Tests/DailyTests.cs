using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Jobs 10 (sign-in), 11 (missions and experience level), 12 (achievements), 13 (lottery and tickets).
/// </summary>
public class DailyTests
{
	/// <summary>
	/// The board's seven day slots, each with its day prefab.
	/// </summary>
	static UISignIn SignInBoard()
	{
		UISignIn board = UIController.instance.hUISignIn;
		board.signInItems = new UISignInItem[SignInMng.SIGNIN_MAXDAY];
		for (int i = 0; i < board.signInItems.Length; i++) {
			UISignInItem item = new GameObject("day" + i).AddComponent<UISignInItem>();
			item.transform.parent = board.transform;
			item.myPrefab = Scene.ItemPrefab("SignInDay", "did_current", "not_current", "label_day:UILabel", "bonus_icon:UISprite", "did_reward", "label_count:UILabel");
			item.myPrefab.AddComponent<TweenScale>();
			board.signInItems[i] = item;
		}
		board.SetActive(true);
		return board;
	}

	static Transform Slot(UISignIn board, int i)
	{
		return board.signInItems[i].transform.GetChild(0);
	}

	[Fact]
	public void SignInGivesTodaysRewardOnceThenTheNextDaysTheNext()
	{
		GameTest.Start();
		UISignIn board = SignInBoard();
		Assert.Equal(1, SignInMng.Instance.TodaySignIn);
		Transform first = Slot(board, 0);
		Assert.True(Find(first, "did_current").activeSelf);
		Assert.Equal("第一天", Text(first, "label_day"));
		Assert.Equal("600", Text(first, "label_count"));
		Assert.Equal("ui_icon_coins", first.FindChild("bonus_icon").GetComponent<UISprite>().spriteName);

		board.UIClickSignInBtn();
		Assert.Equal(600, CharacterMgr.instance.GetGoldNum());
		Assert.False(board.gameObject.activeSelf);
		Assert.False(SignInMng.Instance.HaveSignIn());
		board.UIClickSignInBtn();
		Assert.Equal(600, CharacterMgr.instance.GetGoldNum());

		// Launched again the same day: no board. The next day: day two, a magnet.
		GameTest.Restart();
		Assert.False(UIController.instance.hUISignIn.gameObject.activeSelf);
		LastSignIn(-1, 1);
		GameTest.Restart();
		board = SignInBoard();
		Assert.True(board.gameObject.activeSelf);
		Assert.Equal(2, SignInMng.Instance.TodaySignIn);
		Assert.True(Find(Slot(board, 0), "did_reward").activeSelf);
		Assert.True(Find(Slot(board, 1), "did_current").activeSelf);
		board.UIClickSignInBtn();
		Assert.Equal(1, CharacterMgr.instance.GetPropMagnetNum());
		Assert.Equal(600, CharacterMgr.instance.GetGoldNum());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SignInCycleEndsWithDiamondsAndStartsOver()
	{
		GameTest.Start();
		UIController.instance.hUISignIn.UIClickSignInBtn();

		// Day seven (day six's trial: CharacterTests): 100 diamonds.
		LastSignIn(-1, 6);
		GameTest.Restart();
		UIController.instance.hUISignIn.UIClickSignInBtn();
		Assert.Equal(100, CharacterMgr.instance.GetDiamondNum());

		// After day seven the cycle starts over, every day claimable again.
		LastSignIn(-1, 7);
		GameTest.Restart();
		Assert.Equal(1, SignInMng.Instance.TodaySignIn);
		UIController.instance.hUISignIn.UIClickSignInBtn();
		Assert.Equal(1200, CharacterMgr.instance.GetGoldNum());

		// Two days missed: back to day one.
		LastSignIn(-3, 3);
		GameTest.Restart();
		Assert.Equal(1, SignInMng.Instance.TodaySignIn);
		Assert.True(UIController.instance.hUISignIn.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void MissionsFinishFromTheRunsEventsAndLevelUp()
	{
		GameTest.Start();
		UIPauseController pause = UIController.instance.hPauseController;
		BI.instance.add(BI.Event.GoldCollect, 500);
		Assert.Equal("任务:收集500个金币  已完成", UIController.instance.hUIMsgView.labelMsg.text);
		pause.SetActive(true);
		Assert.StartsWith("收集500个金币  [00FF00]已完成[-]\n一局中得到1000分\n", pause.labelMission.text);

		// The score mission counts one run only.
		BI.instance.add(BI.Event.ScoreGained, 600);
		BI.instance.GameEventStart();
		BI.instance.add(BI.Event.ScoreGained, 600);
		Assert.Equal(2, MissionMng.Instance.GetCurrentUnFinishMissionList().Count);
		BI.instance.add(BI.Event.ScoreGained, 400);
		BI.instance.add(BI.Event.DoubleGoldGained, 2);

		// All three done on the menu: level 2, with its score addition.
		Assert.Equal(2, ExperienceMng.Instance.ExpLevel);
		Click(UIController.instance.hStartController, "bottom_right/Animation/btn_mission");
		UIMission mission = UIController.instance.hUIMission;
		Assert.True(mission.gameObject.activeSelf);
		Assert.Equal("Lv.2", mission.labelLevel.text);
		Assert.Equal("+5%", mission.labelAddition.text);
		Assert.Equal(0.05f, ExperienceMng.Instance.GetCurScoreAddition(), 3);
		Assert.Equal("4000", mission.labelFinishCost.text);
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(2, ExperienceMng.Instance.ExpLevel);
		Assert.Equal(3, MissionMng.Instance.GetCurrentUnFinishMissionList().Count);
		// This build's level 2 keeps the tunnel mission, which only the CT channel's overlay replaces.
		Assert.Contains(MissionMng.Instance.GetCurrentUnFinishMissionList(), m => m.ExpDesc == "进入隧道2次");
	}

	[Fact]
	public void MissionFinishButtonCostsGoldKeepsTheTotalsAndTheLevelStopsAtThirty()
	{
		GameTest.Start();
		UIMission mission = UIController.instance.hUIMission;
		// The panel's three mission lines.
		mission.labelMissions = new UILabel[3];
		for (int i = 0; i < mission.labelMissions.Length; i++) {
			mission.labelMissions[i] = new GameObject("mission" + i).AddComponent<UILabel>();
		}
		// 15000 m run in earlier runs; level 2 asks for 1000 m in one run.
		BI.instance.add(BI.Event.ParkourDistance, 15000);
		BI.instance.GameEventStart();
		ExperienceMng.Instance.ExpLevelUp();
		mission.SetActive(true);
		Assert.Equal("4000", mission.labelFinishCost.text);

		// Short of the 4000 gold: the gold pack is offered, unpaid, nothing finished.
		Click(mission.btnFinish);
		TipPress("btnLeft");
		Assert.Equal(3, MissionMng.Instance.GetCurrentUnFinishMissionList().Count);

		CharacterMgr.instance.AddGold(4500);
		Click(mission.btnFinish);
		Assert.Equal(500, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(2, MissionMng.Instance.GetCurrentUnFinishMissionList().Count);
		Assert.Equal("一局中跑1000米  [00FF00]已完成[-]", mission.labelMissions[0].text);
		// Finished as if run: the lifetime distance grows, the gold spent counts.
		Assert.Equal(16000, BI.instance.getLocal(BI.Event.ParkourDistance));
		Assert.Equal(4000, BI.instance.getLocal(BI.Event.GoldCost));

		// Level 3 asks for 2000 gold spent in all: the next spending finishes it.
		ExperienceMng.Instance.ExpLevelUp();
		CharacterMgr.instance.AddGold(-100);
		Assert.Equal(2, MissionMng.Instance.GetCurrentUnFinishMissionList().Count);

		for (int i = 0; i < 40; i++) {
			ExperienceMng.Instance.ExpLevelUp();
		}
		Assert.Equal(30, ExperienceMng.Instance.ExpLevel);
		Assert.False(MissionMng.Instance.ShouldLevelUp());
		Assert.Equal(1.45f, ExperienceMng.Instance.GetCurScoreAddition(), 3);
		Assert.Empty(Engine.Exceptions);
	}

	/// <summary>
	/// The achievement panel's grid, reward button and labels, and its row prefab.
	/// </summary>
	static UIAchievement AchievementPanel()
	{
		UIAchievement panel = UIController.instance.hUIAvhievement;
		panel.achievementItemPrefab = Scene.ItemPrefab("AchievementItem", "star_light_0", "star_light_1", "star_light_2", "star_gray_0", "star_gray_1", "star_gray_2", "name:UILabel", "desc:UILabel", "progress:UILabel");
		// The stars start hidden; the panel shows the ones that apply.
		foreach (Transform star in panel.achievementItemPrefab.transform) {
			star.gameObject.SetActive(!star.name.StartsWith("star"));
		}
		return panel;
	}

	[Fact]
	public void AchievementsGiveStarsAndTheirDiamondBonusOnce()
	{
		GameTest.Start();
		UIAchievement panel = AchievementPanel();
		// Five achievements: gold, diamonds, distance, a character, seven days signed in.
		CharacterMgr.instance.AddGold(1000);
		CharacterMgr.instance.AddDiamond(20);
		BI.instance.add(BI.Event.ParkourDistance, 1000);
		BI.instance.add(BI.Event.UnlockRoles, 1);
		BI.instance.set(BI.Event.SignInDaily, 7);

		Click(UIController.instance.hStartController, "bottom_left/Animation/btn_achievement");
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal(5, AchievementMng.Instance.AchievedCount);
		Assert.Equal("10", Text(panel, "center/back/btn_reward/label_reward"));
		Assert.Equal("领取", Text(panel, "center/back/btn_reward/label_progress"));
		Transform gold = Find(panel, "center/back/scorll_view/grid").transform.GetChild(1);
		Assert.True(Find(gold, "star_light_0").activeSelf);
		Assert.False(Find(gold, "star_light_1").activeSelf);
		Assert.Equal("进度1000/10000", Text(gold, "progress"));

		Click(panel, "center/back/btn_reward");
		Assert.Equal(20 + 10, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal("5/10", Text(panel, "center/back/btn_reward/label_progress"));
		Click(panel, "center/back/btn_reward");
		Assert.Equal(30, CharacterMgr.instance.GetDiamondNum());
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.Equal(5, AchievementMng.Instance.AchievedCount);
		Assert.Equal(0, AchievementMng.Instance.GetAchievementBonus());
		Assert.Equal("20", AchievementMng.Instance.GetNextAchieveBonus()["bonus"]);
	}

	/// <summary>
	/// What each prize kind of the lottery tables counts.
	/// </summary>
	static Dictionary<string, int> Holdings()
	{
		CharacterMgr c = CharacterMgr.instance;
		return new Dictionary<string, int> {
			{ "Gold", c.GetGoldNum() }, { "Car", c.GetPropCarNum() }, { "Magent", c.GetPropMagnetNum() }, { "Motor", c.GetPropAutoBikeNum() },
			{ "Dash", c.GetPropSpeedFastNum() }, { "Diamond", c.GetDiamondNum() }, { "Orange", OrangeMng.Instance.OrangeCount },
		};
	}

	/// <summary>
	/// The prize shown is the one given: its kind went up by its amount, nothing else changed
	/// (but the gold spent).
	/// </summary>
	static void AssertPrize(Dictionary<string, int> before, int goldSpent)
	{
		string shown = UIController.instance.hUILotteryReward.labelReward.text;
		Assert.True(UIController.instance.hUILotteryReward.gameObject.activeSelf);
		csvDataParent table = dataManage.Instance("Data_Lottery_Orange");
		int row = 0;
		while (table.get(row, "description") != shown) {
			row++;
		}
		Dictionary<string, int> after = Holdings();
		foreach (KeyValuePair<string, int> kv in before) {
			int won = kv.Key == table.get(row, "name") ? table.getInt(row, "param") : 0;
			Assert.Equal(kv.Value + won - (kv.Key == "Gold" ? goldSpent : 0), after[kv.Key]);
		}
	}

	[Fact]
	public void LotteryShotSpendsAFreeDrawThenGold()
	{
		GameTest.Start();
		LotteryMng.Instance.AddFreeLottery(1);
		Click(UIController.instance.hStartController, "bottom_left/Animation/btn_lottery");
		UILottery lottery = UIController.instance.hUILottery;
		Assert.True(lottery.gameObject.activeSelf);
		Assert.Equal("1", lottery.labelFreeCount.text);
		Assert.Equal("免费", lottery.labelPrice.text);

		Dictionary<string, int> before = Holdings();
		Click(lottery.btnFire);
		Assert.Equal(0, LotteryMng.Instance.FreeLotteryCount);
		Assert.Equal(1, BI.instance.getLocal(BI.Event.LotteryCount));
		AssertPrize(before, 0);
		Assert.Equal("1000" + LocalLang.SHOP_GOLD, lottery.labelPrice.text);

		// No free draw, too little gold: the gold pack is offered, unpaid, no shot.
		CharacterMgr.instance.AddGold(-CharacterMgr.instance.GetGoldNum());
		Click(lottery.btnFire);
		TipPress("btnLeft");
		Assert.Equal(1, BI.instance.getLocal(BI.Event.LotteryCount));

		CharacterMgr.instance.AddGold(1500);
		before = Holdings();
		Click(lottery.btnFire);
		Assert.Equal(2, BI.instance.getLocal(BI.Event.LotteryCount));
		AssertPrize(before, 1000);
		// The normal wheel's weights total 100 without its 50-gem prize: that one is never won.
		for (int i = 0; i < 100; i++) {
			Assert.NotEqual("11", LotteryMng.Instance.Draw(LotteryType.Gold)["index"]);
		}
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void NewTicketCodesAreShownOnceAndHeld()
	{
		GameTest.Start();
		TicketMng.Instance.TicketsShow.Add("A123");
		TicketMng.Instance.SaveTickets();
		UIController.instance.ShowLotteryLayer();
		UILotteryTicket shown = UIController.instance.hUILotteryTicket;
		Assert.True(shown.gameObject.activeSelf);
		Assert.Equal("[FFED33]A123", shown.labelCodes.text);
		Click(shown.btnOk);
		Assert.False(shown.gameObject.activeSelf);

		GameTest.Restart();
		Assert.Empty(TicketMng.Instance.TicketsShow);
		Assert.Equal(new[] { "A123" }, TicketMng.Instance.TicketsHave.ToArray());
		UIController.instance.ShowLotteryLayer();
		Assert.False(UIController.instance.hUILotteryTicket.gameObject.activeSelf);

		UITicket tickets = UIController.instance.hUITicket;
		tickets.prefabItem = Scene.ItemPrefab("TicketItem", "title", "code:UILabel", "back:UISprite");
		Click(UIController.instance.hStartController, "bottom_right/Animation/btn_ticket");
		Assert.True(tickets.objectDidHave.activeSelf);
		Assert.Equal("[FFED33]A123", Text(tickets.objectGrid.transform.GetChild(0), "code"));
		Assert.Equal(4, tickets.objectGrid.transform.childCount);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AfterARunTheRecordAndLotteryLeadToAFinishedMissionOrToSelect()
	{
		GameTest.Start();
		UIMission mission = UIController.instance.hUIMission;
		UINewRecord record = UIController.instance.hUINewRecord;
		UILottery lottery = UIController.instance.hUILottery;

		// No mission finished, the character unlocked, the unlock offer not due: back to select, straight on.
		record.SetActive(true);
		Click(record.btnClose);
		Assert.False(record.gameObject.activeSelf);
		Assert.False(mission.gameObject.activeSelf);
		Assert.True(MyApplication.i.ImmediateGame);
		MyApplication.i.ImmediateGame = false;

		BI.instance.add(BI.Event.GoldCollect, 500);
		record.SetActive(true);
		Click(record.btnClose);
		Assert.True(mission.gameObject.activeSelf);
		Assert.Equal(InGameScriptCS.GameState.GameOver, mission.CurState);

		mission.SetActive(false);
		lottery.CurState = InGameScriptCS.GameState.GameOver;
		UIController.instance.ShowLotteryLayer();
		Click(lottery.btnClose);
		Assert.False(lottery.gameObject.activeSelf);
		Assert.True(mission.gameObject.activeSelf);
		Assert.False(MyApplication.i.ImmediateGame);

		Click(mission.btnClose);
		Assert.False(mission.gameObject.activeSelf);
		Assert.True(MyApplication.i.ImmediateGame);
		Assert.Empty(Engine.Exceptions);
	}
}
