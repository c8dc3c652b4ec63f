using UnityEngine;
using Xunit;
using Xunit.Abstractions;
public class RunProbeTests
{
	readonly ITestOutputHelper o;
	public RunProbeTests(ITestOutputHelper o) { this.o = o; }
	[Fact]
	public void Probe()
	{
		GameTest.Start();
		var c = CharacterMgr.instance;
		o.WriteLine("id " + c.GetCharacterId() + " free m " + c.FreeMangistNum + " free s " + c.FreeSprintNum + " m " + c.GetPropMagnetNum() + " s " + c.GetPropSpeedFastNum() + " car " + c.GetPropCarNum() + " bike " + c.GetPropAutoBikeNum() + " gain " + c.GetPropTimeGain() + " keys " + c.GiveKeysNum + " onebike " + c.IsHaveOneBike() + " auto " + c.GetAutoAliveNum() + " chan " + ChannelMgr.ChannelId + " td " + UIGameRunningCtr.targetDistance);
	}
	[Fact]
	public void Probe2()
	{
		GameTest.Start();
		o.WriteLine(" chan " + ChannelMgr.ChannelId + " td " + UIGameRunningCtr.targetDistance);
	}
}
