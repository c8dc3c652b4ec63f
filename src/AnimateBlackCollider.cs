/*
 * When a collider tagged AnimateCar hits this child collider, the AnimateBKiller on its parent is
 * marked as crashed.
 */
using UnityEngine;

public class AnimateBlackCollider : MonoBehaviour
{

    void Start()
    {
    }

    void Update()
    {
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("AnimateCar"))
        {
            Transform parent = transform.parent;
            AnimateBKiller bkillerScript = (AnimateBKiller)parent.GetComponent(typeof(AnimateBKiller));
            bkillerScript.BeCrashed();
        }
    }
}
