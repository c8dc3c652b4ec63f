using UnityEngine;

/// <summary>
/// One rideable vehicle. Its ride time is the vehicle level's durationTime with the character's
/// vehicle-time bonus; while ridden it goes with the player, the time runs down (hits cut it,
/// killers run over add to it) and the HUD bar shows it, and at zero the player gets off.
/// </summary>
public class AnimateTransCS : MonoBehaviour
{
	[HideInInspector]
	public float aliveDefaultTime;				// 满载具时间
	[HideInInspector]
	public ElementsGeneratorCS.AllType transType;

	private float aliveTime;					// 剩余时间
	private float scoreAddition;				// 得分加成
	private int iInitDirection;
	private bool bRiding;

	/// <summary>
	/// Takes the level of the matching vehicle (the prop car is a car) and starts in the player's
	/// lane.
	/// </summary>
	public void Init(ElementsGeneratorCS.AllType type)
	{
		transType = type;
		AnimateTranDataMgr.TransProperty property;
		switch (type)
		{
			case ElementsGeneratorCS.AllType.Transport_Bicycle:
				property = CharacterMgr.instance.GetBikeProperty();
				break;
			case ElementsGeneratorCS.AllType.Transport_Moto:
				property = CharacterMgr.instance.GetAutoBikeProperty();
				break;
			case ElementsGeneratorCS.AllType.Transport_Tricycle:
				property = CharacterMgr.instance.GetTricycleProperty();
				break;
			default:
				property = CharacterMgr.instance.GetCarProperty();
				break;
		}
		aliveDefaultTime = property.durationTime * (1 + CharacterMgr.instance.GetTranTimeGain());
		aliveTime = aliveDefaultTime;
		scoreAddition = property.addScorePercentage / 100f;
		iInitDirection = ScriptManager.getInstance().hControllerScript.getLaneDirection();
		bRiding = false;
		transform.position = ScriptManager.getInstance().tPlayer.position;
	}

	public float GetScoreAddition()
	{
		return scoreAddition;
	}

	private bool IsPropCar()
	{
		return transType == ElementsGeneratorCS.AllType.Transport_Prop_Car;
	}

	/// <summary>
	/// Cuts the ride time; at zero the vehicle is done. Returns the time left.
	/// </summary>
	public float DecreaseTime(float time)
	{
		aliveTime -= time;
		if (aliveTime <= 0)
		{
			ToDie();
		}
		return aliveTime;
	}

	/// <summary>
	/// Adds ride time, at most back to the full time the HUD bar measures.
	/// </summary>
	public void IncreaseTime(float time)
	{
		aliveTime = Mathf.Min(aliveTime + time, aliveDefaultTime);
	}

	/// <summary>
	/// The vehicle is finished (time up or wrecked): the ridden one lets the player jump off.
	/// </summary>
	public void ToDie()
	{
		aliveTime = 0;
		if (bRiding)
		{
			AnimateTransMgr.i.GetOffCurrentTrans();
			AnimatePlayerController.i.JumpFromTransport();
		}
		else
		{
			Recycle();
		}
	}

	public int GetTransInitDirection()
	{
		return iInitDirection;
	}

	/// <summary>
	/// The ridden vehicle's swipe (through AnimatePlayerController): one lane left or right within
	/// lanes -1..1, set as the runner's lane, so the rider moves there and the vehicle follows it;
	/// jumps are not steered here.
	/// </summary>
	public bool SwipeMovementController(AnimatePlayerController.SwipeDirection direction)
	{
		if (direction != AnimatePlayerController.SwipeDirection.Left && direction != AnimatePlayerController.SwipeDirection.Right)
		{
			return false;
		}
		int lane = Mathf.Clamp(AnimatePlayerController.i.getLaneDirection() + (int)direction, -1, 1);
		if (lane == AnimatePlayerController.i.getLaneDirection())
		{
			return false;
		}
		ScriptManager.getInstance().hControllerScript.setCurrentLane(lane);
		return true;
	}

	/// <summary>
	/// Called by AnimateTransMgr when the player mounts it: from now on it takes the swipes.
	/// </summary>
	public void GetOn()
	{
		bRiding = true;
		AnimatePlayerController.i.NotifyPlayerAbleSwipe(this, true);
	}

	/// <summary>
	/// Called by AnimateTransMgr when the player leaves it: the bar hides and the vehicle goes back
	/// to its pool.
	/// </summary>
	public void GetOff()
	{
		bRiding = false;
		AnimatePlayerController.i.NotifyPlayerAbleSwipe(this, false);
		ShowProgress(0);
		Recycle();
	}

	void Update()
	{
		if (!bRiding)
		{
			return;
		}

		transform.position = ScriptManager.getInstance().tPlayer.position;
		transform.rotation = GameFind.instance.tPlayerRotation.rotation;

		if (!ScriptManager.getInstance().hInGameScript.isGameStart())
		{
			return;
		}

		if (DecreaseTime(Time.deltaTime) > 0)
		{
			ShowProgress(1.0f - aliveTime / aliveDefaultTime);
		}
	}

	private void ShowProgress(float percent)
	{
		UIGameRunningCtr runningCtr = UIController.instance.hGameRunningCtr;
		if (IsPropCar())
		{
			runningCtr.UpdateTransCarProgressBar(percent);
		}
		else
		{
			runningCtr.UpdateTransProgressBar(transType, percent);
		}
	}

	private void Recycle()
	{
		ElementTypeScript element = (ElementTypeScript)GetComponent(typeof(ElementTypeScript));
		if (element != null && gameObject.activeSelf)
		{
			element.PushToPool();
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
