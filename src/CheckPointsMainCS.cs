using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The track on "Player": patches from GamePools laid end to end along x, the current one under
/// the player and the next one after it. The city patch is this scene's; the outer patches are
/// those PatchLoading pools from the "LoadPatch" scene, which outlives a scene load. The patch
/// order follows PatchesRandomizerList (a row's cityNum city patches, then the outer patch of its
/// outcityNum column). A patch becoming the next one gets its elements from ElementsGeneratorCS;
/// the one behind is recycled a patch later.
/// </summary>
public class CheckPointsMainCS : MonoBehaviour
{
	public GameObject cityPatchPrefab;
	public Transform cityPatchParent;
	public float fTrackStartX = 0;			// 第一个patch的起点

	private PatchMsg hPreviousPatch;
	private PatchMsg hCurrentPatch;
	private PatchMsg hNextPatch;
	private PathLineDrawerCS hCurrentPath;
	private PathLineDrawerCS hNextPath;
	private bool bNextPatchGenerated;
	private List<GameObject> patchOrder = new List<GameObject>();

	private float fCurrentAngle;
	private float fWaypointAngle;

	void Awake()
	{
		// GamePools outlives a scene load: the last run's outer patches go back to their pools, and
		// the city pool, which holds the last scene's destroyed patches, is made again.
		GamePools.i.RecycleAllPatches();
		GamePools.i.cityPatchPrefab = cityPatchPrefab;
		GamePools.i.cityPatchParent = cityPatchParent;
		GamePools.i.LoadCityPatches();
	}

	void Start()
	{
		hCurrentPatch = ObtainPatch(fTrackStartX);
		hCurrentPath = GetPath(hCurrentPatch);
		hNextPatch = ObtainPatch(hCurrentPath.GetEndX());
		hNextPath = GetPath(hNextPatch);
		SetPatchLengths();
	}

	/// <summary>
	/// Moves on one patch once the player is past the current one (not while it runs the tunnel,
	/// far off the track); the elements of a new next patch are placed on the following frame,
	/// after every Start has run.
	/// </summary>
	void Update()
	{
		if (ControllerScriptCS.instance.bTunnel)
		{
			return;
		}
		if (!bNextPatchGenerated)
		{
			bNextPatchGenerated = true;
			ScriptManager.getInstance().hElementsGenerator.GeneratePatchElements(hNextPatch);
		}
		if (transform.position.x >= hCurrentPath.GetEndX())
		{
			// An outer patch (not the city) run through is a field scene passed.
			if (!hCurrentPatch.isCity()) BI.instance.add(BI.Event.SceneField, 1);
			if (hPreviousPatch != null)
			{
				hPreviousPatch.RecycleToPool();
			}
			hPreviousPatch = hCurrentPatch;
			hCurrentPatch = hNextPatch;
			hCurrentPath = hNextPath;
			hNextPatch = ObtainPatch(hCurrentPath.GetEndX());
			hNextPath = GetPath(hNextPatch);
			bNextPatchGenerated = false;
			SetPatchLengths();
		}
	}

	private void SetPatchLengths()
	{
		PathLengthMgr.GetInstance().SetCurrentPatchLenght(hCurrentPath.fPathLength);
		PathLengthMgr.GetInstance().SetNextPatchLength(hNextPath.fPathLength);
	}

	private PatchMsg ObtainPatch(float startX)
	{
		if (patchOrder.Count == 0)
		{
			csvDataParent randomizer = dataManage.Instance("PatchesRandomizerList");
			int row = iTools.random(randomizer.num());
			for (int i = 0; i < randomizer.getInt(row, "cityNum"); i++)
			{
				patchOrder.Add(cityPatchPrefab);
			}
			// None until the patch scene has loaded.
			GameObject[] outerPatchPrefab = GamePools.i.outerPatchPrefab;
			for (int i = 0; outerPatchPrefab != null && i < outerPatchPrefab.Length; i++)
			{
				if (randomizer.getInt(row, "outcityNum" + (i + 1)) == 1)
				{
					patchOrder.Add(outerPatchPrefab[i]);
				}
			}
		}
		GameObject prefab = patchOrder[0];
		patchOrder.RemoveAt(0);

		GameObject patch = GamePools.i.ObtainInstance((PatchMsg)prefab.GetComponent(typeof(PatchMsg)));
		patch.transform.position = new Vector3(startX, 0, 0);
		return (PatchMsg)patch.GetComponent(typeof(PatchMsg));
	}

	private PathLineDrawerCS GetPath(PatchMsg patch)
	{
		return (PathLineDrawerCS)patch.transform.FindChild("CheckPoints_Straight").GetComponent(typeof(PathLineDrawerCS));
	}

	public Vector3 getCurrentWSPointBasedOnPercent(float percent)
	{
		return hCurrentPath.GetWSPointBasedOnPercent(percent, out fCurrentAngle);
	}

	public Vector3 getNextWSPointBasedOnPercent(float percent)
	{
		return hNextPath.GetWSPointBasedOnPercent(percent, out fWaypointAngle);
	}

	/// <summary>
	/// Heading of the current patch where getCurrentWSPointBasedOnPercent last looked.
	/// </summary>
	public float getCurrentAngle()
	{
		return fCurrentAngle;
	}

	/// <summary>
	/// Heading of the next patch where getNextWSPointBasedOnPercent last looked.
	/// </summary>
	public float getWaypointAngle()
	{
		return fWaypointAngle;
	}

	/// <summary>
	/// Fraction of the current patch at the world x.
	/// </summary>
	public float getCurrentPercent(float x)
	{
		return hCurrentPath.GetPercentAtX(x);
	}
}
