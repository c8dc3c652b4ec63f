/*
 * An obstacle that starts once the player is within about 31.6 units, or once bStartToMove is set.
 * When it starts, it releases its queued followers. It then slides along z at up to 5 units per
 * second until it reaches a z limit.
 */
using UnityEngine;

public class CarBarnObstacles : AnimateObstacles {
   
    private void FixedUpdate()
    {
        if (!hInGameScriptCS.isGameStart()) return;
        v3DistanceVector = this.transform.position - tPlayer.position;
        if (v3DistanceVector.sqrMagnitude <= 1000 || bStartToMove)
        {
            if (tFollowers.Count > 0)
            {
                // Each follower must carry an AnimateObstacles component; setting its flag makes
                // it move regardless of its own distance.
                while (tFollowers.Count > 0)
                {
                    Transform t = tFollowers.Peek();
                    tFollowers.Dequeue();
                    AnimateObstacles ani = t.GetComponent(typeof(AnimateObstacles)) as AnimateObstacles;
                    ani.bStartToMove = true;
                }
            }
            int zDirection = 1;
            // localEulerAngles.y lies in 0..360, so any yaw above 90, including 270, reverses the
            // direction.
            if (Mathf.Abs(this.transform.localEulerAngles.y) > 90)
            {
                zDirection = -1;
            }
            // With direction 1, it heads toward -z and stops at z -5; when reversed, it heads
            // toward +z and stops at z 5.
            if (zDirection * this.transform.position.z > -5)
            {
                v3CurrencyLerpPosition = new Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z + -0.4f * zDirection);
                this.transform.position = Vector3.MoveTowards(this.transform.position, v3CurrencyLerpPosition, Time.deltaTime * 5);
            }
            
        }
    }
}
