using UnityEngine;
using System.Collections.Generic;
// One mission row of Data_Mission: storage TRUE counts the saved lifetime total, FALSE one run only.
public class Mission {
	const string KEY_MISSION_FINISH = "mission_finish_";
	int _index;
	int _level;
	BI.Event _expType;
	string _expDesc;
	int _expParam;
	bool _storage;
	bool _finish = false;
	public Mission (Dictionary<string, string> itemDic) {
		_index = int.Parse(itemDic["index"]);
		_level = int.Parse(itemDic["level"]);
		_expType = (BI.Event)System.Enum.Parse(typeof(BI.Event), itemDic["type"]);
		_expDesc = itemDic["desc"];
		_expParam = int.Parse(itemDic["param"]);
		_storage = bool.Parse(itemDic["storage"]);
	}
	public int Level {
		get{
			return _level;
		}
	}
	public BI.Event ExpType {
		get{
			return _expType;
		}
	}
	public int ExpParam {
		get{
			return _expParam;
		}
	}
	public string ExpDesc {
		get{
			return _expDesc;
		}
	}
	public bool Finish {
		get{
			return _finish;
		}
	}
	// What counts now: the saved lifetime total, or this run's value.
	public int Progress {
		get{
			return _storage ? BI.instance.getLocal(_expType) : BI.instance.get(_expType);
		}
	}
	// Restores the saved state; true = already done.
	public bool InitMission () {
		_finish = DataSave.GetInt(KEY_MISSION_FINISH + _index, 0) == 1;
		return _finish;
	}
	// true only on the check that finishes it, which is then saved.
	public bool ParseExp () {
		if (_finish) {
			return false;
		}
		if (Progress >= _expParam) {
			_finish = true;
			DataSave.SetInt(KEY_MISSION_FINISH + _index, 1);
			DataSave.Save();
			return true;
		}
		return false;
	}
}
