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
/// already in the scene gets that one). Objects are built inactive, wired, then switched on
/// together, so every Awake runs after the fields are set, as in Unity.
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
		{ typeof(UIDebug), new[] { "top/debugItemView/Grid" } },
		{ typeof(UITextureTip), new[] { "top/textureTip:TweenPosition", "top/textureTip/texture:UISprite" } },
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
		Root("Guide", typeof(GuideMgr), typeof(GuideClickTrans), typeof(MenInBlackModeGuide), typeof(MenInBlackTransGuide));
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
		Get<TunnelMap>().TunnelMapPrefab = Prefab("TunnelMap", 300f, 5);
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
	/// takes from each.
	/// </summary>
	static void MakePaths(Component c)
	{
		List<string> paths = new List<string>();
		string file = Path.Combine(TestPaths.Src, c.GetType().Name + ".cs");
		if (File.Exists(file)) {
			Regex find = new Regex(@"(?<![\w.])(?:this\.)?transform\.(?:FindChild|Find)\s*\(\s*""([^""]+)""\s*\)(?:\.GetComponent\s*\(\s*typeof\((\w+)\)\)|\.GetComponent<(\w+)>)?");
			string source = File.ReadAllText(file);
			foreach (Match m in find.Matches(source)) {
				string comp = m.Groups[2].Value + m.Groups[3].Value;
				paths.Add(m.Groups[1].Value + (comp.Length > 0 ? ":" + comp : ""));
			}
			// Engine and NGUI parts the script takes from its own object.
			Regex own = new Regex(@"(?<![\w.])(?:this\.|gameObject\.)?GetComponent(?:<(\w+)>\s*\(\)|\s*\(\s*typeof\((\w+)\)\))");
			foreach (Match m in own.Matches(source)) {
				Type type = StandIn(m.Groups[1].Value + m.Groups[2].Value);
				if (type != null && !type.IsAbstract && c.GetComponent(type) == null) {
					c.gameObject.AddComponent(type);
				}
			}
		}
		string[] extra;
		if (extraPaths.TryGetValue(c.GetType(), out extra)) {
			paths.AddRange(extra);
		}
		foreach (string entry in paths) {
			string[] parts = entry.Split(':');
			Transform t = c.transform;
			foreach (string name in parts[0].Split('/')) {
				t = t.FindChild(name) ?? Child(t.gameObject, name).transform;
			}
			if (parts.Length > 1) {
				Type type = StandIn(parts[1]) ?? typeof(MyApplication).Assembly.GetType(parts[1]);
				if (t.GetComponent(type) == null) {
					t.gameObject.AddComponent(type);
				}
			}
		}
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
		// Parents of pooled things (patches, elements, killers) stand apart from their owner.
		GameObject parent = name.Contains("Parent") ? null : owner;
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
