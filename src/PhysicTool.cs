using UnityEngine;

/// <summary>
/// Physics helpers.
/// </summary>
public class PhysicTool
{
	/// <summary>
	/// Casts a ray straight down from the point to the ground. With no ground under it, the hit
	/// stays at the point itself.
	/// </summary>
	public static RaycastHit getHitInfo(Vector3 point)
	{
		RaycastHit hit;
		if (!Physics.Raycast(point, Vector3.down, out hit))
		{
			hit = new RaycastHit();
			hit.point = point;
		}
		return hit;
	}
}
