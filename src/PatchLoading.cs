/*
 * On Start, hands its own transform and prefab array to GamePools as the outer-patch parent and
 * sources, then builds those pools.
 */
using UnityEngine;

public class PatchLoading : MonoBehaviour
{
    public GameObject[] patchPrefab;
    

    // Use this for initialization
	void Start () {
        DontDestroyOnLoad(this.gameObject);
        GamePools.i.outerPatchParent = this.transform;
        GamePools.i.outerPatchPrefab = patchPrefab;
        GamePools.i.LoadOuterPatches();
	}
}
