/*
 * Reacts to what a transport vehicle's collider hits. A check collider hands the vehicle to
 * AnimateTransMgr, trucks and cars end the ride, and killers add time. Bullets and obstacles take
 * time away; an obstacle costs a fifth of the default time and is then launched skyward.
 */
using UnityEngine;

public class AnimateCollider : MonoBehaviour
{
    public AnimateTransCS animateTransCS;

    private float lastCollisionX;

    void OnCollisionEnter(Collision collision)
    {
        if ("CheckTransCollider".Equals(collision.collider.name))
        {
            AnimateTransMgr.i.HandlerNewAnimateTrans(animateTransCS);
            return;
        }
        // A second contact with an object at exactly the same x is treated as the same hit and
        // ignored.
        if (lastCollisionX == collision.transform.position.x)
        {
            return;
        }
        lastCollisionX = collision.transform.position.x;
        if (collision.gameObject.CompareTag("AutoJumpCheDing"))
        {
            return;
        }

        if (collision.gameObject.CompareTag("Kache") || collision.gameObject.CompareTag("car"))
        {
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Obtacle_Fly);
            animateTransCS.ToDie();
            return;
        }
        if (collision.gameObject.CompareTag("BlackKiller"))
        {
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Obtacle_Fly);
            animateTransCS.IncreaseTime(0.9f);
        }
        else if (collision.gameObject.CompareTag("AnimateBullet"))
        {
            // With an aliveDefaultTime of 30, a bullet costs 1 second and an obstacle costs 6.
            animateTransCS.DecreaseTime(animateTransCS.aliveDefaultTime / 30);
        }
        else if (collision.gameObject.layer == LayerMask.NameToLayer("Obstacles_lyr") || collision.gameObject.layer == LayerMask.NameToLayer("Moving_Obstacles_lyr"))
        {
            float surplusTime = animateTransCS.DecreaseTime(animateTransCS.aliveDefaultTime / 5);
            // If the hit used up the remaining time, the obstacle stays in place.
            if (surplusTime <= 0)
            {
                return;
            }

            Transform parent = collision.transform.parent;
            ElementTypeScript element = null;
            element = (ElementTypeScript)parent.GetComponent(typeof(ElementTypeScript));
            if (element != null)
            {
                element.StartToFlySky(true);
            }
        }
    }
}
