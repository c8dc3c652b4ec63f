/*
 * During a run, and only within 100 units of the player (squared distance 10000), moves this
 * obstacle at 20 units per second toward the path point at fLocation, snapped to ground height and
 * shifted by fDisplacement on z. Each time it reaches that point, fLocation drops by 0.005, moving
 * the target earlier along the path.
 */
using UnityEngine;

public class LancheObstacles : AnimateObstacles {

	new void FixedUpdate () {
	
		if(!hInGameScriptCS.isGameStart())
			return;

        v3DistanceVector = transform.position - tPlayer.position ;

        if (v3DistanceVector.sqrMagnitude <= 10000f)
        {
            if (transform.position == v3CurrencyLerpPosition)
            {
                fLocation -= 0.005f;
            }

            v3CurrencyLerpPosition = hCheckPointsMainCS.getCurrentWSPointBasedOnPercent(fLocation);
            hitInfo = getHitInfo(v3CurrencyLerpPosition);

            v3CurrencyLerpPosition.y = hitInfo.point.y;
            v3CurrencyLerpPosition.z -= fDisplacement;

            transform.position = Vector3.MoveTowards(transform.position, v3CurrencyLerpPosition, Time.deltaTime * 20);
        }
	}
}
