/*
 * Lets other code reach the scene's single recycler through a static instance set in Awake. Toggle
 * scans two levels below this object, collects each active grandchild, and hands it to its
 * ElementTypeScript's PushToPool.
 */
using UnityEngine;
using System.Collections.Generic;

public class RecycleAllElements : MonoBehaviour {

    public static RecycleAllElements instance;

    /// <summary>
    /// Scratch list reused for every child and cleared after each pass.
    /// </summary>
    List<Transform> toRecycle = new List<Transform>();

	// Awake is called when the script instance is being loaded.
	void Awake () {
        instance = this;
	}

    public void Toggle()
    {
        int childCount = transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform child = transform.GetChild(i);

            int grandchildCount = child.childCount;
            for (int j = 0; j < grandchildCount; j++)
            {
                Transform grandchild = child.GetChild(j);

                // Inactive grandchildren are skipped.
                if (grandchild.gameObject.activeSelf)
                {
                    toRecycle.Add(grandchild);
                }
            }

            // Pooling happens only after a child's grandchildren have been scanned, so pooling
            // does not run during the index-based scan; a grandchild without ElementTypeScript
            // makes GetComponent return null and throws here.
            foreach (Transform grandchild in toRecycle)
            {
                grandchild.GetComponent<ElementTypeScript>().PushToPool();
            }

            toRecycle.Clear();

        }
    }
}
