using UnityEngine;

/// <summary>
/// 各种效果持续过程粒子特效manage
/// 避免多个计时器
/// </summary>
public class InEffectManage : MonoBehaviour {

	
	public ParticleSystem Magnatism = null;//吸铁石粒子特效
	
	public static InEffectManage instance = null;
	void Awake()
	{
		// The last instance to wake becomes shared. It is never cleared.
		instance = this;
	}
}
