using UnityEngine;

/// <summary>
/// Base of the distance triggers: finds the player, and while the trigger lies ahead of the player
/// on x by less than fTriggerDistance it counts as entered; OnTriggerEnter and OnTriggerExit are
/// raised when that changes. Enabling it again (a pooled obstacle) starts from "not entered".
/// </summary>
public class CommonTrigger : MonoBehaviour
{
	public float fTriggerDistance;

	protected Transform tPlayer;

	private bool bEntered;

	protected virtual void Start()
	{
		tPlayer = GameObject.Find("Player").transform;
	}

	protected virtual void Update()
	{
		float fDistance = transform.position.x - tPlayer.position.x;
		bool inside = fDistance >= 0 && fDistance < fTriggerDistance;
		if (inside && !bEntered)
		{
			bEntered = true;
			OnTriggerEnter();
		}
		else if (!inside && bEntered)
		{
			bEntered = false;
			OnTriggerExit();
		}
	}

	protected virtual void OnEnable()
	{
		bEntered = false;
	}

	/// <summary>
	/// Raised when the player comes within fTriggerDistance; the base does nothing.
	/// </summary>
	public virtual void OnTriggerEnter()
	{
	}

	/// <summary>
	/// Raised when the player is past the trigger or out of range again; the base does nothing.
	/// </summary>
	public virtual void OnTriggerExit()
	{
	}
}
