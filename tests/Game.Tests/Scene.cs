using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The game scene, which is not in the repository, set up as the scene would be: the named objects
/// the scripts find, and every Inspector field filled with a fresh object (a panel field of a type
/// already in the scene gets that one), with the children and parts each script's source finds
/// under it or takes from it. Objects are built inactive, wired, then switched on together, so
/// every Awake runs after the fields are set, as in Unity.
/// </summary>
static class Scene
{
	static readonly Dictionary<Type, Component> built = new Dictionary<Type, Component>();
	static readonly List<GameObject> roots = new List<GameObject>();

	/// <summary>
	/// Children that a script reaches through another child, which the scan of its own
	/// transform.FindChild calls does not see.
	/// </summary>
	static readonly Dictionary<Type, string[]> extraPaths = new Dictionary<Type, string[]> {
		{ typeof(NGUITip), new[] { "center/btnLeft/Label:UILabel", "center/btnMiddle/Label:UILabel", "center/btnRight/Label:UILabel" } },
		{ typeof(GameFind), new[] { "PlayerRotation/PlayerMesh/Player/ManPrisoner:Animation", "PlayerRotation/PlayerMesh/PlayerFrontCollider", "PlayerRotation/Effect/levelup:ParticleSystem" } },
	};

	public static void Build()
	{
		built.Clear();
		roots.Clear();
		Root("Player", typeof(ControllerScriptCS), typeof(InGameScriptCS), typeof(CheckPointsMainCS),
			typeof(ClearRadiusObj), typeof(PlayerColliderScriptCS), typeof(AnimatePlayerController),
			typeof(PowerupsMainControllerCS), typeof(AnimateTrigger), typeof(ElementsGeneratorCS),
			typeof(AnimateKeyMgr), typeof(AnimationMgr), typeof(AnimateBKillerMgr), typeof(GameFind));
		GameObject view = Root("ViewRoot", typeof(CameraControllerCS));
		GameObject paths = Child(view, "CameraPath", typeof(CameraViewController));
		foreach (string name in new[] { "beginEnd", "beginEnd2", "beginEnd3", "death", "begin1", "feiche", "feicheleft", "feicheright" }) {
			Child(paths, name, typeof(CameraPathBezierAnimator)).GetComponent<CameraPathBezierAnimator>().pathTime = 1f;
		}
		Root("SoundManager", typeof(SoundManagerCS));
		Root("Guide", typeof(GuideJump), typeof(GuideDuck), typeof(GuideSwipe), typeof(GuideSwipeLeft), typeof(GuideSwipeRight),
			typeof(GuideJumpToCar), typeof(GuideClickAny), typeof(GuideClickAuto), typeof(GuideClickTrans), typeof(GuideMgr),
			typeof(MenInBlackModeGuide), typeof(MenInBlackTransGuide));
		Root("PFHandlesGroup");
		Root("InitPath");
		Root("Tunnel", typeof(TunnelMap), typeof(TunnelModeCoinGenerator));
		Root("UI", typeof(UIController));
		// Panels that hide their own object in Awake stand on objects of their own.
		foreach (Type panel in new[] { typeof(NGUITip), typeof(Toast), typeof(UnLockTip), typeof(UIDebug), typeof(UILoading),
				typeof(UIReadyGo), typeof(UIDistanceTip), typeof(UITextureTip) }) {
			Root(panel.Name, panel);
		}
		Root("Platform", typeof(PayMgr), typeof(ShareScript), typeof(GiftScript));
		Get<CheckPointsMainCS>().cityPatchPrefab = Patch(0, 200f);
		// Longer than the last row of tunnelCoinData1 (1200 m).
		Get<TunnelMap>().TunnelMapPrefab = Prefab("TunnelMap", 1300f, 5);
		// The track's textures, which the launch puts on.
		Get<GameFind>().pathTextures1 = new[] { new Texture() };
		Get<GameFind>().pathTextures2 = new[] { new Texture() };
		RunUp(paths);
		Guide();
		SelectScreen();
		Panels();
		SoundManagerCS sound = Get<SoundManagerCS>();
		sound.aSound = Sources(sound.gameObject, typeof(SoundManagerCS.SoundType));
		sound.aMusic = Sources(sound.gameObject, typeof(SoundManagerCS.MusicType));
		// Scripts find other objects in their Awake, so those without scripts come alive first,
		// then the player.
		foreach (GameObject go in roots.OrderBy(Rank).ToArray()) {
			go.SetActive(true);
		}
	}

	static int Rank(GameObject go)
	{
		return go.GetComponents<Component>().Length <= 1 ? 0 : go.name == "Player" ? 1 : 2;
	}

