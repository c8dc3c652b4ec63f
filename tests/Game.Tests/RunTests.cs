using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The run (jobs 15-19): launch and run-up, the track, controls and the guided first run,
/// pick-ups and score, the props of the running layer.
/// </summary>
public class RunTests
{
	// A coin's type in the pathData tables (their rows of 3 to 10).
	static readonly ElementsGeneratorCS.AllType CoinType = (ElementsGeneratorCS.AllType)40;

	static GameObject Coin(ElementsGeneratorCS.AllType type, CurrencyType kind, bool collectable = true)
	{
		GameObject go = collectable ? Element(type, typeof(PowerUpCurrency), typeof(PowerupScriptCS)) : Element(type, typeof(PowerUpCurrency));
		go.GetComponent<PowerUpCurrency>().currencyType = kind;
		return go;
	}

	/// <summary>
	/// Runs patch by patch until the patch that becomes the next one gets elements (a segment may
	/// hold none of the types given); returns that patch and the elements placed for it.
	/// </summary>
	static List<Transform> FirstBatch(out PatchMsg next)
	{
		Transform elements = Scene.Get<ElementsGeneratorCS>().tElementsParent;
		for (float x = 200; ; x += 200) {
			HashSet<Transform> before = new HashSet<Transform>(Active(elements));
			RunTo(x);
			GameTest.Frames(2);
			next = Active(Scene.Get<CheckPointsMainCS>().cityPatchParent).Find(t => t.position.x == x + 200).GetComponent<PatchMsg>();
			List<Transform> batch = Active(elements).FindAll(t => !before.Contains(t));
			if (batch.Count > 0 || x >= 1000) {
				return batch;
			}
		}
	}

	static int Lane(Transform t)
	{
		return -Mathf.RoundToInt(t.position.z / 3.2f);
	}

	static InGameScriptCS Game { get { return InGameScriptCS.instance; } }
	static ControllerScriptCS Player { get { return ControllerScriptCS.instance; } }

	// ---- job 15: launch and run-up ----

