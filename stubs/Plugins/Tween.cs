// Stand-in for the Tween easing helper: Penner easing functions, b + c * f(t / d).
using System;

public static class Tween
{
	public static float EaseOutBounce(float t, float b, float c, float d)
	{
		t /= d;
		if (t < 1f / 2.75f) return c * (7.5625f * t * t) + b;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return c * (7.5625f * t * t + 0.75f) + b; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return c * (7.5625f * t * t + 0.9375f) + b; }
		t -= 2.625f / 2.75f;
		return c * (7.5625f * t * t + 0.984375f) + b;
	}

	public static float EaseOutExpo(float t, float b, float c, float d)
	{
		return (t == d) ? b + c : c * (1f - (float)Math.Pow(2, -10 * t / d)) + b;
	}
}
