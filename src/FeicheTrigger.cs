/*
 * Handles the player entering this trigger. When CurrentTransIsNone reports true it only calls
 * bezierJump; otherwise it plays a lane-specific camera path, jumps the player to jumpspot, and
 * starts the trail, sound, BI event and score. Both branches then set bFeiche and speed the player
 * up.
 */
using UnityEngine;

public class FeicheTrigger : MonoBehaviour 
{
	public Transform jumpspot;
	
	private string cameraString;
	
	private void OnTriggerEnter(Collider other)
	{
		// 已经在飞车触发器了，第二次撞击没有效果，不播放飞车动画，飞车速度变为赛道速度，不向前波动
		if (AnimateTransMgr.i.CurrentTransIsNone()) 
		{
			ScriptManager.getInstance().hControllerScript.bezierJump();
		}
		else
		{
			// Lane 1 maps to the right camera path, -1 to the left and 0 to the centre; any other
			// lane keeps the name from the previous entry.
			switch (ScriptManager.getInstance().hControllerScript.getCurrentLane())
			{
			case 1:
				cameraString = "feicheright";
				break;
			case -1:
				cameraString = "feicheleft";
				break;
			case 0:
				cameraString = "feiche";
				break;
			}
			
			ScriptManager.getInstance().cameraViewController.SetAnimatorMode(cameraString, CameraPathBezierAnimator.modes.once);
			ScriptManager.getInstance().cameraViewController.playBezierAnimation(cameraString);
			ScriptManager.getInstance().hControllerScript.bezierJumpTo(jumpspot.position);
			ScriptManager.getInstance().hControllerScript.qichetuowei.Stop();
			ScriptManager.getInstance().hControllerScript.qichetuowei.Play();
			SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Feiche_Feiche);
			if (other.name.Contains("PlayerFrontCollider")) 
			{
				BI.instance.add(BI.Event.DriveCar, 1);
			}
			ScoreMng.Instance.FlyCarBegin ();
		}
		
		// 飞车进行中的相关设定
		ScriptManager.getInstance().hControllerScript.bFeiche = true;
		
		ScriptManager.getInstance().hControllerScript.playerSpeedUp();
	}
}
