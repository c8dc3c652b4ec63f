using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Places the track's elements (obstacles, coins, keys, oranges) of the segment PatchMgr picks for
/// each patch, and hands out the pooled vehicles, killers, bullets, fire booms and tunnel coins.
/// Every element prefab carries an ElementTypeScript; its type as an integer in text is the key of
/// its pool, and ElementTypeScript.PushToPool gives it back.
/// </summary>
public class ElementsGeneratorCS : MonoBehaviour
{
	/// <summary>
	/// Values up to 3003 are the element ids of the pathData tables (their _type cells, sorted by
	/// Table_LayerObj), so a path point's type is already its pool key; only the id the code
	/// names has a name here. The values from 5000 on are pools that no path table names.
	/// </summary>
	public enum AllType
	{
		// Key spots: a key or, when OrangeMng allows it, an orange (OrangeMng.CanCreateOrange only
		// takes type 29).
		PowerUp_Key = 29,

		PowerUp_Orange = 5000,
		// Coins of the kinds CurrencyMgr hands out past 1500 m; their PowerUpCurrency holds the kind.
		Currency_Bullion,
		Currency_Three_Bullion,
		Currency_Star,
		Currency_Cup,
		Transport_Bicycle,
		Transport_Moto,
		Transport_Tricycle,
		Transport_Car,
		Transport_Prop_Car,
		BlackKiller,
		Bullet,
		FireBoom,
		Tunnel_Coin,
		Tunnel_Roate
	}

	/// <summary>
	/// Area type of an obstacle; the obstacles keep it only as an Inspector field and no line names
	/// a value.
	/// </summary>
	public enum ElementType
	{
	}

	// Lane offset on z, as AnimateObs places lanes -1, 0 and 1 at z 3.2, 0 and -3.2.
	private const float LANE_WIDTH = 3.2f;

	public static ElementsGeneratorCS instance;

	public GameObject[] elementPrefabs = new GameObject[0];			// 全部元素预设，各带 ElementTypeScript
	public Transform tElementsParent;
	public Transform tBlackKillersParent;
	public Transform tBulletParent;
	public Transform tFireBoomParent;
	public int iPoolPreInitSize = 1;
	public int iPoolGrowSize = 1;
	public float fElementGap = 4f;				// 同一点多个元素（金币行等）的间距

	private Dictionary<string, PrefabPool> elementPoolDic;
	private Dictionary<string, Transform> poolParentDic;
	private Dictionary<CurrencyType, AllType> currencyTypeDic;
	private List<string> currencyKeyList;
	private List<Transform> transportKeyList;

	/// <summary>
	/// Set in Awake, before AnimateKeyMgr.OnEnable reads it.
	/// </summary>
	void Awake()
	{
		instance = this;
		transportKeyList = new List<Transform>();
	}

	/// <summary>
	/// Makes a pool for each element prefab, once, on the first need or in Start.
	/// </summary>
	private void LoadPools()
	{
		if (elementPoolDic != null)
		{
			return;
		}
		elementPoolDic = new Dictionary<string, PrefabPool>();
		poolParentDic = new Dictionary<string, Transform>();
		currencyTypeDic = new Dictionary<CurrencyType, AllType>();
		currencyKeyList = new List<string>();

		if (tElementsParent == null)
		{
			tElementsParent = transform;
		}

		for (int i = 0; i < elementPrefabs.Length; i++)
		{
			ElementTypeScript element = (ElementTypeScript)elementPrefabs[i].GetComponent(typeof(ElementTypeScript));
			string key = ((int)element.type).ToString();
			if (elementPoolDic.ContainsKey(key))
			{
				continue;
			}
			Transform parent = GetPoolParent(element.type);
			elementPoolDic[key] = new PrefabPool(elementPrefabs[i].transform, parent, iPoolPreInitSize, iPoolGrowSize);
			poolParentDic[key] = parent;

			// Coins carry PowerUpCurrency; one of a special kind is the pool CurrencyMgr's kind asks for.
			PowerUpCurrency currency = (PowerUpCurrency)elementPrefabs[i].GetComponent(typeof(PowerUpCurrency));
			if (currency != null)
			{
				currencyKeyList.Add(key);
				if (currency.currencyType != CurrencyType.Gold_Normal)
				{
					currencyTypeDic[currency.currencyType] = element.type;
				}
			}
		}
	}

