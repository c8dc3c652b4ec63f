using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Counts the game's events: this run's value and the lifetime total of each, the total kept in
/// the save. Named events go on to BIMgr. Every change is told to MissionMng.
/// </summary>
public class BI
{
	/// <summary>
	/// Every counted event; mission and achievement rows name them in their type column.
	/// </summary>
	public enum Event
	{
		// 代码中统计的行为
		BikeLevel,
		CarLevel,
		DiamondIncome,
		DriveCar,
		GainOralLiquid,
		GoldCost,
		GoldIncome,
		KillByCar,
		MaxScore,
		MissionLevel,
		Money,
		MotorLevel,
		ParkourDistance,
		RecordCount,
		ScoreGained,
		SewerGold,
		SignInDaily,
		SignInDays,
		TricycleLevel,
		UnlockRoles,
		UseVehicleCount,
		VehicleLevel,
		// 任务类型 (Data_Mission, Data_Mission_CT)
		GoldCollect,
		DoubleGoldGained,
		RideCount,
		GoIntoSewers,
		RollCount,
		UseDogs,
		TreadCars,
		LotteryCount,
		JumpCount,
		MagnetGold,
		ParkourByVehicle,
		WomenPush,
		DashCount,
		BulletsSurvived,
		MoveCount,
		AttacksSurvived,
		TreadTires,
		KillFromBullet,
		TapCount,
		AirBlowerCount,
		CrossCoffin,
		SceneField,
		StartRace,
		// 成就类型 (Data_Achievement, Data_Achievement_CT)
		RoundCount,
		KillBlackMen,
		UseBananas,
		CollideCoffin,
		CollideGasCylinder,
	}

	private const string SAVE_KEY = "BI_";

	private static BI _instance = null;
	public static BI instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new BI();
			}
			return _instance;
		}
	}

	private Dictionary<Event, float> runValues = new Dictionary<Event, float>();
	private Dictionary<Event, float> localValues = new Dictionary<Event, float>();

	// get(ev) is this run's value (since GameEventStart); getLocal(ev) is the lifetime total read
	// from the save. add and set change both, then MissionMng.NotifiedUpdate(ev) is called.
	public void add(Event ev, float value)
	{
		// Counts only grow: CharacterMgr.AddGold reports GoldCost with the negative change, and the
		// missions count the gold spent up to a positive target.
		value = Mathf.Abs(value);
		runValues[ev] = RunValue(ev) + value;
		SetLocalValue(ev, LocalValue(ev) + value);
		MissionMng.Instance.NotifiedUpdate(ev);
	}

	public void set(Event ev, int value)
	{
		runValues[ev] = value;
		SetLocalValue(ev, value);
		MissionMng.Instance.NotifiedUpdate(ev);
	}

	public int get(Event ev)
	{
		return (int)RunValue(ev);
	}

	public int getLocal(Event ev)
	{
		return (int)LocalValue(ev);
	}

	public void LogEvent(string eventId, string value)
	{
		BIMgr.i.LogEvent(eventId, value);
	}

	/// <summary>
	/// A run begins: every run value starts again from 0.
	/// </summary>
	public void GameEventStart()
	{
		runValues.Clear();
	}

	/// <summary>
	/// Writes the totals to storage.
	/// </summary>
	public void GameEventSave()
	{
		DataSave.Save();
	}

	private float RunValue(Event ev)
	{
		float value;
		return runValues.TryGetValue(ev, out value) ? value : 0f;
	}

	private float LocalValue(Event ev)
	{
		float value;
		if (!localValues.TryGetValue(ev, out value))
		{
			value = DataSave.GetIntCncrypt(SAVE_KEY + ev, 0);
			localValues[ev] = value;
		}
		return value;
	}

	// The total goes into the save's store at once (whole numbers only, when they change), so a
	// total changed outside a run (sign-in, purchase, record) is kept by the next Save too.
	private void SetLocalValue(Event ev, float value)
	{
		int old = (int)LocalValue(ev);
		localValues[ev] = value;
		if ((int)value != old)
		{
			DataSave.SetIntCncrypt(SAVE_KEY + ev, (int)value);
		}
	}
}
