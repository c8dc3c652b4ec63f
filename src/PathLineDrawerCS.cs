using UnityEngine;

/// <summary>
/// The path of a patch ("CheckPoints_Straight") or of the tunnel map: its child checkpoints, in
/// child order, are the control points. Parameterized_CPPositions holds them relative to this
/// object's position, and fPathLength is the length of the line through them.
/// </summary>
public class PathLineDrawerCS : MonoBehaviour
{
	[HideInInspector]
	public float fPathLength;
	[HideInInspector]
	public Vector3[] Parameterized_CPPositions;

	void Awake()
	{
		Parameterized_CPPositions = new Vector3[transform.childCount];
		fPathLength = 0;
		for (int i = 0; i < Parameterized_CPPositions.Length; i++)
		{
			Parameterized_CPPositions[i] = transform.GetChild(i).position - transform.position;
			if (i > 0)
			{
				fPathLength += (Parameterized_CPPositions[i] - Parameterized_CPPositions[i - 1]).magnitude;
			}
		}
	}

	/// <summary>
	/// The world point at the fraction of the path's length, on the line between control points.
	/// Fractions below 0 or above 1 go on along the first or last line. heading is the line's angle
	/// in the x-z plane in degrees, in (-180, 180], as TunnelMap gives it.
	/// </summary>
	public Vector3 GetWSPointBasedOnPercent(float percent, out float heading)
	{
		heading = 0;
		float distance = percent * fPathLength;
		int last = Parameterized_CPPositions.Length - 2;
		for (int i = 0; i <= last; i++)
		{
			Vector3 line = Parameterized_CPPositions[i + 1] - Parameterized_CPPositions[i];
			float length = line.magnitude;
			if (distance <= length || i == last)
			{
				heading = 57.3f * Mathf.Atan2(line.z, line.x);
				if (heading <= -180f)
				{
					heading += 360f;
				}
				float t = length > 0 ? distance / length : 0;
				return transform.position + Parameterized_CPPositions[i] + line * t;
			}
			distance -= length;
		}
		return transform.position;
	}

	/// <summary>
	/// The fraction of the path at the world x, for a path that runs along x.
	/// </summary>
	public float GetPercentAtX(float x)
	{
		float startX = transform.position.x + Parameterized_CPPositions[0].x;
		return (x - startX) / (GetEndX() - startX);
	}

	public float GetEndX()
	{
		return transform.position.x + Parameterized_CPPositions[Parameterized_CPPositions.Length - 1].x;
	}
}
