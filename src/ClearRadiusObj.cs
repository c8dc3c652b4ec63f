using UnityEngine;

/// <summary>
/// On "Player": before a relive, every track element within fRadius of the player goes back to
/// its pool, so the player does not run into what it just hit.
/// </summary>
public class ClearRadiusObj : MonoBehaviour
{
	public float fRadius = 30f;

	public void DestoryHitObjs()
	{
		foreach (ElementTypeScript element in Object.FindObjectsOfType(typeof(ElementTypeScript)))
		{
			if (element.gameObject.activeSelf && (element.transform.position - transform.position).sqrMagnitude < fRadius * fRadius)
			{
				element.PushToPool();
			}
		}
	}
}
