using System;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The BI events that missions and achievements count, each counted where the run makes it
/// happen: a coffin or gas jar hit, a field patch run through, the jump onto the Jetta (the round
/// and its start: RunTests; killers knocked down, waves left behind, the gold bonus banked:
/// RunEndTests).
/// </summary>
public class EventCountTests
{
	#region set-up

	/// <summary>
	/// The mission of that event at that mission level, the player raised to it as a level-up does.
	/// </summary>
	static Mission MissionAt(int level, BI.Event ev)
	{
		while (ExperienceMng.Instance.ExpLevel < level) {
			ExperienceMng.Instance.ExpLevelUp();
		}
		return MissionMng.Instance.GetCurrentMissionList().Find(m => m.ExpType == ev);
	}

	/// <summary>
	/// The first achievement of the group (Data_Achievement's group column).
	/// </summary>
	static Achievement AchievementOf(string group)
	{
		return AchievementMng.Instance.AchievementGroup[group][0];
	}

	static Collision Contact(GameObject hit, float ahead)
	{
		hit.transform.position = ControllerScriptCS.instance.transform.position + new Vector3(ahead, 0, 0);
		return new Collision { collider = hit.AddComponent<BoxCollider>() };
	}

	#endregion

	[Fact]
	public void HittingACoffinOrAGasJarIsCountedAndOtherObstaclesAreNot()
	{
		StartForARun();
		// Gas jar achievements are in the CT channel's overlay.
		ChannelMgr.Channel = ChannelMgr.CT;
		CharacterMgr.instance.LevelUpToMax();
		Assert.Equal(3, CharacterMgr.instance.GetPlayerHp());
		Achievement coffins = AchievementOf("16");
		Achievement jars = AchievementOf("17");
		Assert.Equal("撞杀马特箱子5次", coffins.ExpDesc);
		Assert.Equal("撞上煤气罐5次", jars.ExpDesc);
		Launch();

		// Each obstacle as the track holds it: its script on the element, its collider a child.
		Func<Type, GameObject> obstacle = script => {
			GameObject element = script == null ? Element((ElementsGeneratorCS.AllType)1) : Element((ElementsGeneratorCS.AllType)1, script);
			GameObject collider = new GameObject("collider");
			collider.transform.parent = element.transform;
			collider.layer = LayerMask.NameToLayer("Obstacles_lyr");
			return collider;
		};
		HitPlayer(Contact(obstacle(null), 1));
		Assert.Equal(0, coffins.CurValue);
		Assert.Equal(0, jars.CurValue);
		HitPlayer(Contact(obstacle(typeof(MoveCoffinObstacles)), 2));
		Assert.Equal(1, coffins.CurValue);
		Assert.Equal(0, jars.CurValue);
		// The last heart goes: the hit is counted all the same.
		HitPlayer(Contact(obstacle(typeof(GasJarScriptCS)), 3));
		Assert.Equal(1, coffins.CurValue);
		Assert.Equal(1, jars.CurValue);
		Assert.Equal(0, CharacterMgr.instance.GetPlayerHp());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void AnOuterPatchRunThroughCountsAFieldSceneAndACityPatchDoesNot()
	{
		StartForARun();
		// Field-scene missions are in the CT channel's overlay.
		ChannelMgr.Channel = ChannelMgr.CT;
		Mission field = MissionAt(2, BI.Event.SceneField);
		Assert.Equal("跑过野外场景2次", field.ExpDesc);
		Launch();
		ControllerScriptCS controller = ControllerScriptCS.instance;
		RunTo(controller.transform.position.x + 450);
		Assert.Equal(0, field.Progress);

		// The outer patches, pooled by PatchLoading as the patch scene comes in; the next draw of
		// the patch order puts one after its city patches.
		GameObject loading = new GameObject("PatchLoading");
		loading.SetActive(false);
		loading.AddComponent<PatchLoading>().patchPrefab = new[] { Scene.Patch(1, 300f), Scene.Patch(2, 300f), Scene.Patch(3, 300f), Scene.Patch(4, 300f) };
		loading.SetActive(true);
		for (int i = 0; i < 3000 && field.Progress == 0; i++) {
			GameTest.Frames(1);
		}
		Assert.Equal(1, field.Progress);
		bool outerBehind = false;
		foreach (Transform patch in loading.transform) {
			outerBehind |= patch.gameObject.activeSelf && patch.position.x + 300f <= controller.transform.position.x;
		}
		Assert.True(outerBehind);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheJumpOntoTheJettaCountsACarTrodden()
	{
		StartForARun();
		Mission cars = MissionAt(4, BI.Event.TreadCars);
		Assert.Equal("踩过小汽车5次", cars.ExpDesc);
		Launch();
		Transform player = ControllerScriptCS.instance.transform;
		GameObject jetta = new GameObject("jetta");
		JiedaTrigger trigger = jetta.AddComponent<JiedaTrigger>();
		trigger.target = new GameObject("roof").transform;
		trigger.target.parent = jetta.transform;
		jetta.transform.position = player.position + new Vector3(20, 0, 0);
		trigger.target.localPosition = new Vector3(0, 2, 0);
		GameTest.Frames(1);

		// The player enters the Jetta's trigger.
		jetta.SendMessage("OnTriggerEnter");
		Assert.Equal(1, cars.Progress);
		GameTest.Frames(60);
		Assert.True(player.position.x >= trigger.target.position.x - 0.01f);
		Assert.Empty(Engine.Exceptions);
	}
}
