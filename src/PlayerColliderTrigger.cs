/*
 * Reacts to the player's collisions with tagged markers. A Lock_Swipe marker may force a lane,
 * chosen by the marker's name, and locks swiping; an Unlock_Swipe marker unlocks it. Both script
 * references come from the object named Player at Start.
 */
using UnityEngine;

public class PlayerColliderTrigger : MonoBehaviour {
	InGameScriptCS hInGameScriptCS;
	ControllerScriptCS hControllerScriptCS;
	
    private void Start ()
    {
        hInGameScriptCS = (InGameScriptCS)GameObject.Find("Player").GetComponent(typeof(InGameScriptCS));
        hControllerScriptCS = (ControllerScriptCS)GameObject.Find("Player").GetComponent(typeof(ControllerScriptCS));
    }
	
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Lock_Swipe"))
        {
            // Collider01 is checked first, so a name containing both gives lane 1. A name with
            // neither leaves the lane unchanged but still locks swiping.
            if (collision.gameObject.name.Contains("Collider01"))
            {
                hControllerScriptCS.setCurrentLane(1);
            }
            else if(collision.gameObject.name.Contains("Collider02"))
            {
                hControllerScriptCS.setCurrentLane(-1);
            }

            hInGameScriptCS.LockSwipe();
        }
        else if (collision.gameObject.CompareTag("Unlock_Swipe"))
        {
            hInGameScriptCS.UnlockSwipe();
        }
    }

}
