/*
 * Per-segment component that uses its id as both the map id for PatchMgr's segment choice and the
 * key of its object pool.
 */
using UnityEngine;

public class PatchMsg : MonoBehaviour 
{
	public int id;        // Patch Id
    [HideInInspector]
    public string currentPathName;



    /// <summary>
    /// 获取下一个pathsetting的path名字
    /// </summary>
    /// <returns>The will be load path name.</returns>
    public string GetWillbeLoadPathName()
    {
        // The segment's world x position serves as the distance for picking the difficulty band.
        string pathName = PatchMgr.i.GetWillbeLoadPathName(id.ToString(), (int)transform.position.x);
        currentPathName = pathName;
        return pathName;
    }


	public bool isCity() 
    {
		// Id 0 marks the city segment.
		if (id == 0) {
			return true;
		}
		return false;
	}

    /// <summary>
    /// 获取该patch的长度
    /// </summary>
    public float GetPatchLength() 
    {
        // Reads the length from the PathLineDrawerCS on the child named "CheckPoints_Straight".
        return ((PathLineDrawerCS)transform.FindChild("CheckPoints_Straight").GetComponent(typeof(PathLineDrawerCS))).fPathLength;
    }

    /// <summary>
    /// 回收至对象池
    /// </summary>
    public void RecycleToPool() {
        // Returns this instance to the pool keyed by its id.
        GamePools.i.patchPoolDic[id.ToString()].RecyclePrefabInstance(transform);
    }

}