	[Fact]
	public void LaunchPlaysTheCameraPathsRunsUpToTheStartPointThenRuns()
	{
		StartForARun();
		Game.launchGame();
		Assert.True(Game.isGameMenu());
		Assert.Equal(1, BI.instance.getLocal(BI.Event.RoundCount));		// a round counts at the launch, a start after the run-up
		GameTest.Frames(31);			// beginEnd2 (1 s) hands over to beginEnd3, whose start is the run-up
		Assert.Equal(InGameScriptCS.GameState.StartPoint, Game.getCurrentGameStste());
		Assert.True(Player.transform.position.x < 10);
		Assert.Equal(0, BI.instance.getLocal(BI.Event.StartRace));
		GameTest.Frames(31);			// beginEnd3 ends: the camera follows; beginEnd ends: running may start
		Assert.False(Scene.Get<CameraControllerCS>().bSeprated);
		for (int i = 0; i < 60 && !Game.isGameStart(); i++) {
			GameTest.Frames(1);
		}
		Assert.True(Game.isGameStart());
		Assert.Equal(1, BI.instance.getLocal(BI.Event.StartRace));
		Assert.Equal(1, BI.instance.getLocal(BI.Event.RoundCount));
		Assert.InRange(Player.transform.position.x, 10f, 11f);
		Assert.True(UIController.instance.hGameRunningCtr.gameObject.activeSelf);
		Assert.True(Hud("addition/center/readyGo").activeSelf);

		float cameraX = Scene.Get<CameraControllerCS>().transform.position.x;
		float startX = Player.transform.position.x;
		GameTest.Frames(30);			// one second at the PlayerSpeed table's 25 m/s, normal difficulty
		Assert.InRange(Player.GetPlayerDistance(), 24, 25);
		Assert.Equal(Player.transform.position.x - startX, Scene.Get<CameraControllerCS>().transform.position.x - cameraX, 3);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void RunningSpeedRisesByThePlayerSpeedTableWithTheDifficultysAddition()
	{
		StartForARun();
		GameDifficulty.Instance.CurDifficulty = GameDifficulty.Type.Hard;
		Launch();
		GameTest.Frames(1);
		float startX = Player.transform.position.x - Player.GetPlayerDistance();
		Assert.Equal(25f + 1, Player.fCurrentWalkSpeed, 3);
		RunTo(startX + 1799);
		Assert.Equal(25f + 1, Player.fCurrentWalkSpeed, 3);
		RunTo(startX + 1801);
		GameTest.Frames(1);
		Assert.Equal(30f + 1, Player.fCurrentWalkSpeed, 3);
		Assert.Empty(Engine.Exceptions);
	}

	// ---- job 16: the track ----

	[Fact]
	public void TheNextPatchGetsTheElementsOfASegmentChosenByDistanceAndTheyAreRecycledBehind()
	{
		StartForARun();
		Elements(Coin(CoinType, CurrencyType.Gold_Normal, false), Element((ElementsGeneratorCS.AllType)3001));
		Launch();
		PatchMsg next;
		List<Transform> placed = FirstBatch(out next);

		// Under 600 m the normal table gives lv_1 only.
		if (next.transform.position.x <= 600) {
			Assert.Contains(next.currentPathName, Segments("lv_1"));
		}
		// Every 40 and 3001 of the segment is placed on its lane; the types without a prefab are left out.
		int expected = 0;
		foreach (PatchMgr.PathPoint point in PatchMgr.i.GetPathPointListByName(next.currentPathName)) {
			if ((point.type == "40" || point.type == "3001") && point.frequency == 100) {
				expected += point.minNum;
			}
		}
		Assert.True(expected > 0);
		Assert.Equal(expected, placed.Count);
		foreach (Transform t in placed) {
			Assert.True(t.position.x >= next.transform.position.x);
			Assert.Contains(Mathf.RoundToInt(t.position.z * 10), new[] { -32, 0, 32 });
		}
		// The coins' pool, made with one, grew as the rows asked for more.
		int placedCoins = placed.Count(t => t.GetComponent<ElementTypeScript>().type == CoinType);
		Assert.True(placedCoins > Scene.Get<ElementsGeneratorCS>().iPoolPreInitSize);
		Assert.Equal(placedCoins, Scene.Get<ElementsGeneratorCS>().GetElementPoolByKey("40").UnrecycledPrefabCount);

		// 100 m behind the player an element goes back to its pool, and a patch a patch later.
		RunTo(placed[0].position.x + 101);
		GameTest.Frames(1);
		Assert.False(placed[0].gameObject.activeSelf);
		Assert.True(Scene.Get<ElementsGeneratorCS>().GetElementPoolByKey(((int)placed[0].GetComponent<ElementTypeScript>().type).ToString()).AvailablePrefabCount > 0);
		float patchX = next.transform.position.x;
		RunTo(patchX + 200);
		List<float> patches = Active(Scene.Get<CheckPointsMainCS>().cityPatchParent).ConvertAll(t => t.position.x);
		patches.Sort();
		Assert.Equal(new[] { patchX, patchX + 200, patchX + 400 }, patches);
		Assert.Empty(Engine.Exceptions);
	}

	static List<string> Segments(string lv)
	{
		List<string> names = new List<string>();
		for (int i = 0; i < Table_map_0.Instance().num(); i++) {
			string id = Table_map_0.Instance().get(i, lv);
			if (id != "-1") {
				names.Add("pathData" + id);
			}
		}
		return names;
	}

	[Fact]
	public void OuterPatchesComeFromThePatchSceneAndGoBackToTheirPoolWhenTheGameSceneLoadsAgain()
	{
		StartForARun();
		// The patch scene's PatchLoading, kept across loads, with its patch (an asset, kept too).
		GameObject outer = Scene.Patch(1, 300);
		UnityEngine.Object.DontDestroyOnLoad(outer);
		GameObject loading = new GameObject("PatchLoading");
		loading.SetActive(false);
		loading.AddComponent<PatchLoading>().patchPrefab = new[] { outer };
		loading.SetActive(true);
		GameTest.Frames(1);
		GameObject patch = GamePools.i.ObtainInstance(outer.GetComponent<PatchMsg>());
		Assert.Same(loading.transform, patch.transform.parent);

		// The next run loads the game scene again: the run's outer patch is back in its pool, and
		// the city patches handed out are the new scene's.
		MyApplication.i.RestartToStart();
		GameTest.LoadLevel();
		Assert.True(patch != null);
		Assert.False(patch.activeSelf);
		Assert.Same(patch, GamePools.i.ObtainInstance(outer.GetComponent<PatchMsg>()));
		CheckPointsMainCS track = Scene.Get<CheckPointsMainCS>();
		GameObject city = GamePools.i.ObtainInstance(track.cityPatchPrefab.GetComponent<PatchMsg>());
		Assert.True(city != null);
		Assert.Same(track.cityPatchParent, city.transform.parent);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SegmentsFollowTheDifficultyTableByDistanceAndEachComesOnceUntilAllAreDrawn()
	{
		StartForARun();
		UnityEngine.Random.seed = 1;
		List<string> lv1 = Segments("lv_1"), lv2 = Segments("lv_2"), lv3 = Segments("lv_3");
		Assert.Equal(GameDifficulty.Type.Normal, GameDifficulty.Instance.CurDifficulty);

		// Normal, before 600 m: lv_1 only; the segments not yet drawn come once each (the scene's
		// first patch drew one), then all of them are there to draw again.
		List<string> left = PatchMgr.i.mapDifficultyListDic["0"]["lv_1"].ConvertAll(id => "pathData" + id);
		Assert.InRange(left.Count, 1, lv1.Count - 1);
		List<string> drawn = new List<string>();
		for (int i = left.Count; i > 0; i--) {
			drawn.Add(PatchMgr.i.GetWillbeLoadPathName("0", 100));
		}
		drawn.Sort();
		left.Sort();
		Assert.Equal(left, drawn);
		Assert.Equal(lv1.Count, PatchMgr.i.mapDifficultyListDic["0"]["lv_1"].Count);
		Assert.Contains(PatchMgr.i.GetWillbeLoadPathName("0", 100), lv1);

		// Past the last row (8400) the last row holds: no lv_1.
		for (int i = 0; i < 40; i++) {
			Assert.DoesNotContain(PatchMgr.i.GetWillbeLoadPathName("0", 20000), lv1);
		}

		// Hard, taken at the next launch: lv_2 and lv_3 come before 600 m too.
		GameDifficulty.Instance.CurDifficulty = GameDifficulty.Type.Hard;
		InGameScriptCS.instance.launchGame();
		int notLv1 = 0;
		for (int i = 0; i < 40; i++) {
			string name = PatchMgr.i.GetWillbeLoadPathName("0", 100);
			if (!lv1.Contains(name)) {
				Assert.True(lv2.Contains(name) || lv3.Contains(name));
				notLv1++;
			}
		}
		Assert.InRange(notLv1, 10, 38);
		Assert.Empty(Engine.Exceptions);
	}

	// ---- job 17: controls and tutorial ----

	[Fact]
	public void TheFirstRunIsGuidedStepByStepAndTheGuideEndsForGood()
	{
		StartForARun(true);
		GuideMgr guide = GuideMgr.instance;
		Assert.True(Player.bGuideMode);
		Launch();
		GameObject readyGo = Hud("addition/center/readyGo");
		Assert.False(readyGo.activeSelf);
		Assert.False(UIController.instance.hGameRunningCtr.layerAddition.activeSelf);

		RunTo(41);
		GameTest.Frames(1);
		Assert.True(guide.GetComponent<GuideJump>().ui.activeSelf);
		Assert.True(guide.toptip.activeSelf);
		Assert.Equal(LangMgr.instance.GetMsgContent("Guide01"), guide.toptip.GetComponentInChildren<UILabel>().text);
		Player.jump();
		GameTest.Frames(40);
		Assert.False(guide.GetComponent<GuideJump>().ui.activeSelf);

		RunTo(101);
		GameTest.Frames(1);
		Assert.True(guide.GetComponent<GuideDuck>().ui.activeSelf);
		Player.duck();

		RunTo(241);
		GameTest.Frames(1);
		Assert.True(guide.GetComponent<GuideSwipe>().uiL.activeSelf);
		Player.swipeLeft();
		GameTest.Frames(10);
		Assert.Equal(-1, Player.getLaneDirection());

		// The last row (310, 4 s) done, the tutorial ends: the hidden interface comes back, and the
		// save says so.
		RunTo(311);
		GameTest.Frames(1);
		Assert.True(Player.bGuideMode);
		GameTest.Frames(5 * 30);
		Assert.False(Player.bGuideMode);
		Assert.True(guide.justFinishGuide);
		Assert.True(UIController.instance.hGameRunningCtr.layerAddition.activeSelf);
		Assert.Equal(1, DataSave.GetInt("needGuide", 0));
		Assert.Empty(Engine.Exceptions);

		GameTest.Restart();
		Assert.False(ControllerScriptCS.instance.bGuideMode);
	}

	static void Pointer(float fromX, float fromY, float toX, float toY)
	{
		Engine.GuiEvents.Enqueue(new Event { type = EventType.MouseDown, mousePosition = new Vector2(fromX, fromY) });
		Engine.GuiEvents.Enqueue(new Event { type = EventType.MouseUp, mousePosition = new Vector2(toX, toY) });
		GameTest.Frames(1);
	}

	[Fact]
	public void ControlsWorkOnlyWhileRunningLanesStopAtTheEdgesAndLockedSwipesAreIgnored()
	{
		StartForARun();
		Player.swipeLeft();
		Player.jump();
		Assert.Equal(0, Player.getLaneDirection());
		Launch();
		GameTest.Frames(1);
		float ground = Player.transform.position.y;
		Assert.Equal(0f, Player.transform.position.z, 3);

		// Pointer: right, right again (the edge), then up is a jump and down a duck that lands it.
		Pointer(100, 100, 200, 110);
		Pointer(100, 100, 200, 110);
		GameTest.Frames(10);
		Assert.Equal(1, Player.getLaneDirection());
		Assert.Equal(-3.2f, Player.transform.position.z, 3);
		Pointer(100, 100, 103, 102);
		Assert.Equal(1, Player.getLaneDirection());
		Pointer(100, 100, 110, 20);
		GameTest.Frames(5);
		Assert.True(Player.transform.position.y > ground + 1);
		Pointer(100, 100, 110, 180);
		GameTest.Frames(1);
		Assert.Equal(ground, Player.transform.position.y, 3);

		Game.LockSwipe();
		Player.swipeLeft();
		Assert.Equal(1, Player.getLaneDirection());
		Game.UnlockSwipe();
		Player.swipeLeft();
		Player.swipeLeft();
		Player.swipeLeft();
		GameTest.Frames(10);
		Assert.Equal(-1, Player.getLaneDirection());
		Assert.Equal(3.2f, Player.transform.position.z, 3);

		Game.SetToPauseState();
		Player.swipeRight();
		Assert.Equal(-1, Player.getLaneDirection());
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void TheRopewayTakesTheControlsAndThePropsTillThePlayerIsOffTheCable()
	{
		StartForARun();
		Launch();
		// The player's side of the ropeway's triggers, as the scene's Player holds it.
		Player.gameObject.AddComponent<TriggerTest>();
		GameTest.Frames(1);
		float x = Player.transform.position.x;
		Func<string, float, float, Transform> at = (name, ahead, height) => {
			Transform t = new GameObject(name).transform;
			t.position = new Vector3(x + ahead, height, 0);
			return t;
		};
		DistanceTrigger ropeway = at("ropeway", 40, 0).gameObject.AddComponent<DistanceTrigger>();
		ropeway.furthestDesireDistance = 30;
		ropeway.nearestDesireDistance = 10;
		ropeway.triggerOnce = true;		// the jump is still sent once the first stage has passed
		ropeway.lancheM1 = ropeway.JumpLanChe = at("M1", 50, 5);
		ropeway.lancheM2 = at("M2", 150, 10);
		at("ropewayEnd", 170, 0).gameObject.AddComponent<DistanceTrigger1>().furthestDesireDistance = 5;
		GameObject props = UIController.instance.hGameRunningCtr.layerAddition;

		RunTo(x + 12);
		Assert.False(props.activeSelf);
		Player.swipeLeft();
		Assert.Equal(0, Player.getLaneDirection());
		RunTo(x + 100);
		Assert.Equal(7.5f, Player.transform.position.y, 1);		// on the cable from M1 to M2
		RunTo(x + 172);
		GameTest.Frames(30);
		Assert.True(props.activeSelf);
		Player.swipeLeft();
		Assert.Equal(-1, Player.getLaneDirection());
		Assert.Empty(Engine.Exceptions);
	}

	// ---- job 18: pick-ups and score ----

	[Fact]
	public void CoinsInThePlayersLaneArePickedUpForTheRunsGoldAndScore()
	{
		StartForARun();
		Elements(Coin(CoinType, CurrencyType.Gold_Normal));
		Launch();
		PatchMsg next;
		List<Transform> coins = FirstBatch(out next);

		// The player takes the lane with most coins. Up to the patch after next no other patch's
		// elements come; the coins passed in the lane are picked up.
		float end = next.transform.position.x + 200;
		int lane = new[] { -1, 0, 1 }.OrderBy(l => coins.Count(t => Lane(t) == l && t.position.x < end - 3)).Last();
		List<Transform> inLane = coins.FindAll(t => Lane(t) == lane);
		while (inLane.Exists(t => Mathf.Abs(t.position.x - end) < 2)) {
			end -= 1;
		}
		int passed = inLane.Count(t => t.position.x < end);
		Assert.True(passed > 0 && passed < coins.Count);
		if (lane < 0) {
			Player.swipeLeft();
		} else if (lane > 0) {
			Player.swipeRight();
		}
		RunTo(end);
		Assert.Equal(passed, ResultMgr.i.GetGoldInGame());
		GameTest.Frames(1);
		// One point a metre under 1800 m, and five a coin.
		Assert.InRange(ScoreMng.Instance.FloatScore, Player.GetPlayerDistance() + 5 * passed, Player.GetPlayerDistance() + 5 * passed + 1);
		Assert.Equal(passed.ToString(), Text(UIController.instance.hGameRunningCtr, "base/top_left/icon/Label"));
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void CoinKindsComeByDistanceInTheCoinTablesOrder()
	{
		GameTest.Start();
		CurrencyMgr coins = CurrencyMgr.i;
		coins.Init();
		Assert.Equal(CurrencyType.Gold_Normal, coins.GetCurrencyTypeByDistance(1499));
		// From 1500 m the row's kinds, once each in its order (2+1+1+1+1+1), then normal coins.
		Assert.Equal(CurrencyType.Gold_Three_Bullion, coins.GetCurrencyTypeByDistance(1500));
		for (int i = 0; i < 5; i++) {
			Assert.Equal(CurrencyType.Gold_Bullion, coins.GetCurrencyTypeByDistance(1700));
		}
		Assert.Equal(CurrencyType.Gold_Normal, coins.GetCurrencyTypeByDistance(1800));
		Assert.Equal(CurrencyType.Gold_Normal, coins.GetCurrencyTypeByDistance(2000));		// a bound is the earlier row's
		Assert.Equal(CurrencyType.Gold_Three_Bullion, coins.GetCurrencyTypeByDistance(2001));
		// The last row (4000: 4+2+3+2+4) holds 1000 m, then comes again, full, 1000 m on.
		Assert.Equal(CurrencyType.Gold_Cup, coins.GetCurrencyTypeByDistance(4999));
		Assert.Equal(CurrencyType.Gold_Cup, coins.GetCurrencyTypeByDistance(5000));
		Assert.Equal(CurrencyType.Gold_Three_Bullion, coins.GetCurrencyTypeByDistance(5001));
		Assert.Equal(new[] { 1, 3, 10, 20, 30 }, new[] { CurrencyType.Gold_Normal, CurrencyType.Gold_Bullion, CurrencyType.Gold_Three_Bullion,
			CurrencyType.Gold_Star, CurrencyType.Gold_Cup }.Select(k => coins.GetCurrencyNum(k)));
	}

	[Fact]
	public void KeyChancesRiseWithTheDistanceBandAndStopAtFourKeysOrOnceSpent()
	{
		StartForARun();
		UnityEngine.Random.seed = 3;
		AnimateKeyMgr keys = AnimateKeyMgr.instance;
		Func<float, int> made = distance => Enumerable.Range(0, 2000).Count(i => keys.isKeyAbleCreate(distance));
		// Transport_key_Frequency: 10, 15, 20, 25 from 0, 1000, 3000, 6000 m (a roll of 0..99 at or under it).
		Assert.InRange(made(999), 170, 270);
		Assert.InRange(made(1000), 270, 370);
		Assert.InRange(made(5999), 370, 470);
		Assert.InRange(made(6000), 460, 580);

		keys.AddKeysNum(AnimateKeyMgr.MAX_KEYSNUM);
		Assert.Equal(0, made(6000));
		keys.ClearKeysNum();
		Assert.Equal(0, keys.GetKeysNum());
		Assert.Equal(0, made(6000));
		keys.ReShowAllKeys();
		Assert.True(made(6000) > 0);
	}

	[Fact]
	public void AnOrangeMayComeAtAKeySpotOncePastEachOf3000And5000Metres()
	{
		StartForARun();
		UnityEngine.Random.seed = 4;
		PatchMgr.PathPoint spot = new PatchMgr.PathPoint { type = "29", distance = 2999 };
		Assert.False(OrangeMng.Instance.CanCreateOrange(spot));
		Assert.False(OrangeMng.Instance.CanCreateOrange(new PatchMgr.PathPoint { type = "40", distance = 6000 }));
		int oranges = 0;
		for (int i = 0; i < 1000; i++) {
			OrangeMng.Instance.Cleanup();
			spot.distance = 3000;
			if (OrangeMng.Instance.CanCreateOrange(spot)) {
				oranges++;
			}
			Assert.False(OrangeMng.Instance.CanCreateOrange(spot));		// the next chance is at 5000
			spot.distance = 5000;
			OrangeMng.Instance.CanCreateOrange(spot);
			Assert.False(OrangeMng.Instance.CanCreateOrange(spot));
		}
		Assert.InRange(oranges, 250, 350);		// 30 %
	}

	/// <summary>
	/// A pooled element set down ahead of the player in a lane, as the generator places them.
	/// </summary>
	static Transform Place(ElementsGeneratorCS.AllType type, float ahead, int lane)
	{
		Transform t = Scene.Get<ElementsGeneratorCS>().ObtainElement(type);
		Vector3 p = Player.transform.position;
		t.position = new Vector3(p.x + ahead, p.y, -lane * 3.2f);
		return t;
	}

	[Fact]
	public void BigCoinsKeysAndOrangesPickedUpGoToTheirCountsAndTheHud()
	{
		StartForARun();
		Elements(Coin(ElementsGeneratorCS.AllType.Currency_Bullion, CurrencyType.Gold_Bullion),
			Element(ElementsGeneratorCS.AllType.PowerUp_Key, typeof(PowerupScriptCS)),
			Element(ElementsGeneratorCS.AllType.PowerUp_Orange, typeof(PowerupScriptCS)));
		Launch();
		GameTest.Frames(1);
		UIGameRunningCtr hud = UIController.instance.hGameRunningCtr;
		GameObject transport = Hud("addition/top_right/transport/transport");
		Assert.False(transport.activeSelf);

		Place(ElementsGeneratorCS.AllType.Currency_Bullion, 5, 0);
		GameTest.Frames(10);
		Assert.Equal(3, ResultMgr.i.GetGoldInGame());

		float score = ScoreMng.Instance.FloatScore;
		Place(ElementsGeneratorCS.AllType.PowerUp_Key, 5, 0);
		GameTest.Frames(10);
		Assert.Equal(1, AnimateKeyMgr.instance.GetKeysNum());
		Assert.Equal("x 1", Text(hud, "addition/top_right/transport/keys/Label"));
		Assert.True(transport.activeSelf);
		Assert.Equal(UIGameRunningCtr.SPRITE_BIKE_SELECTED, transport.transform.FindChild("trans").GetComponent<UISprite>().spriteName);
		Assert.InRange(ScoreMng.Instance.FloatScore - score, 5 + 10 * 25 / 30f - 0.1f, 5 + 10 * 25 / 30f + 0.1f);

		// At four keys those still on the track are hidden.
		Transform onTrack = Place(ElementsGeneratorCS.AllType.PowerUp_Key, 200, 1);
		Scene.Get<ElementsGeneratorCS>().GetTransportKeyList().Add(onTrack);
		for (int i = 0; i < 3; i++) {
			Place(ElementsGeneratorCS.AllType.PowerUp_Key, 5, 0);
			GameTest.Frames(10);
		}
		Assert.Equal(AnimateKeyMgr.MAX_KEYSNUM, AnimateKeyMgr.instance.GetKeysNum());
		Assert.Equal(UIGameRunningCtr.SPRITE_CAR_SELECTED, transport.transform.FindChild("trans").GetComponent<UISprite>().spriteName);
		Assert.False(onTrack.gameObject.activeSelf);

		int oranges = OrangeMng.Instance.OrangeCount;
		Place(ElementsGeneratorCS.AllType.PowerUp_Orange, 5, 0);
		GameTest.Frames(10);
		Assert.Equal(oranges + 1, OrangeMng.Instance.OrangeCount);
		Assert.Equal(1, OrangeMng.Instance.CurLevelOrangeCount);
		Assert.Equal(3, ResultMgr.i.GetGoldInGame());
		Assert.Empty(Engine.Exceptions);
		GameTest.Restart();
		Assert.Equal(oranges + 1, OrangeMng.Instance.OrangeCount);
	}

	[Fact]
	public void TheMagnetPullsCoinsFromOtherLanesAndTheSprintSpeedsUpEachForItsTime()
	{
		StartForARun();
		UITextureTip tip = UITextureTip.i;
		Elements(Coin(CoinType, CurrencyType.Gold_Normal));
		Launch();
		GameTest.Frames(1);
		PowerupsMainControllerCS powerups = Scene.Get<PowerupsMainControllerCS>();
		UIGameRunningCtr hud = UIController.instance.hGameRunningCtr;
		Place(CoinType, 10, 1);
		GameTest.Frames(60);
		Assert.Equal(0, ResultMgr.i.GetGoldInGame());

		// Pro_PowerUp's 6 s with the character's prop-time bonus (0.2 here): 7.2 s.
		Assert.Equal(0.2f, CharacterMgr.instance.GetPropTimeGain(), 3);
		powerups.UIActivateMangetism();
		for (int i = 0; i < 10; i++) {
			Place(CoinType, 5 + i, i % 2 == 0 ? 1 : -1);
		}
		GameTest.Frames(30);
		Assert.Equal(10, ResultMgr.i.GetGoldInGame());
		Assert.True(tip.gameObject.activeSelf);			// ten pulled coins: the award tip
		Assert.True(hud.progressBar_Magnt.gameObject.activeSelf);
		Assert.InRange(hud.progressBar_Magnt.fillAmount, 1 - 32 / 30f / 7.2f - 0.01f, 1 - 30 / 30f / 7.2f + 0.01f);
		GameTest.Frames((int)(6.2f * 30) + 1);
		Assert.False(powerups.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism));
		Assert.False(hud.progressBar_Magnt.gameObject.activeSelf);
		Place(CoinType, 10, 1);
		GameTest.Frames(30);
		Assert.Equal(10, ResultMgr.i.GetGoldInGame());

		// Pro_PowerUp's 10 s sprint, 12 s here, at 1.5 times the speed.
		Assert.Equal(25f, Player.fCurrentWalkSpeed, 3);
		powerups.UIActivateSprint();
		GameTest.Frames(1);
		Assert.Equal(37.5f, Player.fCurrentWalkSpeed, 3);
		Assert.True(hud.progressBar_Sprint.gameObject.activeSelf);
		GameTest.Frames(12 * 30);
		Assert.Equal(25f, Player.fCurrentWalkSpeed, 3);
		Assert.False(hud.progressBar_Sprint.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	// ---- job 19: props in the run ----

	[Fact]
	public void MagnetButtonUsesFreeMagnetsThenOwnedOnesThenOffersThePropPack()
	{
		StartForARun();
		Launch();
		CharacterMgr player = CharacterMgr.instance;
		PowerupsMainControllerCS powerups = Scene.Get<PowerupsMainControllerCS>();
		GameObject magnet = Hud("addition/top_left/animation/magnt");
		UILabel label = Hud("addition/top_left/animation/magnt/Label").GetComponent<UILabel>();
		player.AddPropMagnetNum(1);
		Assert.Equal(3, player.FreeMangistNum);

		Click(magnet);
		Assert.True(powerups.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism));
		Assert.Equal(2, player.FreeMangistNum);
		Assert.Equal("[000000]1[-][0000FF] +2[-]", label.text);
		Click(magnet);			// running: nothing spent
		Assert.Equal(2, player.FreeMangistNum);
		for (int i = 0; i < 2; i++) {
			GameTest.Frames(8 * 30);
			Click(magnet);
		}
		Assert.Equal(0, player.FreeMangistNum);
		Assert.Equal(1, player.GetPropMagnetNum());
		GameTest.Frames(8 * 30);
		Click(magnet);
		Assert.Equal(0, player.GetPropMagnetNum());
		Assert.Equal("[000000]0[-]", label.text);
		Assert.True(powerups.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism));
		GameTest.Frames(8 * 30);

		// None left: the pack is offered over the paused run; cancelled or unpaid, the run goes on
		// with nothing.
		ShopItem pack = ShopMgr.instance.allShopInfoDic[LocalLang.SHOP_PROP_GIFT_ID];
		Click(magnet);
		Assert.True(NGUITip.i.IsAct);
		Assert.Equal(string.Format(LocalLang.SHOP_BUY_GIFT_INGAME, pack.GetPriceShowed()), TipText());
		Assert.True(Game.isGamePaused());
		TipPress("btnRight");
		Assert.True(Game.isGameStart());
		Click(magnet);
		TipPress("btnLeft");
		Assert.True(Game.isGameStart());
		Assert.Equal(0, player.GetPropMagnetNum());
		Assert.False(powerups.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism));

		// Paid: the pack's props come and one magnet of them is used at once.
		Click(magnet);
		PayOutInterface.NextAnswer = 1;
		TipPress("btnLeft");
		Assert.True(Game.isGameStart());
		Assert.True(powerups.isPowerupActive(PowerupsMainControllerCS.PowerUps.Magnetism));
		Assert.Equal(new[] { 4, 2, 2, 2 }, new[] { player.GetPropMagnetNum(), player.GetPropSpeedFastNum(), player.GetPropAutoBikeNum(), player.GetPropCarNum() });
		Assert.Equal("[000000]4[-]", label.text);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SprintWaitsTillOffTheVehicleAndTheBikeAndCarButtonsMountTheirVehicleOnce()
	{
		StartForARun();
		Elements(Element(ElementsGeneratorCS.AllType.Transport_Moto, typeof(AnimateTransCS)),
			Element(ElementsGeneratorCS.AllType.Transport_Prop_Car, typeof(AnimateTransCS)));
		Launch();
		GameTest.Frames(1);
		CharacterMgr player = CharacterMgr.instance;
		player.AddPropSpeedFastNum(2);
		player.AddPropAutoBikeNum(1);
		player.AddPropCarNum(1);
		GameObject sprint = Hud("addition/top_left/animation/speedfast"), car = Hud("addition/top_left/animation/car"), readyGo = Hud("addition/center/readyGo");
		PowerupsMainControllerCS powerups = Scene.Get<PowerupsMainControllerCS>();

		// In the flying car no prop is used.
		Player.bFeiche = true;
		Click(sprint);
		Click(car);
		Click(readyGo);
		Assert.Equal(new[] { 2, 1, 1 }, new[] { player.GetPropSpeedFastNum(), player.GetPropAutoBikeNum(), player.GetPropCarNum() });
		Assert.Contains("下车后再使用冲刺", ToastText().Replace("\n", ""));
		Player.bFeiche = false;

		// Tapping "Ready Go" rides an owned motorbike; a second tap does nothing.
		Click(readyGo);
		Assert.True(AnimateTransMgr.i.CurrentTransIsAutoBike());
		Assert.False(readyGo.activeSelf);
		Assert.Equal(0, player.GetPropAutoBikeNum());
		Click(readyGo);
		Assert.Equal(0, player.GetPropAutoBikeNum());
		Click(sprint);
		Assert.Equal(2, player.GetPropSpeedFastNum());

		// The car takes over from the bike.
		Click(car);
		Assert.True(AnimateTransMgr.i.CurrentTransIsPropCar());
		Assert.Equal(0, player.GetPropCarNum());

		AnimateTransMgr.i.GetOffCurrentTrans();
		Click(sprint);
		Assert.True(powerups.isPowerupActive(PowerupsMainControllerCS.PowerUps.Sprint));
		Assert.Equal(1, player.GetPropSpeedFastNum());
		Click(sprint);
		Assert.Equal(1, player.GetPropSpeedFastNum());
		Assert.Empty(Engine.Exceptions);
	}
}
