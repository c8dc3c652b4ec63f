/*
 * Loads mission rows, groups them by experience level, and indexes the current level's unfinished
 * missions by the event type they watch. NotifiedUpdate is the entry point for events: it
 * re-indexes when the level changes, lets each watching mission check its progress, and passes
 * completed ones to MissionFinished. MissionFinished records them, shows a message and may level
 * up. Completions collect in a list until GameLevelStart clears it. The Instance getter runs
 * InitMissions on creation, before any other method can be called.
 */
using UnityEngine;
using System.Collections.Generic;
public class MissionMng {
	/// <summary>
	/// Maps a level number, as text, to that level's missions.
	/// </summary>
	Dictionary<string, List<Mission>> _lMissionDic = new Dictionary<string, List<Mission>>();
	/// <summary>
	/// Maps an event type name to the current level's unfinished missions that watch it;
	/// ReloadCurrentMissions rebuilds it.
	/// </summary>
	Dictionary<string, List<Mission>> _eMissionDic = new Dictionary<string, List<Mission>>();
	List<Mission> _newFinishedList = new List<Mission>();
	#region 静态实例
	static MissionMng _instance = null;
	public static MissionMng Instance {
		get{
			if (_instance == null) {
				_instance = new MissionMng();
				_instance.InitMissions();
			}
			return _instance;
		}
	}
	#endregion
	public MissionMng () {
	}
	public void InitMissions () {
		string[][] dataArray = dataManage.Instance("Data_Mission").getDataArray();
		string[] keyArray = dataManage.Instance("Data_Mission").getKeyArray();
		if (ChannelMgr.instance.IsCT) {
		string[][] diffDataArray = dataManage.Instance("Data_Mission_CT").getDataArray();
		// copy diff data
		for (int i = 0; i < diffDataArray.Length; i++) {
			// Each override row names, in its index column, the base row it replaces, and every
			// column of that row is overwritten.
			int index = dataManage.Instance("Data_Mission_CT").getInt(i, "index");
			for (int j = 0; j < diffDataArray [0].Length; j++) {
				dataArray[index][j] = diffDataArray[i][j]; 
			}
		}
		}


		for (int i = 0; i < dataArray.Length; i++) {
			Dictionary<string, string> itemDic = new Dictionary<string, string>();
			for (int j = 0; j < dataArray[0].Length; j++) {
				// The column headers become the keys, so a repeated header makes Dictionary.Add
				// throw.
				itemDic.Add(keyArray[j], dataArray[i][j]);
			}
			// 实例化一个任务
			Mission newItem = new Mission(itemDic);
			string expLevel = newItem.Level.ToString();
			if (!_lMissionDic.ContainsKey(expLevel)) {
				_lMissionDic.Add(expLevel, new List<Mission>());
			}
			List<Mission> lMission = _lMissionDic[expLevel];
			lMission.Add(newItem);
		}
		// 等级任务加载完成后，解析当前等级任务的行为类型
		ReloadCurrentMissions();
	}

	public void NotifiedUpdate (BI.Event expType) {
		if (expType == BI.Event.MissionLevel) {
			ReloadCurrentMissions();
		}
		if (_eMissionDic.ContainsKey(expType.ToString())) {
			List<Mission> eMission = _eMissionDic[expType.ToString()];
			List<Mission> removeList = new List<Mission>();
			foreach (Mission item in eMission) {
				// Finished missions are collected and removed after the loop, because removing
				// from a list inside its own foreach throws.
				if (item.ParseExp()) {
					removeList.Add(item);
					MissionFinished(item);
				}
			}
			// 从未完成任务中移除已完成任务
			foreach (Mission item in removeList) {
				eMission.Remove(item);
			}

			if (eMission.Count <= 0) {
				_eMissionDic.Remove(expType.ToString());
			}
		}
	}
	public void ReloadCurrentMissions () {
		int pLevel = ExperienceMng.Instance.ExpLevel;
		_eMissionDic = new Dictionary<string, List<Mission>>();
		if (_lMissionDic.ContainsKey(pLevel.ToString())) {
			List<Mission> lMission = _lMissionDic[pLevel.ToString()];
			foreach (Mission item in lMission) {
				// When InitMission returns true the mission is already done, so it is left out of
				// the event index.
				if (item.InitMission()) {
					// 本任务已经完成，不需要添加行为变化目标观察
				}else {
					string expType = item.ExpType.ToString();
					if (!_eMissionDic.ContainsKey(expType)) {
						_eMissionDic.Add(expType, new List<Mission>());
					}
					List<Mission> eMission = _eMissionDic[expType];
					eMission.Add(item);
				}
			}
		}else {
			Debuger.Log("[Mission Warn] 没有此等级对应的任务 = " + pLevel);
		}
	}