	/// <summary>
	/// The run-up: its end point; the helpers of the intro's camera paths, with the kite runner
	/// (off until the intro starts) and the "Ready Go" shown at the end; the running screen's
	/// vehicle bar, hidden until a vehicle is ridden.
	/// </summary>
	static void RunUp(GameObject paths)
	{
		Get<ControllerScriptCS>().tStartPoint = new Vector3(10, 0, 0);
		AddAll(paths.transform.FindChild("beginEnd3").gameObject, new[] { typeof(beginEnd3Assistor) });
		Get<RunForward>().enabled = false;
		UIGameRunningCtr running = Get<UIGameRunningCtr>();
		beginEndAssistor end = paths.transform.FindChild("beginEnd").gameObject.AddComponent<beginEndAssistor>();
		end.readyGo = running.transform.FindChild("addition/center/readyGo").gameObject;
		end.readyGo.AddComponent<TweenAlpha>();
		end.readyGo.SetActive(false);
		Wire(end, 0);
		running.trans_progressParent.SetActive(false);
	}

	/// <summary>
	/// The tutorial's tips, each with its picture and text, and the interface the tutorial hides.
	/// </summary>
	static void Guide()
	{
		GuideMgr guide = Get<GuideMgr>();
		guide.toBeHide = new[] { Get<UIGameRunningCtr>().layerAddition };
		foreach (GameObject tip in new[] { guide.toptip, guide.bottomtip, Get<MenInBlackModeGuide>().toptip, Get<MenInBlackTransGuide>().toptip }) {
			Parts(tip, "bg2:UISprite", "Label:UILabel");
		}
	}

	/// <summary>
	/// What the panels hold beyond their Inspector fields: the death screen's orange count in a
	/// row of its own (which it hides), the debug panel's item text, the shop's row (a ShopItemSc
	/// card) and scroll bar, the workshop's dice particle.
	/// </summary>
	static void Panels()
	{
		UIDeathController death = Get<UIDeathController>();
		death.labelOrange.transform.parent = Child(death.gameObject, "orange").transform;
		Parts(Get<UIDebug>().m_DebugItemPrefab, "progress:UILabel");
		UIShopController shop = Get<UIShopController>();
		shop.itemPrefab = ItemPrefab("ShopItem", "icon:UISprite", "buy/icon:UISprite", "Discount/Label:UILabel", "name:UILabel", "ins:UILabel",
			"buy/num:UILabel", "buy/rmb:UILabel", "num:UILabel", ":ShopItemSc").transform;
		Parts(shop.gameObject, "bar:UIProgressBar");
		shop.transform.FindChild("center/scrollview").GetComponent<UIScrollView>().verticalScrollBar = shop.transform.FindChild("bar").GetComponent<UIProgressBar>();
		Parts(Get<UIFixCarFactory>().particlePrefab.gameObject, ":FixParticleMove");
		// The gift centre's entry stays hidden until its SDK says there is something to show.
		Get<UIStartController>().btn_QiHoo.SetActive(false);
	}

	/// <summary>
	/// The select screen's models, one per character form of the roster in its order: each under
	/// an animated parent, with a gun and a tip position; and its five hearts.
	/// </summary>
	static void SelectScreen()
	{
		UISelectController select = Get<UISelectController>();
		int n = PlayerDataMgr.playerBehaviourList.Count;
		select.Model = new GameObject[n];
		select.Qiang = new GameObject[n];
		select.tTipHide = new Transform[n];
		for (int i = 0; i < n; i++) {
			PlayerDataMgr.Player_Behaviour form = PlayerDataMgr.playerBehaviourList[i];
			GameObject animated = Child(select.MovePlayer, "anim" + i);
			animated.AddComponent<Animation>();
			select.Model[i] = Child(animated, form.playerId + form.behaviourId);
			CharacterMsg msg = select.Model[i].AddComponent<CharacterMsg>();
			msg.characterId = (CharacterProperty.CharacterId)Enum.Parse(typeof(CharacterProperty.CharacterId), form.playerId);
			msg.behaviour = (CharacterProperty.Behaviours)int.Parse(form.behaviourId);
			select.Qiang[i] = Child(select.Model[i], "gun");
			select.tTipHide[i] = Child(select.gameObject, "tip" + i).transform;
		}
		select.tHearts = new Transform[5];
		for (int i = 0; i < select.tHearts.Length; i++) {
			select.tHearts[i] = Child(select.gameObject, "heart" + i).transform;
		}
	}

	static AudioSource[] Sources(GameObject owner, Type kinds)
	{
		AudioSource[] sources = new AudioSource[Enum.GetValues(kinds).Length];
		for (int i = 0; i < sources.Length; i++) {
			sources[i] = Child(owner, kinds.Name + i, typeof(AudioSource)).GetComponent<AudioSource>();
		}
		return sources;
	}

