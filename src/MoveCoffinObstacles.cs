/*
 * A coffin obstacle whose Animation is registered with AnimationMgr and plays "run" while enabled.
 * When the player's x is within 150 units, or when bStartToMove is set, it releases its followers.
 * It then moves in z toward a fraction of endZ that grows as the player nears. Close up, it may
 * play "attack" with a sound.
 */
using UnityEngine;

public class MoveCoffinObstacles : AnimateObstacles
{
    public Animation aObject;
    bool isAttack;
    float endZ;

    /// <summary>
    /// Declared without override, so the base init doesn't reach it. endZ is the obstacle's z plus
    /// its z gap to aObject; for example, z 2 and aObject z -1 give 5.
    /// </summary>
    public void ChildInit()
    {
        isAttack = false;
        endZ = this.transform.position.z + Mathf.Abs(this.transform.position.z - aObject.transform.position.z);
    }

    private void OnEnable()
    {
        AnimationMgr.instance.RegisterAnimation(aObject);
        aObject.Play("run");
    }

    private void OnDisable()
    {
        AnimationMgr.instance.UnRegisterAnimation(aObject);
    }

    private void FixedUpdate()
    {
        if (!hInGameScriptCS.isGameStart()) return;
        v3DistanceVector = this.transform.position - tPlayer.position;
        float fCheckDis = 150;
        // Uses the signed x difference, so the branch keeps running after the player passes.
        if (v3DistanceVector.x <= fCheckDis || bStartToMove)
        {
            if (tFollowers.Count > 0)
            {
                while (tFollowers.Count > 0)
                {
                    Transform t = tFollowers.Peek();
                    tFollowers.Dequeue();
                    AnimateObstacles ani = t.GetComponent(typeof(AnimateObstacles)) as AnimateObstacles;
                    ani.bStartToMove = true;
                }
            }
            int zDirection = 1;
            // Opposite test to CarBarnObstacles: a yaw below 90 gives direction -1.
            if (Mathf.Abs(this.transform.localEulerAngles.y) < 90)
            {
                zDirection = -1;
            }
            // endPer goes from 0 at 150 units to 1 at 0 units; for example, an x gap of 75 targets
            // z = direction × endZ × 0.5. A gap above 150 gives a negative endPer, and the full
            // endZ is used instead.
            float endPer = 1 - v3DistanceVector.x / fCheckDis;
            v3CurrencyLerpPosition = new Vector3(this.transform.position.x, this.transform.position.y, zDirection * (endPer > 0 ? endZ * endPer : endZ));
            this.transform.position = Vector3.MoveTowards(this.transform.position, v3CurrencyLerpPosition, Time.deltaTime * 5);

            // isAttack limits this to one roll; "attack" and the throw sound play only when
            // iTools.random(2) returns 0.
            if (!isAttack && v3DistanceVector.x <= 10)
            {
                isAttack = true;
                if (iTools.random(2) == 0)
                {
                    aObject.Play("attack");
                    SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Talk_ShaMaTeThrow);
                }
            }
        }
    }
}
