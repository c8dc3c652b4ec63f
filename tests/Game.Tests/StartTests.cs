using UnityEngine;
using Xunit;
using static Play;

public class StartTests
{
	[Fact]
	public void StartSignsInFirstThenRestartsKeepTheSaves()
	{
		GameTest.Start();
		UIController ui = UIController.instance;
		string id = CharacterMgr.instance.GetCharacterId();
		Assert.True(PlayerDataMgr.behaviourDic.ContainsKey(id));
		// First day: the sign-in board covers the start screen until it is signed.
		Assert.True(Shown(ui.hUISignIn));
		Assert.False(Shown(ui.hStartController));
		ui.hUISignIn.UIClickSignInBtn();
		Assert.True(Shown(ui.hStartController));
		CharacterMgr.instance.AddGold(50);
		int gold = CharacterMgr.instance.GetGoldNum();

		// Back to select: the new scene's start screen goes straight on to character select.
		MyApplication.i.RestartToSelect();
		GameTest.LoadLevel();
		ui = UIController.instance;
		Assert.True(Shown(ui.hSelectorController));
		Assert.False(Shown(ui.hUISignIn));
		Assert.False(MyApplication.i.ImmediateGame);
		Assert.Equal(gold, CharacterMgr.instance.GetGoldNum());

		// Back to start: the start screen itself.
		MyApplication.i.RestartToStart();
		GameTest.LoadLevel();
		Assert.True(Shown(UIController.instance.hStartController));

		// A new process: signed today, so straight to the start screen, the saves kept.
		GameTest.Restart();
		Assert.True(Shown(UIController.instance.hStartController));
		Assert.Equal(gold, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(id, CharacterMgr.instance.GetCharacterId());
		Assert.Empty(Engine.Exceptions);
	}
}