	/// <summary>
	/// Each run loads the scene again, so the coin kinds start again from the table here.
	/// </summary>
	void Start()
	{
		LoadPools();
		CurrencyMgr.i.Init();
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	private Transform GetPoolParent(AllType type)
	{
		switch (type)
		{
			case AllType.BlackKiller:
				return tBlackKillersParent;
			case AllType.Bullet:
				return tBulletParent;
			case AllType.FireBoom:
				return tFireBoomParent;
		}
		return tElementsParent;
	}

	/// <summary>
	/// Null when no prefab of that type was given.
	/// </summary>
	public PrefabPool GetElementPoolByKey(string key)
	{
		LoadPools();
		PrefabPool pool = null;
		elementPoolDic.TryGetValue(key, out pool);
		return pool;
	}

	/// <summary>
	/// An active pooled element of the type under its pool's parent, or null when the type has no
	/// pool.
	/// </summary>
	public Transform ObtainElement(AllType type)
	{
		return ObtainElementByKey(((int)type).ToString());
	}

	private Transform ObtainElementByKey(string key)
	{
		PrefabPool pool = GetElementPoolByKey(key);
		if (pool == null)
		{
			Debuger.LogError("[ElementsGeneratorCS] no pool for element type " + key);
			return null;
		}
		return pool.ObtainPrefabInstance(poolParentDic[key].gameObject);
	}

	/// <summary>
	/// Key pick-ups on the track; ElementTypeScript.PushToPool removes a recycled one.
	/// </summary>
	public List<Transform> GetTransportKeyList()
	{
		return transportKeyList;
	}

	public Transform GetBullet()
	{
		return ObtainElement(AllType.Bullet);
	}

	public Transform GetBlackKiller()
	{
		return ObtainElement(AllType.BlackKiller);
	}

	public Transform GetFireBoomForBlack()
	{
		return ObtainElement(AllType.FireBoom);
	}

	public Transform GetBlackKillersParent()
	{
		return tBlackKillersParent;
	}

	public Transform GetBilletParent()
	{
		return tBulletParent;
	}

	public Transform GetFireBoomParent()
	{
		return tFireBoomParent;
	}

	public Transform TunnelGetACoin()
	{
		return ObtainElement(AllType.Tunnel_Coin);
	}

	public Transform TunnelGetRoate()
	{
		return ObtainElement(AllType.Tunnel_Roate);
	}

	/// <summary>
	/// Places the elements of the segment PatchMgr picks for this patch (by its map id and its x as
	/// the distance). Call it once the patch is CheckPointsMainCS's next patch: the elements go on
	/// that patch's points, lane by lane.
	/// </summary>
	public void GeneratePatchElements(PatchMsg patch)
	{
		LoadPools();
		string pathName = patch.GetWillbeLoadPathName();
		List<PatchMgr.PathPoint> points = PatchMgr.i.GetPathPointListByName(pathName);
		float patchLength = patch.GetPatchLength();
		float patchDistance = patch.transform.position.x;

		for (int i = 0; i < points.Count; i++)
		{
			PatchMgr.PathPoint point = points[i];
			// frequency is the chance in percent that the point is used at all.
			if (iTools.random(100) >= point.frequency)
			{
				continue;
			}
			int count = iTools.random(point.minNum, point.maxNum + 1);
			for (int n = 0; n < count; n++)
			{
				float distance = point.distance + n * fElementGap;
				string key = ChooseElementKey(point, patchDistance + distance);
				if (key == null)
				{
					continue;
				}
				Transform element = ObtainElementByKey(key);
				if (element == null)
				{
					continue;
				}
				PlaceElement(element, point.whichPath, distance / patchLength);
				if (key == ((int)AllType.PowerUp_Key).ToString())
				{
					transportKeyList.Add(element);
				}
			}
		}
	}

	/// <summary>
	/// The pool key for one element of the point, or null when nothing goes there: a key spot
	/// gives an orange if OrangeMng allows one, else a key if AnimateKeyMgr allows one; a coin's
	/// kind comes from CurrencyMgr by its distance.
	/// </summary>
	private string ChooseElementKey(PatchMgr.PathPoint point, float distance)
	{
		if (point.type == ((int)AllType.PowerUp_Key).ToString())
		{
			if (OrangeMng.Instance.CanCreateOrange(point))
			{
				return ((int)AllType.PowerUp_Orange).ToString();
			}
			if (AnimateKeyMgr.instance.isKeyAbleCreate(distance))
			{
				return point.type;
			}
			return null;
		}

		if (currencyKeyList.Contains(point.type))
		{
			AllType currencyElement;
			CurrencyType currencyType = CurrencyMgr.i.GetCurrencyTypeByDistance(distance);
			if (currencyType != CurrencyType.Gold_Normal && currencyTypeDic.TryGetValue(currencyType, out currencyElement))
			{
				return ((int)currencyElement).ToString();
			}
		}
		return point.type;
	}

	/// <summary>
	/// Puts the element at the fraction of the next patch, on the ground of its lane, as AnimateObs
	/// does; a moving obstacle gets its place on that patch and its lane offset.
	/// </summary>
	private void PlaceElement(Transform element, int lane, float fLocation)
	{
		CheckPointsMainCS checkPoints = ScriptManager.getInstance().hCheckPointsMain;
		Vector3 position = checkPoints.getNextWSPointBasedOnPercent(fLocation);
		float waypointAngle = checkPoints.getWaypointAngle();
		position.z = -lane * LANE_WIDTH;
		position.y = PhysicTool.getHitInfo(position).point.y;

		element.position = position;
		element.localEulerAngles = new Vector3(0, -waypointAngle, 0);

		AnimateObstacles animateObstacle = (AnimateObstacles)element.GetComponent(typeof(AnimateObstacles));
		if (animateObstacle != null)
		{
			animateObstacle.init(fLocation, lane * LANE_WIDTH);
		}
	}
}