	/// <summary>
	/// A straight path of the given length along x, under a CheckPoints_Straight child, as the
	/// patch and tunnel prefabs hold it. Like an asset it is active; it is parked far below the track.
	/// </summary>
	public static GameObject Prefab(string name, float length, int points = 2)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(0, -10000f, 0);
		GameObject path = Child(go, "CheckPoints_Straight", typeof(PathLineDrawerCS));
		for (int i = 0; i < points; i++) {
			Child(path, "cp" + i).transform.localPosition = new Vector3(length * i / (points - 1), 0, 0);
		}
		return go;
	}

	/// <summary>
	/// A prefab of the panels (a row, an item): inactive like an asset, with the children its
	/// script finds ("a/b:UILabel").
	/// </summary>
	public static GameObject ItemPrefab(string name, params string[] paths)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		Parts(go, paths);
		return go;
	}

	/// <summary>
	/// The children under the object ("a/b:UILabel"), each with its component, made where missing.
	/// </summary>
	static void Parts(GameObject go, params string[] paths)
	{
		foreach (string entry in paths) {
			string[] parts = entry.Split(':');
			Transform t = go.transform;
			foreach (string name in parts[0].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)) {
				t = t.FindChild(name) ?? Child(t.gameObject, name).transform;
			}
			Type type = parts.Length > 1 ? Part(parts[1]) : null;
			if (type != null && t.GetComponent(type) == null) {
				t.gameObject.AddComponent(type);
			}
		}
	}

	public static GameObject Patch(int id, float length)
	{
		GameObject go = Prefab("Patch" + id, length);
		go.AddComponent<PatchMsg>().id = id;
		return go;
	}

	public static T Get<T>() where T : Component
	{
		return (T)built[typeof(T)];
	}

	static GameObject Root(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		roots.Add(go);
		AddAll(go, components);
		return go;
	}

	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		AddAll(go, components);
		return go;
	}

	static void AddAll(GameObject go, Type[] components)
	{
		List<Component> added = new List<Component>();
		foreach (Type t in components) {
			Component c = go.GetComponent(t) ?? go.AddComponent(t);
			built[t] = c;
			added.Add(c);
		}
		foreach (Component c in added) {
			MakePaths(c);
			Wire(c, 0);
		}
	}

	/// <summary>
	/// The children the script's own source finds under its transform, with the component it
	/// takes from each (also through a field or variable that holds the child), and the engine
	/// and NGUI parts it takes from its own object.
	/// </summary>
	static void MakePaths(Component c)
	{
		List<string> paths = new List<string>();
		string source = Source(c.GetType());
		if (source != null) {
			paths.AddRange(Found(source, "(?:this\\.)?", ""));
			// Children kept in a field or variable ("grid = transform.FindChild(...)"): what is
			// found under them and taken from them.
			Regex held = new Regex(@"(\w+)\s*=\s*(?:\(\w+\)\s*)?(?:(\w+)\.)?transform\.(?:FindChild|Find)\s*\(\s*""([^""]+)""\s*\)(?:\.gameObject)?\s*;");
			Dictionary<string, string> holders = new Dictionary<string, string>();
			foreach (Match m in held.Matches(source)) {
				string from = m.Groups[2].Value;
				if (from.Length == 0 || from == "this") {
					holders[m.Groups[1].Value] = m.Groups[3].Value;
				} else if (holders.ContainsKey(from)) {
					holders[m.Groups[1].Value] = holders[from] + "/" + m.Groups[3].Value;
				}
			}
			foreach (KeyValuePair<string, string> holder in holders) {
				paths.AddRange(Found(source, holder.Key + "\\.", holder.Value + "/"));
				foreach (string type in Taken(source, holder.Key)) {
					paths.Add(holder.Value + ":" + type);
				}
			}
			// Engine and NGUI parts the script takes from its own object.
			Regex own = new Regex(@"(?<![\w.])(?:this\.|gameObject\.|transform\.)?GetComponent(?:<(\w+)>\s*\(\)|\s*\(\s*typeof\((\w+)\)\))");
			foreach (Match m in own.Matches(source)) {
				if (StandIn(m.Groups[1].Value + m.Groups[2].Value) != null) {
					paths.Add(":" + m.Groups[1].Value + m.Groups[2].Value);
				}
			}
		}
		string[] extra;
		if (extraPaths.TryGetValue(c.GetType(), out extra)) {
			paths.AddRange(extra);
		}
		Parts(c.gameObject, paths.ToArray());
	}

	/// <summary>
	/// The paths that "owner.transform.FindChild(path)" finds, with the component taken from each
	/// ("path:UILabel"), under the given path prefix.
	/// </summary>
	static IEnumerable<string> Found(string source, string owner, string prefix)
	{
		Regex find = new Regex(@"(?<![\w.])" + owner + @"transform\.(?:FindChild|Find)\s*\(\s*""([^""]+)""\s*\)(?:\.GetComponent\s*\(\s*typeof\((\w+)\)\)|\.GetComponent<(\w+)>)?");
		foreach (Match m in find.Matches(source)) {
			string comp = m.Groups[2].Value + m.Groups[3].Value;
			yield return prefix + m.Groups[1].Value + (comp.Length > 0 ? ":" + comp : "");
		}
	}

	static readonly Dictionary<Type, string> sources = new Dictionary<Type, string>();

	static string Source(Type type)
	{
		string source;
		if (!sources.TryGetValue(type, out source)) {
			string file = Path.Combine(TestPaths.Src, type.Name + ".cs");
			source = sources[type] = File.Exists(file) ? File.ReadAllText(file) : null;
		}
		return source;
	}

	/// <summary>
	/// The engine and NGUI parts (and the game's own scripts) the source takes from what the name
	/// holds: "name.GetComponent<T>()", "name.gameObject.GetComponent(typeof(T))".
	/// </summary>
	static IEnumerable<string> Taken(string source, string name)
	{
		Regex taken = new Regex(@"(?<![\w.])" + name + @"(?:\.gameObject|\.transform)?\.GetComponent(?:<(\w+)>\s*\(\)|\s*\(\s*typeof\((\w+)\)\))");
		foreach (Match m in taken.Matches(source)) {
			string type = m.Groups[1].Value + m.Groups[2].Value;
			if (Part(type) != null) {
				yield return type;
			}
		}
	}

	/// <summary>
	/// A stand-in or game type that can be added to an object, by name.
	/// </summary>
	static Type Part(string name)
	{
		Type type = StandIn(name) ?? typeof(MyApplication).Assembly.GetType(name);
		return type != null && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(Component) ? type : null;
	}

	static Type StandIn(string name)
	{
		return typeof(UILabel).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name);
	}

	static void Wire(Component c, int depth)
	{
		for (Type t = c.GetType(); t != null && t.Assembly == typeof(MyApplication).Assembly; t = t.BaseType) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
				bool inspector = f.IsPublic ? !f.IsDefined(typeof(HideInInspector)) && !f.IsDefined(typeof(NonSerializedAttribute)) : f.IsDefined(typeof(SerializeField));
				if (inspector && f.GetValue(c) == null) {
					object value = Make(f.FieldType, c.gameObject, f.Name, depth);
					if (value != null) {
						f.SetValue(c, value);
						GameObject made = value as GameObject ?? (value is Component ? ((Component)value).gameObject : null);
						if (made != null && Source(t) != null) {
							Parts(made, Taken(Source(t), f.Name).Select(type => ":" + type).ToArray());
						}
					}
				}
			}
		}
	}

	static object Make(Type type, GameObject owner, string name, int depth)
	{
		if (type.IsArray) {
			return Array.CreateInstance(type.GetElementType(), 0);
		}
		// Parents of the track's pooled things (patches, elements, killers) stand apart from their
		// owner; those of the panels stay in their panel.
		GameObject parent = name.Contains("Parent") && owner.transform.root.GetComponent<UIController>() == null ? null : owner;
		if (type == typeof(GameObject)) {
			return parent == null ? Root(name) : Child(owner, name);
		}
		if (type == typeof(Transform)) {
			return (parent == null ? Root(name) : Child(owner, name)).transform;
		}
		if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type == typeof(Component) || type == typeof(MonoBehaviour) || type == typeof(Behaviour)) {
			return null;
		}
		Component existing;
		if (built.TryGetValue(type, out existing)) {
			return existing;
		}
		if (type == typeof(UICamera)) {
			// The one UI camera, which takes the events of the NGUI layer.
			UICamera camera = Child(owner, name, type).GetComponent<UICamera>();
			camera.eventReceiverMask = 1 << LayerMask.NameToLayer("NGUI");
			built[type] = camera;
			return camera;
		}
		if (depth > 3) {
			return null;
		}
		GameObject go = Child(owner, name);
		Component c = go.AddComponent(type);
		if (c is Renderer) {
			((Renderer)c).sharedMaterial = new Material();
		}
		if (type.Assembly == typeof(MyApplication).Assembly) {
			built[type] = c;
			MakePaths(c);
			Wire(c, depth + 1);
		}
		return c;
	}
}
