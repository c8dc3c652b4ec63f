/*
 * Runs whole game sessions through the game's own managers to check vehicles, gun mode, the
 * tunnel, hits and death, pause and the death screen. Each test starts a fresh game with
 * StartForARun, fills the element generator's prefabs with Elements where the run needs them,
 * starts with Launch, then steps frames with GameTest.Frames and asserts on the singletons.
 * Contacts are built as Collision objects just ahead of the player and sent by SendMessage to the
 * player's or a vehicle's collider script. The static hits counter, reset before each test, spaces
 * and names those contacts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Jobs 20-25: vehicles, the men-in-black (gun) mode, the tunnel, hits and death, pause and the
/// death screen, on a run started as the select screen starts it.
/// </summary>
public class RunEndTests
{
	/// <summary>
	/// Short names for the four vehicle pool keys; the key-count test maps 1 to 4 keys onto
	/// Bicycle, Moto, Tricycle and Car in that order.
	/// </summary>
	const ElementsGeneratorCS.AllType Car = ElementsGeneratorCS.AllType.Transport_Car;
	const ElementsGeneratorCS.AllType Bicycle = ElementsGeneratorCS.AllType.Transport_Bicycle;
	const ElementsGeneratorCS.AllType Moto = ElementsGeneratorCS.AllType.Transport_Moto;
	const ElementsGeneratorCS.AllType Tricycle = ElementsGeneratorCS.AllType.Transport_Tricycle;

	#region the things met in a run

	/// <summary>
	/// A vehicle prefab: tagged as the car the killers are knocked down by, its collider a child.
	/// </summary>
	static GameObject Vehicle(ElementsGeneratorCS.AllType type)
	{
		// Ridden later finds the vehicle by this AnimateTransCS component.
		GameObject go = Element(type, typeof(AnimateTransCS));
		go.tag = "AnimateCar";
		GameObject body = new GameObject("body");
		body.transform.parent = go.transform;
		// The collider script is linked to its vehicle here by hand; HitVehicle finds this child
		// by the name "body", so both must keep that name.
		body.AddComponent<AnimateCollider>().animateTransCS = go.GetComponent<AnimateTransCS>();
		return go;
	}

	static GameObject Killer()
	{
		// The Animation is added so AnimateBKiller can point at it; the gun-mode test reads
		// IsPlaying("zhuangfei") from it to tell a knocked-down killer.
		GameObject go = Element(ElementsGeneratorCS.AllType.BlackKiller, typeof(Animation), typeof(AnimateBKiller));
		go.tag = "BlackKiller";
		go.GetComponent<AnimateBKiller>().animation = go.GetComponent<Animation>();
		// The gun-mode test finds this "body" child by name, treats it being active as the killer
		// showing, and sends the car contact to it.
		GameObject body = new GameObject("body");
		body.transform.parent = go.transform;
		body.AddComponent<AnimateBlackCollider>();
		return go;
	}

	static GameObject Bullet()
	{
		GameObject go = Element(ElementsGeneratorCS.AllType.Bullet, typeof(AnimateBullet));
		go.tag = "AnimateBullet";
		go.GetComponent<AnimateBullet>().direction = -1;
		go.GetComponent<AnimateBullet>().speed = 20;
		return go;
	}

	static int hits;

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test and contact names
	/// and offsets start over.
	/// </summary>
	public RunEndTests()
	{
		hits = 0;
	}

	/// <summary>
	/// A contact of the thing with the tag and layer, just ahead of the player.
	/// </summary>
	static Collision Contact(string tag, string layer = null)
	{
		// The obstacle's element, as the track holds it (left off: it only has to be found).
		GameObject element = Element((ElementsGeneratorCS.AllType)1);
		// The counter in the name gives each contact its own object name; the hits test compares
		// collisionName against it.
		GameObject obstacle = new GameObject(tag + hits);
		obstacle.transform.parent = element.transform;
		obstacle.tag = tag;
		// Without a layer the object keeps the default one; plain obstacles pass "Obstacles_lyr".
		if (layer != null) {
			obstacle.layer = LayerMask.NameToLayer(layer);
		}
		// Each contact lies half a unit further than the last: the first at player x + 1, the
		// second at + 1.5, the third at + 2, since hits is read before it is incremented.
		obstacle.transform.position = ControllerScriptCS.instance.transform.position + new Vector3(1 + 0.5f * hits++, 0, 0);
		// Only the collider is set; the hits test reads contact.gameObject.name through it.
		return new Collision { collider = obstacle.AddComponent<BoxCollider>() };
	}

	static AnimateTransCS Ridden()
	{
		// Prefabs are inactive, so only a spawned vehicle passes the active check; the first one
		// found is taken as the ridden one.
		foreach (AnimateTransCS trans in UnityEngine.Object.FindObjectsOfType(typeof(AnimateTransCS))) {
			if (trans.gameObject.activeInHierarchy) {
				return trans;
			}
		}
		// Tests dereference the result directly, so no vehicle shows up as a
		// NullReferenceException.
		return null;
	}

	static void HitVehicle(AnimateTransCS trans, Collision contact)
	{
		// The contact reaches the vehicle's collider script as a real hit on it would.
		trans.transform.FindChild("body").gameObject.SendMessage("OnCollisionEnter", contact);
	}

	/// <summary>
	/// Dies and waits out the death animation (2 s).
	/// </summary>
	static void Die()
	{
		// A "Kache" contact takes every heart at once, as the hits test asserts.
		HitPlayer(Contact("Kache"));
		// Seventy frames outlast the death animation, so callers see the state after it.
		GameTest.Frames(70);
	}

	#endregion

	#region 20 vehicles

	[Fact]
	public void KeysSummonTheVehicleTheyBuyAndItsRideTimeRunsOut()
	{
		StartForARun();
		// The car is the only vehicle prefab, so any ride summoned here is a car.
		Elements(Vehicle(Car));
		Launch();
		UIGameRunningCtr hud = UIController.instance.hGameRunningCtr;
		GameObject button = Hud("addition/top_right/transport/transport");
		// Four keys buy the car; UpdateKeysNum refreshes the HUD so the button shows.
		AnimateKeyMgr.instance.AddKeysNum(4);
		hud.UpdateKeysNum();
		Assert.True(button.activeSelf);

		Click(button);
		AnimateTransCS car = Ridden();
		Assert.Equal(Car, car.transType);
		// Two frames let the ride take hold before the manager and player model are read.
		GameTest.Frames(2);
		Assert.False(AnimateTransMgr.i.CurrentTransIsNone());
		Assert.Equal(0, AnimateKeyMgr.instance.GetKeysNum());
		Assert.Equal(ControllerScriptCS.PlayerModel.TransPort, ControllerScriptCS.instance.playermodel);
		Assert.False(button.activeSelf);
		// The expected time scales the car's duration by the character's gain: duration 10 with
		// gain 0.2 gives 12.
		float rideTime = CharacterMgr.instance.GetCarProperty().durationTime * (1 + CharacterMgr.instance.GetTranTimeGain());
		Assert.Equal(rideTime, car.aliveDefaultTime, 3);

		// With the two earlier frames this makes 30, which the assertion takes as one second gone:
		// for 12 s the fill is 1 - 1/12, about 0.917.
		GameTest.Frames(28);
		Assert.True(hud.trans_progressParent.activeSelf);
		Assert.Equal(1 - 1 / rideTime, hud.progressBar_trans.fillAmount, 2);
		// rideTime seconds of frames outlast what is left of the ride.
		GameTest.Frames((int)(rideTime * 30));
		Assert.True(AnimateTransMgr.i.CurrentTransIsNone());
		Assert.Equal(ControllerScriptCS.PlayerModel.Run, ControllerScriptCS.instance.playermodel);
		Assert.False(car.gameObject.activeSelf);
		Assert.False(hud.trans_progressParent.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ASwipeWhileRidingGoesToTheVehicleAndMovesItAndItsRiderOneLane()
	{
		StartForARun();
		Elements(Vehicle(Car));
		Launch();
		AnimateKeyMgr.instance.AddKeysNum(4);
		Click(Hud("addition/top_right/transport/transport"));
		AnimateTransCS car = Ridden();
		// ableSwipeTransDic holds the vehicles that take swipes; the ridden car is in it.
		Assert.True(AnimatePlayerController.i.IsAnimateSwipe());
		Assert.True(AnimatePlayerController.i.ableSwipeTransDic[car]);

		// A left swipe gives lane direction -1, and rider and car end on the same z, so they move
		// together.
		ControllerScriptCS.instance.swipeLeft();
		GameTest.Frames(10);
		Assert.Equal(-1, ControllerScriptCS.instance.getLaneDirection());
		Assert.Equal(3.2f, ControllerScriptCS.instance.transform.position.z, 3);
		Assert.Equal(3.2f, car.transform.position.z, 3);
		// Off the vehicle, it takes no more swipes.
		car.ToDie();
		// ToDie takes the car out of the swipe dictionary.
		Assert.Empty(AnimatePlayerController.i.ableSwipeTransDic);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheKeyCountPicksTheVehicleAndHitsCutOrStretchItsTime()
	{
		StartForARun();
		Elements(Vehicle(Car), Vehicle(Bicycle), Vehicle(Moto), Vehicle(Tricycle));
		Launch();
		GameObject button = Hud("addition/top_right/transport/transport");
		// With no keys the click summons nothing.
		Click(button);
		Assert.True(AnimateTransMgr.i.CurrentTransIsNone());

		ElementsGeneratorCS.AllType[] byKeys = { Bicycle, Moto, Tricycle, Car };
		// Each round adds exactly the keys its vehicle costs and the click spends them all; the
		// first three rides are ended so the next can be summoned, and the car is kept.
		for (int keys = 1; keys <= 4; keys++) {
			AnimateKeyMgr.instance.AddKeysNum(keys);
			Click(button);
			Assert.Equal(byKeys[keys - 1], Ridden().transType);
			if (keys < 4) {
				Ridden().ToDie();
			}
		}
		// While riding, the button (it fires on click and on select) spends no keys.
		AnimateTransCS car = Ridden();
		// As in the first test, two frames let the ride take hold before the button is pressed
		// again.
		GameTest.Frames(2);
		AnimateKeyMgr.instance.AddKeysNum(2);
		Click(button);
		Assert.Same(car, Ridden());
		Assert.Equal(2, AnimateKeyMgr.instance.GetKeysNum());

		// An obstacle costs a fifth of the full time, a bullet a thirtieth; running a killer down
		// adds 0.9 s, up to the full time.
		float full = car.aliveDefaultTime;
		// DecreaseTime(0) reads the time left without taking any off.
		float left = car.DecreaseTime(0);
		// For a full time of 10 s the obstacle takes 2 s, the bullet 0.333 s, and the killer gives
		// back 0.9 s.
		HitVehicle(car, Contact("Untagged", "Obstacles_lyr"));
		Assert.Equal(left - full / 5, car.DecreaseTime(0), 3);
		HitVehicle(car, Contact("AnimateBullet"));
		Assert.Equal(left - full / 5 - full / 30, car.DecreaseTime(0), 3);
		HitVehicle(car, Contact("BlackKiller"));
		Assert.Equal(left - full / 5 - full / 30 + 0.9f, car.DecreaseTime(0), 3);
		// Ten more killers add 9 s, well past the cap, so the time ends exactly at full.
		for (int i = 0; i < 10; i++) {
			HitVehicle(car, Contact("BlackKiller"));
		}
		Assert.Equal(full, car.DecreaseTime(0), 3);
		// Hits while riding are the vehicle's: the player keeps the hearts.
		int hp = CharacterMgr.instance.GetPlayerHp();
		HitPlayer(Contact("Kache"));
		Assert.Equal(hp, CharacterMgr.instance.GetPlayerHp());
		// A truck wrecks it: the player is set down at once.
		HitVehicle(car, Contact("Kache"));
		Assert.True(AnimateTransMgr.i.CurrentTransIsNone());
		Assert.False(car.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	#endregion

	#region 21 men in black

	[Fact]
	public void GunModeSendsTheKillerWavesOfItsStrategyAndEnds()
	{
		StartForARun();
		// Killers, bullets and fire booms are the only prefabs, so everything the mode pools is
		// one of these.
		Elements(Killer(), Bullet(), Element(ElementsGeneratorCS.AllType.FireBoom, typeof(AnimateObs)));
		// The gun-mode tip is still owed.
		MenInBlackModeGuide guide = MenInBlackModeGuide.instance;
		// With the tip owed, the mode shows it and, by the end, saves needMIBMGuide as 1.
		guide.bNeedGuide = true;
		// A fixed seed makes the run's random draws, and so where gun mode comes, repeat.
		UnityEngine.Random.seed = 3;
		Launch();
		ControllerScriptCS controller = ControllerScriptCS.instance;
		ElementsGeneratorCS generator = Scene.Get<ElementsGeneratorCS>();
		int distance = 0;
		// distance is read before each step, so it keeps the last distance before gun mode, which
		// then resets the distance to 0.
		for (int i = 0; i < 100000 && !controller.bGunMode; i++) {
			distance = controller.GetPlayerDistance();
			GameTest.Frames(1);
		}
		Assert.True(controller.bGunMode);
		Assert.Equal(0, controller.GetPlayerDistance());
		// The men-in-black (hyr) panel takes the props' place.
		GameObject props = UIController.instance.hGameRunningCtr.layerAddition;
		Assert.False(props.activeSelf);
		Assert.True(UIController.instance.hUIHyrMode.gameObject.activeSelf);

		// The waves: the GunModeMechanism row passed names a MenInBlackStrategy column, whose
		// entries before -1 are the waves; each wave has BlackModle_Killers' count of killers.
		csvDataParent gunModes = dataManage.Instance("GunModeMechanism");
		// Walks back from the last row to the first whose distance is at most distance + 5: for
		// rows at 500, 1000 and 1500 and a distance of 1200, it stops at 1000.
		int row = gunModes.num() - 1;
		while (gunModes.getInt(row, "distance") > distance + 5) {
			row--;
		}
		csvDataParent strategy = dataManage.Instance("MenInBlackStrategy");
		string[] killers = dataManage.Instance("BlackModle_Killers").getDataArray()[0];
		List<int> expected = new List<int>();
		// Counts the chosen strategy column down to -1 or the table's end; wave i expects
		// killers[i + 1], clamped to the last entry, so with four entries the fifth wave reads
		// killers[3].
		while (expected.Count < strategy.num() && strategy.getInt(expected.Count, gunModes.get(row, "strategy")) != -1) {
			expected.Add(int.Parse(killers[Math.Min(expected.Count + 1, killers.Length - 1)]));
		}

		List<int> waves = new List<int>();
		HashSet<string> seen = new HashSet<string>();
		int shots = 0;
		int booms = 0;
		bool crash = false;
		for (int frame = 0; frame < 3000 && controller.bGunMode; frame++) {
			int spawned = 0;
			// A killer is new when active, not knocked down, more than 70 ahead and its id with
			// its x not yet seen, so a pooled killer reused at a new x counts again.
			foreach (Transform killer in generator.tBlackKillersParent) {
				if (killer.gameObject.activeSelf && !killer.GetComponent<Animation>().IsPlaying("zhuangfei")
					&& killer.position.x > controller.transform.position.x + 70 && seen.Add(killer.GetInstanceID() + "@" + killer.position.x)) {
					spawned++;
				}
			}
			if (spawned > 0) {
				waves.Add(spawned);
				// crash is set only for the first wave, so a single killer is knocked down,
				// matching KillByCar 1.
				crash = waves.Count == 1;
			}
			// A car knocks the first killer down once it shows; it never shoots again.
			foreach (Transform killer in generator.tBlackKillersParent) {
				if (crash && killer.FindChild("body").gameObject.activeInHierarchy) {
					killer.FindChild("body").gameObject.SendMessage("OnCollisionEnter", Contact("AnimateCar"));
					crash = false;
				}
			}
			// The highest number of active bullets and booms on any frame is kept; each only has
			// to appear once.
			shots = Math.Max(shots, Active(generator.tBulletParent).Count);
			booms = Math.Max(booms, Active(generator.tFireBoomParent).Count);
			if (frame == 10) {
				// The tip shows 0.2 s into the mode.
				Assert.True(guide.toptip.activeSelf);
				Assert.Equal(LangMgr.instance.GetMsgContent("Guide09"), guide.toptip.GetComponentInChildren<UILabel>().text);
			}
			GameTest.Frames(1);
		}
		Assert.False(controller.bGunMode);
		Assert.Equal(expected, waves);
		Assert.True(shots > 0);
		Assert.True(booms > 0);
		// Counted for the missions and achievements: the killer knocked down, the waves left behind.
		Assert.Equal(1, BI.instance.get(BI.Event.KillByCar));
		Assert.Equal(1, BI.instance.getLocal(BI.Event.KillFromBullet));
		Assert.Equal(expected.Count, BI.instance.getLocal(BI.Event.AttacksSurvived));
		Assert.False(guide.toptip.activeSelf);
		Assert.Equal(1, DataSave.GetInt("needMIBMGuide", 0));

		// One more frame lets the mode's end restore the props panel and empty the pools.
		GameTest.Frames(1);
		Assert.True(props.activeSelf);
		Assert.False(UIController.instance.hUIHyrMode.gameObject.activeSelf);
		Assert.Empty(Active(generator.tBlackKillersParent));
		Assert.Empty(Active(generator.tBulletParent));
		Assert.Empty(Active(generator.tFireBoomParent));
		Assert.True(controller.GetPlayerDistance() > distance);
		Assert.Empty(Engine.Exceptions);
	}

	#endregion

	#region 22 tunnel

	[Fact]
	public void TheTunnelRunsItsPathPastItsCoinsAndLeadsBack()
	{
		StartForARun();
		// Prefabs for the tunnel's coins and turns, the elements its data rows place.
		Elements(Element(ElementsGeneratorCS.AllType.Tunnel_Coin, typeof(PowerupScriptCS)), Element(ElementsGeneratorCS.AllType.Tunnel_Roate, typeof(PowerupScriptCS)));
		Launch();
		ControllerScriptCS controller = ControllerScriptCS.instance;
		Vector3 entry = controller.transform.position;
		int before = controller.GetPlayerDistance();

		// As the tunnel's entrance sends it.
		controller.gameObject.SendMessage("enterTunnel");
		Assert.True(controller.bTunnel);
		Assert.Equal(1, BI.instance.get(BI.Event.GoIntoSewers));
		// One tunnelCoinData1 row a physics step: its coin rows (type 2) all lie ahead.
		csvDataParent coins = dataManage.Instance("tunnelCoinData1");
		int rowCoins = 0;
		// Sums the amounts of the type 2 rows: two such rows of 5 and 3 coins give 8.
		for (int i = 0; i < coins.num(); i++) {
			rowCoins += coins.getInt(i, "type") == 2 ? coins.getInt(i, "amount") : 0;
		}
		// One frame per row, plus one, so every row has been placed.
		GameTest.Frames(coins.num() + 1);
		Assert.True(Active(Scene.Get<ElementsGeneratorCS>().tElementsParent).Count >= rowCoins);

		for (int i = 0; i < 3000 && controller.bTunnel; i++) {
			GameTest.Frames(1);
		}
		Assert.False(controller.bTunnel);
		// Leaving the tunnel puts the player back at the entry x while the distance has grown by
		// at least 1290.
		Assert.Equal(entry.x, controller.transform.position.x, 3);
		Assert.True(controller.GetPlayerDistance() >= before + 1290);
		int gold = ResultMgr.i.GetGoldInGame();
		Assert.True(gold > 0);
		// No other gold was picked up in this run, so the run's gold must equal the sewer gold
		// counted.
		Assert.Equal(gold, BI.instance.get(BI.Event.SewerGold));
		Assert.Empty(Engine.Exceptions);
	}

	#endregion

	#region 23 hits, death and revive

	[Fact]
	public void HitsCostHeartsAndTheLastEndsTheRunOnTheDeathScreen()
	{
		StartForARun();
		// Maxing the character gives at least two hearts, so the first hit cannot end the run.
		CharacterMgr.instance.LevelUpToMax();
		int hearts = CharacterMgr.instance.GetPlayerHp();
		Assert.True(hearts >= 2);
		Launch();

		Collision contact = Contact("Untagged", "Obstacles_lyr");
		HitPlayer(contact);
		Assert.Equal(hearts - 1, CharacterMgr.instance.GetPlayerHp());
		Assert.Equal(contact.gameObject.name, ScriptManager.getInstance().hPlayerColliderScript.collisionName);
		// One obstacle touching again (several colliders) counts once.
		HitPlayer(contact);
		Assert.Equal(hearts - 1, CharacterMgr.instance.GetPlayerHp());
		// A frame passes to show the lost heart did not end the run.
		GameTest.Frames(1);
		Assert.True(InGameScriptCS.instance.isGameStart());

		// A truck kills outright; the death screen comes after the death animation.
		HitPlayer(Contact("Kache"));
		Assert.Equal(0, CharacterMgr.instance.GetPlayerHp());
		GameTest.Frames(1);
		Assert.True(InGameScriptCS.instance.isGameOver());
		Assert.False(UIController.instance.hGameRunningCtr.gameObject.activeSelf);
		// After the death animation the game waits on the death screen.
		GameTest.Frames(70);
		Assert.Equal(InGameScriptCS.GameState.GameOverWait, InGameScriptCS.instance.getCurrentGameStste());
		Assert.True(UIController.instance.hDeathController.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheAutoRevivePerkBringsThePlayerBackOnceAndTutorialHitsCostNothing()
	{
		StartForARun();
		// beautifulgirl's perk: AddAutoLiveOne.
		CharacterMgr.instance.LoadCharacterProperty("beautifulgirl", "1");
		Assert.Equal(1, CharacterMgr.instance.GetAutoAliveNum());
		int hearts = CharacterMgr.instance.GetPlayerHp();
		Launch();

		// In guide mode neither an obstacle nor a truck costs a heart.
		ControllerScriptCS.instance.bGuideMode = true;
		HitPlayer(Contact("Untagged", "Obstacles_lyr"));
		HitPlayer(Contact("Kache"));
		Assert.Equal(hearts, CharacterMgr.instance.GetPlayerHp());
		ControllerScriptCS.instance.bGuideMode = false;

		// The first death spends the auto revive: the run goes on, hearts are restored and the
		// revive count drops to 0.
		Die();
		Assert.True(InGameScriptCS.instance.isGameStart());
		Assert.Equal(hearts, CharacterMgr.instance.GetPlayerHp());
		Assert.Equal(0, CharacterMgr.instance.GetAutoAliveNum());
		Assert.False(UIController.instance.hDeathController.gameObject.activeSelf);
		Assert.True(UIController.instance.hGameRunningCtr.gameObject.activeSelf);
		float x = ControllerScriptCS.instance.transform.position.x;
		GameTest.Frames(5);
		Assert.True(ControllerScriptCS.instance.transform.position.x > x);

		// No revive is left, so this death ends the run.
		Die();
		Assert.False(InGameScriptCS.instance.isGameStart());
		Assert.True(UIController.instance.hDeathController.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	#endregion

	#region 24 pause and resume

	[Fact]
	public void PauseShowsTheMissionsAndResumeCountsDownBackIntoTheRun()
	{
		StartForARun();
		Launch();
		GameTest.Frames(30);
		ControllerScriptCS controller = ControllerScriptCS.instance;
		UIGameRunningCtr hud = UIController.instance.hGameRunningCtr;
		UIPauseController pause = UIController.instance.hPauseController;

		// The HUD's pause button.
		Click(Hud("base/right_bottom/Sprite"));
		Assert.True(InGameScriptCS.instance.isGamePaused());
		Assert.True(pause.gameObject.activeSelf);
		Assert.False(hud.gameObject.activeSelf);
		Mission first = MissionMng.Instance.GetCurrentMissionList()[0];
		Assert.StartsWith(first.ExpDesc, pause.labelMission.text);
		// Pausing saves the run's distance as the best distance.
		Assert.Equal(controller.GetPlayerDistance(), DistanceMgr.i.MaxDistance);
		float x = controller.transform.position.x;
		GameTest.Frames(30);
		// The player does not move while paused.
		Assert.Equal(x, controller.transform.position.x);

		Click(pause.btnResume);
		Assert.False(pause.gameObject.activeSelf);
		Assert.True(UIReadyGo.i.gameObject.activeSelf);
		// The countdown starts at 3; after 45 frames it shows 2 and the game is still paused; 50
		// more frames end it.
		Assert.Equal("3", UIReadyGo.i.labelCount.text);
		GameTest.Frames(45);
		Assert.Equal("2", UIReadyGo.i.labelCount.text);
		Assert.True(InGameScriptCS.instance.isGamePaused());
		GameTest.Frames(50);
		Assert.False(UIReadyGo.i.gameObject.activeSelf);
		Assert.True(InGameScriptCS.instance.isGameStart());
		Assert.True(hud.gameObject.activeSelf);
		GameTest.Frames(5);
		Assert.True(controller.transform.position.x > x);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheBackKeyPausesTheRunOrItsCountdownAndQuitsElsewhere()
	{
		StartForARun();
		Launch();
		InGameScriptCS.instance.DispatchKeyBack();
		Assert.True(InGameScriptCS.instance.isGamePaused());
		Click(UIController.instance.hPauseController.btnResume);
		// The back key during the countdown goes back to the pause panel, and the game stays
		// paused.
		InGameScriptCS.instance.DispatchKeyBack();
		Assert.False(UIReadyGo.i.gameObject.activeSelf);
		Assert.True(UIController.instance.hPauseController.gameObject.activeSelf);
		GameTest.Frames(100);
		Assert.True(InGameScriptCS.instance.isGamePaused());
		Assert.False(Engine.QuitRequested);

		// In gun mode the pause button waits until the gun-mode tip has been shown.
		InGameScriptCS.instance.StartResumeGame();
		ControllerScriptCS.instance.bGunMode = true;
		MenInBlackModeGuide.instance.bNeedGuide = true;
		Click(Hud("base/right_bottom/Sprite"));
		Assert.True(InGameScriptCS.instance.isGameStart());
		MenInBlackModeGuide.instance.bNeedGuide = false;
		Click(Hud("base/right_bottom/Sprite"));
		Assert.True(InGameScriptCS.instance.isGamePaused());

		// Off the run (the death wait) it quits the game.
		ControllerScriptCS.instance.bGunMode = false;
		InGameScriptCS.instance.StartResumeGame();
		// After a death the game is in its death wait, where the back key quits.
		Die();
		InGameScriptCS.instance.DispatchKeyBack();
		Assert.True(Engine.QuitRequested);
		Assert.Empty(Engine.Exceptions);
	}

	#endregion

	#region 25 after the run

	[Fact]
	public void TheDeathScreenAddsTheBonusesAndClosingBanksTheGoldAndTheRecord()
	{
		StartForARun();
		// Level 5 is the level whose bonus adds 20% of the score.
		while (ExperienceMng.Instance.ExpLevel < 5) {
			ExperienceMng.Instance.ExpLevelUp();
		}
		GameDifficulty.Instance.CurDifficulty = GameDifficulty.Type.Hard;
		// The first-charge pack was bought: closing offers no gift bag.
		PlayerPrefs.SetInt("firsttimebuy", 1);
		int gold = CharacterMgr.instance.GetGoldNum();
		Launch();
		// 100 gold in the run: Hard adds 20, and the character's share adds, for a 0.5 doubleGold
		// share, 50.
		ResultMgr.i.AddGoldInGame(100);
		// Subtracting the distance gives the x at distance 0, so the player runs on to 1510, past
		// the 1500 m tip.
		RunTo(ControllerScriptCS.instance.transform.position.x - ControllerScriptCS.instance.GetPlayerDistance() + 1510);
		Assert.Equal("1500 米", Text(UIDistanceTip.i, "top/distanceTip/Label"));
		int distance = ControllerScriptCS.instance.GetPlayerDistance();
		Die();

		UIDeathController death = UIController.instance.hDeathController;
		Assert.True(death.gameObject.activeSelf);
		// Level 5 adds 20% of the score, Hard 20% of the gold, the character its doubleGold share.
		int bonus = (int)(ScoreMng.Instance.FloatScore * 0.2f);
		Assert.Equal(ScoreMng.Instance.TotalScore + " [FFED33]+ " + bonus, death.labelScore.text);
		int characterBonus = (int)(100 * CharacterMgr.instance.GetDoubleGoldPercentage());
		Assert.Equal("100 [FFED33]+ " + characterBonus + " [FFED33]+ 20", death.labelGold.text);
		// About 1812 points, 40% into Data_Surpass's first stage: 40% of its 4000 of 111000 players.
		Assert.Equal("全国1%的玩家被您抛在身后！", death.labelResult1.text);
		Assert.Equal(distance, DistanceMgr.i.MaxDistance);

		// Seed 1 draws 24 first: no "get stronger" prompt (below 20) on closing.
		UnityEngine.Random.seed = 1;
		Assert.Equal(0, BI.instance.getLocal(BI.Event.DoubleGoldGained));
		Click(death.btnClose);
		// 100 run gold plus 20 for Hard is 120, plus the character's share.
		Assert.Equal(gold + 120 + characterBonus, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(1, BI.instance.getLocal(BI.Event.DoubleGoldGained));		// the character's bonus banked
		Assert.Equal(ScoreMng.Instance.TotalScore + bonus, BI.instance.getLocal(BI.Event.MaxScore));
		// Closing asks for an immediate new game.
		Assert.True(MyApplication.i.ImmediateGame);
		Assert.Empty(Engine.Exceptions);

		// After a restart the gold and best distance come back from the save file.
		GameTest.Restart();
		Assert.Equal(gold + 120 + characterBonus, CharacterMgr.instance.GetGoldNum());
		Assert.Equal(distance, DistanceMgr.i.MaxDistance);
	}

	[Fact]
	public void ReviveIsPaidWithItemOneAndABetterScoreIsANewRecord()
	{
		StartForARun();
		PlayerPrefs.SetInt("firsttimebuy", 1);
		// A best distance of 100000 today cannot be beaten here, while a best score of 1 surely
		// is.
		DistanceMgr.i.SaveMaxDistanceToday(100000);
		BI.instance.set(BI.Event.MaxScore, 1);
		Launch();
		GameTest.Frames(30);
		Die();
		UIDeathController death = UIController.instance.hDeathController;

		// The pay stand-in answers unpaid: still dead.
		Click(death.btnGoon);
		Assert.Equal(InGameScriptCS.GameState.GameOverWait, InGameScriptCS.instance.getCurrentGameStste());
		Assert.True(death.gameObject.activeSelf);
		// NextAnswer = 1 makes the next payment succeed, so the revive is paid.
		PayOutInterface.NextAnswer = 1;
		Click(death.btnGoon);
		Assert.True(InGameScriptCS.instance.isGameStart());
		Assert.True(CharacterMgr.instance.GetPlayerHp() > 0);
		Assert.False(death.gameObject.activeSelf);
		Assert.True(UIController.instance.hGameRunningCtr.gameObject.activeSelf);

		GameTest.Frames(30);
		Die();
		Assert.Equal(100000, DistanceMgr.i.MaxDistance);
		// As in the previous test, seed 1 skips the "get stronger" prompt, so the new-record panel
		// shows.
		UnityEngine.Random.seed = 1;
		Click(death.btnClose);
		Assert.True(UIController.instance.hUINewRecord.gameObject.activeSelf);
		Assert.Equal(BI.instance.getLocal(BI.Event.MaxScore).ToString(), UIController.instance.hUINewRecord.labelScore.text);
		Assert.True(BI.instance.getLocal(BI.Event.MaxScore) > 1);
		Assert.Empty(Engine.Exceptions);
	}

	#endregion
}
