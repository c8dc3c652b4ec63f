using UnityEngine;
using System.Collections.Generic;

public class RecycleAllElements : MonoBehaviour {

    public static RecycleAllElements instance;

    List<Transform> toRecycle = new List<Transform>();

	// Awake is called when the script instance is being loaded.
	void Awake () {
        instance = this;
	}

    /// <summary>
    /// Only grandchildren are pooled, and inactive ones are skipped.
    /// </summary>
    public void Toggle()
    {
        int childCount = transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform go = transform.GetChild(i);

            int childNoInGo = go.childCount;
            for (int j = 0; j < childNoInGo; j++)
            {
                Transform gogo = go.GetChild(j);

                if (gogo.gameObject.activeSelf)
                {
                    toRecycle.Add(gogo);
                }
            }

            // Pooled only after the scan so pooling can't shift the indices still being walked.
            // Every active grandchild needs an ElementTypeScript.
            foreach (Transform gogo in toRecycle)
            {
                gogo.GetComponent<ElementTypeScript>().PushToPool();
            }

            toRecycle.Clear();

        }
    }
}
