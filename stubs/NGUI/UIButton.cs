// Stand-in for NGUI's UIButton and UIButtonScale: the values the scripts set and read.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	private bool mInit;
	private Color mDefaultColor;

	// Starts as the colour of the widget on the same object, as NGUI does.
	public Color defaultColor
	{
		get
		{
			if (!mInit)
			{
				UIWidget w = GetComponent<UIWidget>();
				mDefaultColor = (w != null) ? w.color : Color.white;
				mInit = true;
			}
			return mDefaultColor;
		}
		set
		{
			mInit = true;
			mDefaultColor = value;
		}
	}
}

public class UIButtonScale : MonoBehaviour
{
}
