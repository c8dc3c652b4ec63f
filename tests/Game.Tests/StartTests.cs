using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartSetsTheGameGoingAndRestartKeepsTheSaves()
	{
		GameTest.Start();
		Assert.Empty(Engine.Exceptions);
		Assert.NotNull(MyApplication.i);
		string id = CharacterMgr.instance.GetCharacterId();
		Assert.True(PlayerDataMgr.behaviourDic.ContainsKey(id));
		CharacterMgr.instance.AddGold(123);
		int gold = CharacterMgr.instance.GetGoldNum();

		GameTest.Restart();
		Assert.Equal(gold, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(id, CharacterMgr.instance.GetCharacterId());
	}
}
