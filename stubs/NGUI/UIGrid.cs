// Stand-in for NGUI's UIGrid, UIScrollView and UIProgressBar: layout as plain positions, values kept.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	// NGUI's default cell width.
	private const float cellWidth = 200f;

	public bool repositionNow = false;

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Puts the active children on one line of cells, in child order (NGUI's defaults: horizontal, no line limit).
	public void Reposition()
	{
		int x = 0;
		foreach (Transform t in transform)
		{
			if (t.gameObject.activeSelf) t.localPosition = new Vector3(cellWidth * x++, 0f, t.localPosition.z);
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	public UIProgressBar verticalScrollBar;
}

public class UIProgressBar : MonoBehaviour
{
	private float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}
}
