using UnityEngine;

/// <summary>
/// On the player's front collider: an obstacle hit on foot costs a heart, a truck or car
/// ("Kache", "car") kills outright, through InGameScriptCS. collisionName keeps the name of the
/// last thing hit for the "Die" and "relive" logs. Hits while riding are the vehicle's
/// (AnimateCollider) and hits in a sprint are PlayerColliderInSprint's.
/// </summary>
public class PlayerColliderScriptCS : MonoBehaviour
{
	[HideInInspector]
	public string collisionName = string.Empty;

	private float fLastCollisionX;

	private void OnCollisionEnter(Collision collision)
	{
		InGameScriptCS hInGameScript = ScriptManager.getInstance().hInGameScript;
		if (!hInGameScript.isGameStart() || !AnimateTransMgr.i.CurrentTransIsNone())
		{
			return;
		}
		if (ScriptManager.getInstance().hPowerupController.isPowerupActive(PowerupsMainControllerCS.PowerUps.Sprint))
		{
			return;
		}

		GameObject hit = collision.gameObject;
		if (hit.CompareTag("AutoJumpCheDing"))
		{
			return;
		}
		bool big = hit.CompareTag("Kache") || hit.CompareTag("car");
		bool obstacle = hit.CompareTag("BlackKiller") || hit.CompareTag("AnimateBullet")
			|| hit.layer == LayerMask.NameToLayer("Obstacles_lyr") || hit.layer == LayerMask.NameToLayer("Moving_Obstacles_lyr");
		if (!big && !obstacle)
		{
			return;
		}
		// As in AnimateCollider: contacts at the x of the last one are one obstacle touching
		// several colliders, counted once.
		if (fLastCollisionX == collision.transform.position.x)
		{
			return;
		}
		fLastCollisionX = collision.transform.position.x;
		collisionName = hit.name;

		if (big)
		{
			hInGameScript.collidedWithBigObstacle();
		}
		else
		{
			hInGameScript.collidedWithObstacle();
			// As PlayerColliderInSprint finds it: the obstacle's scripts sit on the hit collider's parent.
			if (hit.transform.parent.GetComponent(typeof(MoveCoffinObstacles)) != null) BI.instance.add(BI.Event.CollideCoffin, 1);
			if (hit.transform.parent.GetComponent(typeof(GasJarScriptCS)) != null) BI.instance.add(BI.Event.CollideGasCylinder, 1);
		}
	}
}
