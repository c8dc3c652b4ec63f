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
        patchPoolDic[msg.id.ToString()] = new PrefabPool(cityPatchPrefab.transform, cityPatchParent, iPreInitSize, 1);
    }

    public void LoadOuterPatches()
    {
        for (int i = 0; i < outerPatchPrefab.Length; ++i)
        {
            GameObject temp = outerPatchPrefab[i];
            PatchMsg msg = (PatchMsg)temp.GetComponent(typeof(PatchMsg));
            if (patchPoolDic.ContainsKey(msg.id.ToString()))
                continue;
            int iPreInitSize = 1;
            patchPoolDic[msg.id.ToString()] = new PrefabPool(temp.transform, outerPatchParent, iPreInitSize, 1);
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
        
        int childs = tParent.childCount;
        List<Transform> data = new List<Transform>();
        for (int i = 0; i < childs; ++i)
        {
            var t  = tParent.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                data.Add(t);
            }        
        }
        foreach (var t in data)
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
        return patchPoolDic[patchMsg.id.ToString()].ObtainPrefabInstance(t.gameObject).gameObject;
    }
 }
