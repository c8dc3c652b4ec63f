using UnityEngine;

/// <summary>
/// Keeps the vehicle the player rides: mounting a new one leaves the old, and getting off brings
/// the keys and the transport button back.
/// </summary>
public class AnimateTransMgr
{
	private static AnimateTransMgr _i;
	public static AnimateTransMgr i
	{
		get
		{
			if (_i == null)
			{
				_i = new AnimateTransMgr();
			}
			return _i;
		}
	}

	private AnimateTransCS currentTrans;
	private int iGetOnDistance;					// 上车时的距离

	public bool CurrentTransIsNone()
	{
		return currentTrans == null;
	}

	public bool CurrentTransIsAutoBike()
	{
		return currentTrans != null && currentTrans.transType == ElementsGeneratorCS.AllType.Transport_Moto;
	}

	public bool CurrentTransIsPropCar()
	{
		return currentTrans != null && currentTrans.transType == ElementsGeneratorCS.AllType.Transport_Prop_Car;
	}

	/// <summary>
	/// Mounts the player on the vehicle; a vehicle already ridden is left first. While riding, the
	/// score rises by the vehicle's bonus and the key button is hidden; in gun mode the vehicle
	/// tip of MenInBlackTransGuide is shown once.
	/// </summary>
	public void HandlerNewAnimateTrans(AnimateTransCS trans)
	{
		if (trans == null || trans == currentTrans)
		{
			return;
		}
		if (currentTrans != null)
		{
			GetOffCurrentTrans();
		}

		ControllerScriptCS controller = ScriptManager.getInstance().hControllerScript;
		currentTrans = trans;
		// Init clears the vehicles able to swipe, so it comes before the new one says it is.
		AnimatePlayerController.i.Init();
		trans.GetOn();
		controller.playermodel = ControllerScriptCS.PlayerModel.TransPort;
		iGetOnDistance = controller.GetPlayerDistance();

		ScoreMng.Instance.MultipleSocreBegin(trans.GetScoreAddition());
		BI.instance.add(BI.Event.RideCount, 1);
		UIController.instance.hGameRunningCtr.UpdateKeysNum();

		if (controller.bGunMode && MenInBlackTransGuide.instance != null && MenInBlackTransGuide.instance.bNeedGuide)
		{
			MenInBlackTransGuide.instance.enabled = true;
		}
	}

	/// <summary>
	/// Leaves the ridden vehicle (time up, wreck, death, ropeway); nothing happens when on foot.
	/// </summary>
	public void GetOffCurrentTrans()
	{
		if (currentTrans == null)
		{
			return;
		}

		ControllerScriptCS controller = ScriptManager.getInstance().hControllerScript;
		AnimateTransCS trans = currentTrans;
		currentTrans = null;
		trans.GetOff();
		controller.playermodel = ControllerScriptCS.PlayerModel.Run;

		// The distance reads 0 in gun mode, so a ride into gun mode adds nothing.
		BI.instance.add(BI.Event.ParkourByVehicle, Mathf.Max(0, controller.GetPlayerDistance() - iGetOnDistance));
		// The vehicle's score bonus ends; the ride's own score came at the raised rate.
		ScoreMng.Instance.MultipleSocreEnd(0);
		AnimateKeyMgr.instance.ReShowAllKeys();
		UIController.instance.hGameRunningCtr.UpdateKeysNum();
	}
}
