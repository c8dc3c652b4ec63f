// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite): they keep their values and draw nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get { return color.a; }
		set { color = new Color(color.r, color.g, color.b, value); }
	}

	// Sizes the widget; nothing is drawn, so nothing keeps the size.
	public void SetDimensions(int w, int h)
	{
	}
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName;
	public float fillAmount = 1f;

	// Sizes the widget to its sprite's pixels; there is no atlas here, so the size stays.
	public void Snap()
	{
	}
}
