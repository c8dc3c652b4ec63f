/*
 * Lazily created singleton that holds one PrefabPool per patch, keyed by the PatchMsg id as a
 * string. Callers first assign the prefabs and parent transforms. LoadCityPatches and
 * LoadOuterPatches then fill the dictionary. ObtainInstance picks a pool by id and passes it the
 * city or outer parent. RecycleAllPatches hands every active child under both parents back through
 * its own PatchMsg.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePools
{
    private static GamePools _i =null;
    public GameObject[] outerPatchPrefab;
    public GameObject cityPatchPrefab;
    public Dictionary<string, PrefabPool> patchPoolDic; 
    public Transform outerPatchParent = null;
    public Transform cityPatchParent = null;
    
	public static GamePools i
	{
		get{
			if(_i == null)
			{
				_i = new GamePools();
                _i.Init();
			}

			return _i;
		}
	}

    private void Init()
    {
        patchPoolDic = new Dictionary<string, PrefabPool>();
    }

    public void LoadCityPatches()
    {
        PatchMsg msg = (PatchMsg)cityPatchPrefab.GetComponent(typeof(PatchMsg));
        int iPreInitSize = 5;
        // Indexer assignment overwrites any pool already stored under this id. LoadOuterPatches,
        // by contrast, skips ids that are already present.
        patchPoolDic[msg.id.ToString()] = new PrefabPool(cityPatchPrefab.transform, cityPatchParent, iPreInitSize, 1);
    }

    public void LoadOuterPatches()
    {
        for (int i = 0; i < outerPatchPrefab.Length; ++i)
        {
            GameObject prefab = outerPatchPrefab[i];
            PatchMsg msg = (PatchMsg)prefab.GetComponent(typeof(PatchMsg));
            // Ids already registered, whether by a city load or an earlier outer prefab, are
            // skipped. The first prefab seen with a given id keeps its pool.
            if (patchPoolDic.ContainsKey(msg.id.ToString()))
                continue;
            int iPreInitSize = 1;
            patchPoolDic[msg.id.ToString()] = new PrefabPool(prefab.transform, outerPatchParent, iPreInitSize, 1);
        }
    }
    /// <summary>
    /// 回收所有补丁。
    /// </summary>
    public void RecycleAllPatches()
    {
        RecycleToPool(outerPatchParent);
        RecycleToPool(cityPatchParent);
    }

    private void RecycleToPool(Transform tParent)
    {
        if (tParent == null)
            return;
        
        int childCount = tParent.childCount;
        // Active children are gathered before any is recycled, so the GetChild index loop does not
        // depend on what RecycleToPool does to them.
        List<Transform> activeChildren = new List<Transform>();
        for (int i = 0; i < childCount; ++i)
        {
            var t  = tParent.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                activeChildren.Add(t);
            }        
        }
        foreach (var t in activeChildren)
        {
            PatchMsg p = t.GetComponent<PatchMsg>();
            p.RecycleToPool();
        }
    }

    public GameObject ObtainInstance(PatchMsg patchMsg)
    {
        Transform t = outerPatchParent;
        if (patchMsg.isCity())
        {
            t = cityPatchParent;
        }
        // Throws KeyNotFoundException if no pool was loaded for this id. City patches go under
        // cityPatchParent and all others under outerPatchParent.
        return patchPoolDic[patchMsg.id.ToString()].ObtainPrefabInstance(t.gameObject).gameObject;
    }
 }