	public void ParseCurrentMissions () {
		List<Mission> lMission = GetCurrentMissionList();
		foreach (Mission item in lMission) {
			// The result is ignored, so missions completed here are neither reported nor removed
			// from the event index.
			if (item.ParseExp()) {
				// 解析任务完成，不必加入行为观察者
			}
		}
	}

	public List<Mission> GetCurrentMissionList () {
		int pLevel = ExperienceMng.Instance.ExpLevel;
		if (_lMissionDic.ContainsKey(pLevel.ToString())) {
			// Returns the stored list itself, so a caller that changes it changes the manager's
			// data.
			return _lMissionDic[pLevel.ToString()];
		}else {
			return new List<Mission>();
		}	
	}
	public List<Mission> GetCurrentUnFinishMissionList () {
		List<Mission> lMission = GetCurrentMissionList();
		List<Mission> unfinishMissionList = new List<Mission>();
		foreach (Mission item in lMission) {
			if (!item.Finish) {
				unfinishMissionList.Add(item);
			}
		}
		return unfinishMissionList;
	}
	public bool ShouldLevelUp () {
		bool shouldLevelUp = true;
		int pLevel = ExperienceMng.Instance.ExpLevel;
		if (_lMissionDic.ContainsKey(pLevel.ToString())) {
			List<Mission> lMission = _lMissionDic[pLevel.ToString()];
			foreach (Mission item in lMission) {
				if (!item.Finish) {
					shouldLevelUp = false;
					break;
				}
			}
		}
		// With no missions for the level the flag stays true. The cap lets level 29 rise to 30 but
		// stops at 30.
		if (shouldLevelUp && (pLevel + 1) <= 30) {
			// 提升游戏等级不会超上限
			return true;
		}
		return false;
	}
	public void MissionFinished (Mission aMission) {
		_newFinishedList.Add(aMission);
		string msg = "任务:" + aMission.ExpDesc + "  已完成";
		UIController.instance.hUIMsgView.ShowMsg(msg);
		// Levelling up happens here only while isGameMenu is true.
		if (InGameScriptCS.instance.isGameMenu () && ShouldLevelUp()) {
			ExperienceMng.Instance.ExpLevelUp();
		}
	}
	public bool HaveMissionFinished {
		get{
			return _newFinishedList.Count > 0;
		}
	}

	public List<Mission> NewFinishedList {
		get{ 
			return _newFinishedList; 
		}
	}
	public void GameLevelStart () {
		_newFinishedList.Clear();
	}

	public int GetImmediateFinishCost () {
		int level = ExperienceMng.Instance.ExpLevel;
		// Example: level 5 gives 10000.
		return 2000 * level;
	}
	public void FinishOneMissionForDebug (bool canLevelUp) {
		List<Mission> lMission = GetCurrentMissionList();
		foreach (Mission item in lMission) {
			if (!item.Finish) {
				// Sets the first unfinished mission's event to its target parameter; canLevelUp
				// decides whether a level-up is then attempted.
				BI.instance.set(item.ExpType, item.ExpParam);
				break;
			}
		}
		if (canLevelUp && ShouldLevelUp()) {
			ExperienceMng.Instance.ExpLevelUp();
		}
	}	
}
