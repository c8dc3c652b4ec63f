 /*
  * Lane-gated trigger built on CommonTrigger: the base Update runs only while this obstacle's
  * AnimateObstacles lane matches the player's lane. Entering plays a voice line, hands target to
  * the controller and marks it ready to jump. Exiting or disabling clears that ready flag, so a
  * trigger switched off mid-contact leaves no pending jump.
  */
 using UnityEngine;

// 大型脚本模板回复系统

[RequireComponent(typeof(AnimateObstacles))]
public class JiedaTriggerV2 : CommonTrigger {
	
	private ControllerScriptCS hControllerScriptCS;
	
	//位置目标，模板小型脚本再次跳到目标点
	public Transform target;
	
	private AnimateObstacles hAnimateObstacles;

	void Start () {
	
		base.Start();

		hControllerScriptCS = (ControllerScriptCS) tPlayer.GetComponent(typeof(ControllerScriptCS));
		hAnimateObstacles = (AnimateObstacles) transform.GetComponent(typeof(AnimateObstacles));
	}
	
	void Update()
	{
		if(hAnimateObstacles.getCurrentLane() == hControllerScriptCS.getCurrentLane())
		{
			base.Update();
		}
	}
	
	public override void OnTriggerEnter ()
	{
		if(hControllerScriptCS)
		{
			SoundManagerCS.Instence().playSound(SoundManagerCS.SoundType.Talk_Jetta);

			hControllerScriptCS.setMovingTarget(target);
			hControllerScriptCS.setStatusReadyMovingJumpTo(true);
		}
	}
	
	public override void OnTriggerExit()
	{
		if(hControllerScriptCS)
		{
			hControllerScriptCS.setStatusReadyMovingJumpTo(false);
		}
	}
	
	void OnEnable()
    {
        base.OnEnable();
    }
	
    void OnDisable()
    {
        OnTriggerExit();
    }
}
