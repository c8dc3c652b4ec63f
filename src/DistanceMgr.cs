/*
 * Lazily created singleton that keeps the farthest distance reached during the current UTC day in
 * DataSave, under a key built from the date. Because the key changes at UTC midnight, each new day
 * reads 0 until a distance is saved.
 */
using UnityEngine;

public class DistanceMgr {
	
	static private DistanceMgr _i;
	static public DistanceMgr i
	{
		get
		{
			if (_i == null)
				_i = new DistanceMgr();
			
			return _i;
		}
	}
	
	private int maxDistance = 0;

	public  int MaxDistance
	{
		get
		{
			// Reads only today's key, so yesterday's record is not returned.
			return DataSave.GetIntCncrypt(GetTodayKey(), 0);
		}
	}

	public const int UnlockDistance = 5000;

	public void SaveMaxDistanceToday(int distance)
	{
		string key = GetTodayKey();
		int maxToday = DataSave.GetIntCncrypt(key, 0);
		
		// Keeps the larger value; saving 800 after 1200 leaves 1200 stored.
		if (distance > maxToday)
		{
			DataSave.SetIntCncrypt(key, distance);
		}
	}
	
	public string GetTodayKey()
	{
		// UTC date string such as "2000-01-31", so every save within one UTC day shares a key.
		return System.DateTime.UtcNow.ToString("yyyy-MM-dd");
	}
	
	public void SaveMaxDistanceToday()
	{
		SaveMaxDistanceToday(ScriptManager.getInstance().hControllerScript.GetPlayerDistance());
	}

}
