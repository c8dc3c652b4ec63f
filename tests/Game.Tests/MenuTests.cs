using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Jobs 2 (settings), 3 (difficulty), 14 (notice), 26 (pay, share, gift centre), 27 (package
/// check), 28 (debug panel).
/// </summary>
public class MenuTests
{
	static GameObject StartButton(string path)
	{
		return Find(UIController.instance.hStartController, path);
	}

	/// <summary>
	/// A fresh game past the first day's sign-in board, on the start screen.
	/// </summary>
	static UIController StartScreen()
	{
		GameTest.Start();
		UIController.instance.hUISignIn.UIClickSignInBtn();
		return UIController.instance;
	}

	[Fact]
	public void SettingsAreKeptAndAppliedAndTheTutorialResetAsksOnTheStartScreen()
	{
		UIController ui = StartScreen();
		Click(StartButton("top_left/Animation/btn_setting"));
		UISetting setting = ui.hSetting;
		Assert.True(Shown(setting));
		Click(setting.bMusic);
		Click(setting.bSound);
		Assert.False(SoundManagerCS.Instence().isMusicEnabled());
		Assert.False(SoundManagerCS.Instence().isSoundEnabled());
		Click(setting.bCall);
		Assert.True(setting.tipCallClose.activeSelf);
		Assert.Equal(LocalLang.TurnOffPush, ToastText());
		setting.UIClickClose();
		Assert.True(Shown(ui.hStartController));

		// About: the version with the channel, and the default notice.
		ui.showSetting();
		Click(setting.bAbout);
		Assert.True(Shown(ui.hAbout));
		Assert.Equal("V1.0.0.000000", ui.hAbout.labelVersion.text);
		Assert.StartsWith("本游戏的版权归", ui.hAbout.labelAssert.text);
		Click(ui.hAbout.bClose);
		Assert.True(Shown(setting));

		// A new process: the toggles come back and reach the sound manager before the panel opens.
		GameTest.Restart();
		setting = UIController.instance.hSetting;
		Assert.Equal(new[] { false, false, false }, setting.bSettingData);
		Assert.False(SoundManagerCS.Instence().isMusicEnabled());
		Assert.False(SoundManagerCS.Instence().isSoundEnabled());

		// Tutorial reset: guide saves cleared, the game starts again and the start screen asks.
		DataSave.SetInt("needGuide", 1);
		UIController.instance.showSetting();
		Click(setting.bNovice);
		Assert.Equal(0, DataSave.GetInt("needGuide", -1));
		Assert.True(GuideStatic.instance.isAutoGuide);
		GameTest.LoadLevel();
		Assert.True(Shown(UIController.instance.hStartController));
		Assert.Equal("已重置教程！是否马上开始？", TipPress("btnRight"));
		Assert.False(GuideStatic.instance.isAutoGuide);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void DifficultyIsChosenKeptPopsUpOnceAndHardGivesAFifthMoreGold()
	{
		UIController ui = StartScreen();
		Click(StartButton("bottom_right/Animation/btn_difficulty"));
		UIDifficulty panel = ui.hUIDifficulty;
		Assert.True(Shown(panel));
		Assert.True(panel.buttonNormal_0.activeSelf);
		Assert.False(panel.buttonNormal_1.activeSelf);
		Click(panel.buttonHard_1);
		Assert.True(GameDifficulty.Instance.IsHard);
		Assert.True(panel.buttonHard_0.activeSelf);
		Assert.False(panel.buttonNormal_0.activeSelf);
		panel.UIClickButtonClose();
		Assert.True(Shown(ui.hStartController));
		ResultMgr.i.AddGoldInGame(150);
		Assert.Equal(30, ResultMgr.i.GetGoldInGameDifficultyAddition());

		// Tutorial done: the select screen's start pops the panel up once, before the run.
		DataSave.SetInt("needGuide", 1);
		GameTest.Restart();
		Assert.True(GameDifficulty.Instance.IsHard);
		Assert.True(GameDifficulty.Instance.CanAutoPopup());
		UIController.instance.hSelectorController.StartDifficulty();
		Assert.True(Shown(UIController.instance.hUIDifficulty));
		Assert.True(UIController.instance.hUIDifficulty.buttonHard_0.activeSelf);
		GameTest.Restart();
		Assert.False(GameDifficulty.Instance.CanAutoPopup());
		Assert.Empty(Engine.Exceptions);
	}

	/// <summary>
	/// Frames until the condition holds (an answer from another thread), at most ms milliseconds.
	/// </summary>
	static void FramesUntil(Func<bool> condition, int ms = 5000)
	{
		for (int i = 0; i < ms / 10 && !condition(); i++) {
			System.Threading.Thread.Sleep(10);
			Engine.Step();
		}
	}

	[Fact]
	public void TheServerNoticeShowsOnceOverTheStartScreen()
	{
		string file = Path.Combine(Path.GetTempPath(), "notice-" + Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(file, "{\"status\":0,\"content\":\"公告#第二行\",\"skip\":1}");
		NoticeServer server = NoticeServer.Start(new Uri(NodeSelf.SERVER_ADDRESS).Port, file);
		try {
			GameTest.Start();
			UIController ui = UIController.instance;
			FramesUntil(() => NoticeMng.Instance.NoticeText != string.Empty);
			// The answer came while the sign-in board was up: the notice waits for the start screen.
			Assert.False(Shown(ui.hUINotice));
			ui.hUISignIn.UIClickSignInBtn();
			Assert.True(Shown(ui.hUINotice));
			Assert.Equal("公告\n第二行", ui.hUINotice.labelNotice.text);
			Assert.True(ui.hUINotice.btnClose.activeSelf);
			Click(ui.hUINotice.btnOk);
			Assert.True(Shown(ui.hStartController));

			// Shown once a session: the start screen of the next scene load neither asks nor shows.
			MyApplication.i.RestartToStart();
			GameTest.LoadLevel();
			GameTest.Frames(10);
			Assert.False(Shown(UIController.instance.hUINotice));
			Assert.Empty(Engine.Exceptions);

			// A new session, no notice on the server (10004): nothing shown.
			File.WriteAllText(file, "");
			GameTest.Restart();
			FramesUntil(() => false, 500);
			Assert.False(Shown(UIController.instance.hUINotice));
			Assert.Equal(string.Empty, NoticeMng.Instance.NoticeText);
			// A carrier build does not ask.
			ChannelMgr.Channel = ChannelMgr.CM;
			File.WriteAllText(file, "{\"status\":0,\"content\":\"公告\",\"skip\":0}");
			NoticeMng.Instance.RequestNotice();
			FramesUntil(() => false, 500);
			Assert.Equal(string.Empty, NoticeMng.Instance.NoticeText);
			Assert.Empty(Engine.Exceptions);
		} finally {
			server.Stop();
			File.Delete(file);
		}
	}

	[Fact]
	public void PayAnswersUnpaidEvenWithTheDebugLogOnAndOnlyTheTestsPaidAnswerPays()
	{
		StartScreen();
		int spent = BI.instance.getLocal(BI.Event.Money);
		int paid = 0, failed = 0;
		PayMgr.i.Pay("150", () => paid++, () => failed++);
		Assert.Equal(0, paid);
		Assert.Equal(1, failed);
		Assert.Equal(LocalLang.AFFORD_FAIL, ToastText());
		Assert.False(UILoading.i.gameObject.activeSelf);

		// The debug bypass needs a debug build too, which this is not: still the pay SDK's answer.
		Debuger.EnableLog = true;
		PayMgr.i.Pay("150", () => paid++, () => failed++);
		Assert.Equal(0, paid);
		Assert.Equal(2, failed);
		Debuger.EnableLog = false;

		PayOutInterface.NextAnswer = 1;
		PayMgr.i.Pay("150", () => paid++, () => failed++);
		Assert.Equal(1, paid);
		Assert.Equal(2, failed);
		Assert.Equal(spent + 2, BI.instance.getLocal(BI.Event.Money));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ShareGiftCentreRedeemAndQuitReachTheirAndroidSide()
	{
		UIController ui = StartScreen();
		bool shared = false;
		ShareScript.i.ShareToWechat(ShareScript.i.shareTxt, ShareScript.i.shareUrl, "share/share1.jpg", true, () => shared = true);
		Assert.False(shared);
		Assert.Equal("分享失败", ToastText());

		// The 360 build asks the gift centre SDK at the start screen: not installed, no entry.
		ChannelMgr.Channel = ChannelMgr.QIHOO;
		MyApplication.i.RestartToStart();
		GameTest.LoadLevel();
		ui = UIController.instance;
		Assert.False(ui.hStartController.btn_QiHoo.activeSelf);
		// Its other answers: installable shows the entry and the download text, which fails for
		// want of a network; a gift ready shows the entry again.
		UnityPlayer.UnitySendMessage("GiftScript", "GiftWhether", "1");
		Assert.Equal("下载游戏中心，领取礼包！", ui.hUIQiHoo.labelGift.text);
		Assert.True(ui.hStartController.btn_QiHoo.activeSelf);
		GiftScript.instance.CallJavaDownLoadQiHoo();
		Assert.Equal("你的网络可能不通哦~", ToastText());
		UnityPlayer.UnitySendMessage("GiftScript", "GiftWhether", "3");
		Assert.True(ui.hStartController.btn_QiHoo.activeSelf);
		Assert.Equal("礼包已就绪，马上领取！", ui.hUIQiHoo.labelGift.text);
		ChannelMgr.Channel = ChannelMgr.DEFAULT;

		// More games only for two carriers; redeem and feedback go to the Android side; close quits.
		Assert.False(StartButton("top_left/Animation/btn_moregame").activeSelf);
		Click(StartButton("top_left/Animation/btn_gift"));
		Click(StartButton("top_left/Animation/btn_feedback"));
		Assert.False(Engine.QuitRequested);
		Click(StartButton("top_right/Animation/btn_close"));
		Assert.True(Engine.QuitRequested);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ThePackageCheckRefusesWithoutThePackagesDigest()
	{
		StartScreen();
		// The CU build skips the check.
		ChannelMgr.Channel = ChannelMgr.CU;
		GameTest.Add<JNI>("JNI");
		GameTest.Frames(3);
		Assert.False(Engine.QuitRequested);
		ChannelMgr.Channel = ChannelMgr.DEFAULT;
		GameTest.Add<JNI>("JNI");
		GameTest.Frames(3);
		Assert.True(Engine.QuitRequested);
		Assert.Empty(Engine.Exceptions);
	}

	static void ClickDebugItem(string text)
	{
		foreach (UILabel label in UIDebug.i.GetComponentsInChildren<UILabel>()) {
			if (label.gameObject.name == "progress" && label.text.EndsWith(". " + text)) {
				Click(label.gameObject);
				return;
			}
		}
		throw new Exception("no debug item " + text);
	}

	[Fact]
	public void TheDebugPanelShowsOnlyWithTheLogOnAndItsCheatsReachTheManagers()
	{
		StartScreen();
		Assert.Null(UIDebug.i);
		Assert.False(Scene.Get<UIDebug>().gameObject.activeSelf);

		// A session with the log on (the scene's panel was not closed in it).
		Debuger.EnableLog = true;
		DebugData.UIDebugClosed = false;
		MyApplication.i.RestartToStart();
		GameTest.LoadLevel();
		Assert.NotNull(UIDebug.i);
		Assert.True(UIDebug.i.gameObject.activeSelf);
		UIDebug.i.UI_DebugScrollView();
		int gold = CharacterMgr.instance.GetGoldNum();
		int diamonds = CharacterMgr.instance.GetDiamondNum();
		ClickDebugItem("添加1000金币");
		ClickDebugItem("添加1000猴子币");
		ClickDebugItem("增加10个桔子");
		ClickDebugItem("免费打靶");
		Assert.Equal(gold + 1000, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(diamonds + 1000, CharacterMgr.instance.GetDiamondNum());
		Assert.Equal(10, OrangeMng.Instance.OrangeCount);
		Assert.Equal(1, LotteryMng.Instance.FreeLotteryCount);
		ClickDebugItem("免费/花钱");
		Assert.False(Debuger.EnableLog);
		ClickDebugItem("我要截图模式");
		Assert.False(UIDebug.i.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}
}
