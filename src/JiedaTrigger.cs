/*
 * Finds the Player object in Start and, on trigger enter, makes its ControllerScriptCS do a bezier
 * jump to target.
 */
using UnityEngine;

// 大型脚本模板回复系统

public class JiedaTrigger : MonoBehaviour {
	
	private ControllerScriptCS hControllerScriptCS;
	
	private Transform tPlayer;
	
	//位置目标，模板小型脚本再次跳到目标点
	public Transform target;
	
	void Start () {
	
		tPlayer = GameObject.Find("Player").transform;
		hControllerScriptCS = (ControllerScriptCS) tPlayer.GetComponent(typeof(ControllerScriptCS));
	}
	
	void OnTriggerEnter ()
	{
		if(hControllerScriptCS)
		{
			hControllerScriptCS.bezierMovingJumpTo(target);
		}
	}
}
