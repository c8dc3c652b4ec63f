/*
 * Builds one achievement from a row dictionary keyed by column name and restores its finished flag
 * from the save; ParseExp compares BI's lifetime total with the parameter and, once it is reached,
 * SetFinish marks the flag and saves at once, and nothing here clears it again.
 */
using UnityEngine;
using System.Collections.Generic;
// One achievement row of Data_Achievement: done once BI's lifetime value reaches param, then saved.
public class Achievement {
	const string KEY_ACHIEVEMENT_FINISH = "achievement_finish_";
	int _index;
	string _group;
	BI.Event _expType;
	string _name;
	string _expDesc;
	int _expParam;
	bool _finish = false;
	public Achievement (Dictionary<string, string> itemDic) {
		_index = int.Parse(itemDic["index"]);
		_group = itemDic["group"];
		// The type column must spell a BI.Event member exactly, or Enum.Parse throws.
		_expType = (BI.Event)System.Enum.Parse(typeof(BI.Event), itemDic["type"]);
		_name = itemDic["name"];
		_expDesc = itemDic["desc"];
		_expParam = int.Parse(itemDic["param"]);
		_finish = DataSave.GetInt(KEY_ACHIEVEMENT_FINISH + _index, 0) == 1;
	}
	public string Group {
		get{
			return _group;
		}
	}
	public string Name {
		get{
			return _name;
		}
	}
	public string ExpDesc {
		get{
			return _expDesc;
		}
	}
	public int ExpParam {
		get{
			return _expParam;
		}
	}
	public int CurValue {
		get{
			return BI.instance.getLocal(_expType);
		}
	}
	public bool Finish {
		get{
			return _finish;
		}
	}
	public void ParseExp () {
		if (!_finish && CurValue >= _expParam) {
			SetFinish();
		}
	}
	public void SetFinish () {
		_finish = true;
		DataSave.SetInt(KEY_ACHIEVEMENT_FINISH + _index, 1);
		DataSave.Save();
	}
}
