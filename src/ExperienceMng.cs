using UnityEngine;
// The player's experience (mission) level, saved, and its score addition from Data_Experience.
public class ExperienceMng {
	const string KEY_EXP_LEVEL = "exp_level_mission";
	int _expLevel = 1;
	#region 静态实例
	static ExperienceMng _instance = null;
	public static ExperienceMng Instance {
		get{
			if (_instance == null) {
				_instance = new ExperienceMng();
			}
			return _instance;
		}
	}
	#endregion
	public ExperienceMng () {
		_expLevel = DataSave.GetIntCncrypt(KEY_EXP_LEVEL, 1);
	}
	public int ExpLevel {
		get{
			return _expLevel;
		}
	}
	// Data_Experience's last row holds the top level.
	int MaxLevel {
		get{
			csvDataParent table = dataManage.Instance("Data_Experience");
			return table.getInt(table.num() - 1, "level");
		}
	}
	// The MissionLevel counter makes MissionMng load the new level's missions.
	public void ExpLevelUp () {
		if (_expLevel >= MaxLevel) {
			return;
		}
		_expLevel++;
		DataSave.SetIntCncrypt(KEY_EXP_LEVEL, _expLevel);
		DataSave.Save();
		BI.instance.set(BI.Event.MissionLevel, _expLevel);
	}
	// The extra part of the score, e.g. 0.45 at level 10: callers add FloatScore * this to the score.
	public float GetCurScoreAddition () {
		// Level n sits at row n-1.
		return dataManage.Instance("Data_Experience").getFloat(_expLevel - 1, "score_addition");
	}
}
