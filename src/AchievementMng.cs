using UnityEngine;
using System.Collections.Generic;
// Every achievement by group (Data_Achievement, with the Data_Achievement_CT overlay on the CT channel) and the milestone bonus of Data_AchievementBonus.
public class AchievementMng {
	const string KEY_BONUS_HANDLE = "achievement_bonus_handle_";
	List<Achievement> _achievementList = new List<Achievement>();
	Dictionary<string, List<Achievement>> _achievementGroup = new Dictionary<string, List<Achievement>>();
	List<Dictionary<string, string>> _bonusList = new List<Dictionary<string, string>>();
	#region 静态实例
	static AchievementMng _instance = null;
	public static AchievementMng Instance {
		get{
			if (_instance == null) {
				_instance = new AchievementMng();
				_instance.InitAchievements();
			}
			return _instance;
		}
	}
	#endregion
	void InitAchievements () {
		string[][] dataArray = dataManage.Instance("Data_Achievement").getDataArray();
		string[] keyArray = dataManage.Instance("Data_Achievement").getKeyArray();
		// On the CT channel each row of Data_Achievement_CT overwrites the base row named by its index column, as MissionMng does.
		if (ChannelMgr.instance.IsCT) {
		string[][] diffDataArray = dataManage.Instance("Data_Achievement_CT").getDataArray();
		for (int i = 0; i < diffDataArray.Length; i++) {
			int index = dataManage.Instance("Data_Achievement_CT").getInt(i, "index");
			for (int j = 0; j < diffDataArray [0].Length; j++) {
				dataArray[index][j] = diffDataArray[i][j];
			}
		}
		}

		for (int i = 0; i < dataArray.Length; i++) {
			Dictionary<string, string> itemDic = new Dictionary<string, string>();
			for (int j = 0; j < dataArray[0].Length; j++) {
				itemDic.Add(keyArray[j], dataArray[i][j]);
			}
			Achievement newItem = new Achievement(itemDic);
			_achievementList.Add(newItem);
			if (!_achievementGroup.ContainsKey(newItem.Group)) {
				_achievementGroup.Add(newItem.Group, new List<Achievement>());
			}
			_achievementGroup[newItem.Group].Add(newItem);
		}

		// 成就奖励: the handle column is overridden by the saved claim.
		csvDataParent bonusTable = dataManage.Instance("Data_AchievementBonus");
		string[] bonusKeyArray = bonusTable.getKeyArray();
		string[][] bonusDataArray = bonusTable.getDataArray();
		for (int i = 0; i < bonusDataArray.Length; i++) {
			Dictionary<string, string> bonusDic = new Dictionary<string, string>();
			for (int j = 0; j < bonusDataArray[0].Length; j++) {
				bonusDic.Add(bonusKeyArray[j], bonusDataArray[i][j]);
			}
			if (DataSave.GetInt(KEY_BONUS_HANDLE + i, 0) == 1) {
				bonusDic["handle"] = "true";
			}
			_bonusList.Add(bonusDic);
		}
	}

	// Progress comes from BI's saved totals, so it is re-checked whenever it is read.
	void ParseAchievements () {
		foreach (Achievement item in _achievementList) {
			item.ParseExp();
		}
	}

	public Dictionary<string, List<Achievement>> AchievementGroup {
		get{
			ParseAchievements();
			return _achievementGroup;
		}
	}

	public List<Achievement> AchievementList {
		get{
			ParseAchievements();
			return _achievementList;
		}
	}

	public int AchievedCount {
		get{
			ParseAchievements();
			int count = 0;
			foreach (Achievement item in _achievementList) {
				if (item.Finish) {
					count++;
				}
			}
			return count;
		}
	}

	bool IsBonusHandled (int row) {
		return bool.Parse(_bonusList[row]["handle"]);
	}

	// The first unhandled milestone whose achievement count is reached, else -1.
	int GetClaimableBonusRow () {
		int achievedCount = AchievedCount;
		for (int i = 0; i < _bonusList.Count; i++) {
			if (!IsBonusHandled(i) && achievedCount >= int.Parse(_bonusList[i]["achievements"])) {
				return i;
			}
		}
		return -1;
	}

	// Diamonds claimable now, 0 = none.
	public int GetAchievementBonus () {
		int row = GetClaimableBonusRow();
		if (row < 0) {
			return 0;
		}
		return int.Parse(_bonusList[row]["bonus"]);
	}

	// The next unhandled milestone, null when all are handled.
	public Dictionary<string, string> GetNextAchieveBonus () {
		for (int i = 0; i < _bonusList.Count; i++) {
			if (!IsBonusHandled(i)) {
				return _bonusList[i];
			}
		}
		return null;
	}

	public void HandleAchievementBonus () {
		int row = GetClaimableBonusRow();
		if (row < 0) {
			return;
		}
		_bonusList[row]["handle"] = "true";
		DataSave.SetInt(KEY_BONUS_HANDLE + row, 1);
		DataSave.Save();
	}

	public void FinishOneAchievementForDebug () {
		foreach (Achievement item in _achievementList) {
			// Only the first unfinished achievement is touched.
			if (!item.Finish) {
				item.SetFinish();
				break;
			}
		}
	}
}
