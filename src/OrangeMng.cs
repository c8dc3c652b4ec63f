/*
 * Lazily created singleton that counts oranges, saved through DataSave under KEY_ORANGE_COUNT, and
 * decides whether a path point may become an orange. The first Instance access loads the total and
 * resets the per-run state through InitOrange and Cleanup. Each change to the total is saved at
 * once. CanCreateOrange gives at most one roll per distance threshold, in threshold order.
 */
using UnityEngine;

public class OrangeMng
{
	public const int MAX_ORANGE_COUNT = 88;
	public const int FREQUENCY_ORANGE = 30;
	public const string KEY_ORANGE_COUNT="key_orange_count";

	private static OrangeMng _instance = null;
	public static OrangeMng Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new OrangeMng();
				_instance.InitOrange();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Run distances that each give one orange chance, matched by index to _levelCreateFlag.
	/// </summary>
	int[] _levelCreateDistance = {3000, 5000};
	bool[] _levelCreateFlag;

	int _orangeCount;
	int _curLevelOrangeCount;

	public void InitOrange()
	{
		_orangeCount = DataSave.GetInt (KEY_ORANGE_COUNT, 0);
		_levelCreateFlag = new bool[_levelCreateDistance.Length];
		Cleanup ();
	}

	public void Cleanup()
	{
		for(int index=0; index<_levelCreateFlag.Length; index++)
		{
			_levelCreateFlag[index] = false;
		}
		// Only the per-run count resets; the saved total is kept.
		CurLevelOrangeCount = 0;
	}

	public int OrangeCount
	{
		get
		{
			return _orangeCount;
		}
		private set
		{
			_orangeCount = value;
			DataSave.SetInt(KEY_ORANGE_COUNT, _orangeCount);
		}
	}

	public void AddOrange(int addValue)
	{
		// Zero or negative input only logs, and neither count changes.
		if(addValue > 0)
		{
			OrangeCount+=addValue;
			CurLevelOrangeCount += addValue;
		}
		else
		{
			Debuger.Log("[桔子] AddOrange异常");
		}
	}

	public bool SubOrange(int subValue)
	{
		// A shortfall leaves the count unchanged, e.g. 5 oranges minus 8 returns false.
		if(subValue>=0 && OrangeCount>=subValue)
		{
			OrangeCount-=subValue;
			return true;
		}
		return false;
	}

	public int CurLevelOrangeCount
	{
		get
		{
			return _curLevelOrangeCount;
		}
		private set
		{
			_curLevelOrangeCount = value;
		}
	}

	public bool CanCreateOrange(PatchMgr.PathPoint point)
	{
		// point.type holds a number as text; only PowerUp_Key points are candidates.
		if(int.Parse(point.type) != (int)ElementsGeneratorCS.AllType.PowerUp_Key)
		{
			return false;
		}

		if(OrangeCount >= MAX_ORANGE_COUNT)
		{
			return false;
		}

		if(CharacterMgr.instance.CharacterIsUnlock("yuanquan", "1"))
		{
			return false;
		}

		int levelIndex = -1;
		// Picks the first threshold not yet used, so the thresholds are used up in order.
		for(int index=0; index<_levelCreateDistance.Length; index++)
		{
			if(_levelCreateFlag[index])
			{
				continue;
			}
			levelIndex = index;
			break;
		}

		if(levelIndex<0)
		{
			return false;
		}

		// Adds the point's offset to the player's distance, e.g. 2800 + 250 = 3050 reaches the
		// first threshold of 3000.
		if(ScriptManager.getInstance().hControllerScript.GetPlayerDistance() + point.distance < _levelCreateDistance[levelIndex])
		{
			return false;
		}

		// The flag is set before the roll, so a failed roll still uses up the threshold and leaves
		// only the 5000 chance.
		_levelCreateFlag[levelIndex] = true;

		return iTools.random(0, 100) < FREQUENCY_ORANGE;
	}
}
