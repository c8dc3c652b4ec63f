/*
 * Keeps one persistent instance that, once started, loads the "LoadPatch" scene additively in the
 * background and reports through IsPatchLoaded whether that load has finished.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 异步加载地图补丁.....
/// </summary>
public class AsyncPatch : MonoBehaviour {

    private static AsyncPatch _i = null;
    public static AsyncPatch i
    {
        get { return _i; }
    }

    void Awake()
    {
        _i = this;
    }

    AsyncOperation patchAsync;
    IEnumerator Start()
    {
        DontDestroyOnLoad(this.gameObject);
        patchAsync = Application.LoadLevelAdditiveAsync("LoadPatch");
        yield return patchAsync;
    }

    public bool IsPatchLoaded {
        get
        {
            // Start must have run before this is read, because patchAsync is only assigned there.
            return patchAsync.isDone;
        }
    }
}
