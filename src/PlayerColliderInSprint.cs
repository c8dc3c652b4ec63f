/*
 * Handles the player's collisions only while the Sprint powerup is active. A "Kache" object, or a
 * "TransJump" object on the obstacle layer, plays a sound and ends Sprint. Any other obstacle
 * instead has its parent's ElementTypeScript sent flying. The checks run in order, and the first
 * match returns.
 */
using UnityEngine;
public class PlayerColliderInSprint : MonoBehaviour {

    private void OnCollisionEnter(Collision collision)
    {
        // Outside Sprint, collisions are ignored here entirely.
        if (!ScriptManager.getInstance().hPowerupController.isPowerupActive(PowerupsMainControllerCS.PowerUps.Sprint))
            return;

        if (collision.gameObject.CompareTag("Kache"))
        {
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Obtacle_Fly);
            ScriptManager.getInstance().hPowerupController.deactivatePowerup((int)PowerupsMainControllerCS.PowerUps.Sprint);
            return;
        }

        // A TransJump object on any other layer skips this branch.
        if (collision.gameObject.CompareTag("TransJump") && collision.gameObject.layer == LayerMask.NameToLayer("Obstacles_lyr"))
        {
            SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Obtacle_Fly);
            ScriptManager.getInstance().hPowerupController.deactivatePowerup((int)PowerupsMainControllerCS.PowerUps.Sprint);
            return;
        }
        
        if (collision.gameObject.layer == LayerMask.NameToLayer("Obstacles_lyr") || collision.gameObject.layer == LayerMask.NameToLayer("Moving_Obstacles_lyr"))
        {
            // The script is looked up on the parent object; if it is absent, nothing happens.
            ElementTypeScript eTS = collision.transform.parent.GetComponent(typeof(ElementTypeScript)) as ElementTypeScript;
            if (eTS != null)
                eTS.StartToFlySky(true);
        }
    }

}
