using UnityEngine;
using System.Collections.Generic;
// The lottery (shooting range): saved free draws, and a draw by the prob weights of Data_Lottery_Normal / Data_Lottery_Orange.
public class LotteryMng {
	const string KEY_FREE_LOTTERY = "free_lottery_count";
	#region 静态实例
	static LotteryMng _instance = null;
	public static LotteryMng Instance {
		get{
			if (_instance == null) {
				_instance = new LotteryMng();
			}
			return _instance;
		}
	}
	#endregion
	// Free draws left; the screen spends one by setting it one lower.
	public int FreeLotteryCount {
		get{
			return DataSave.GetIntCncrypt(KEY_FREE_LOTTERY, 0);
		}
		set{
			DataSave.SetIntCncrypt(KEY_FREE_LOTTERY, value);
			DataSave.Save();
		}
	}
	public void AddFreeLottery (int add) {
		FreeLotteryCount = FreeLotteryCount + add;
	}
	// One draw on the Orange wheel (type Orange) or the normal one: picks a row by its prob weight,
	// gives its prize, counts the draw, and returns the row (index, name, param, prob, content, description).
	public Dictionary<string, string> Draw (LotteryType type) {
		csvDataParent table = dataManage.Instance(type == LotteryType.Orange ? "Data_Lottery_Orange" : "Data_Lottery_Normal");
		int total = 0;
		for (int i = 0; i < table.num(); i++) {
			total += table.getInt(i, "prob");
		}
		int pick = iTools.random(total);
		int row = 0;
		for (; row < table.num() - 1; row++) {
			pick -= table.getInt(row, "prob");
			if (pick < 0) {
				break;
			}
		}
		Dictionary<string, string> itemDic = new Dictionary<string, string>();
		string[] keyArray = table.getKeyArray();
		for (int j = 0; j < keyArray.Length; j++) {
			itemDic.Add(keyArray[j], table.get(row, keyArray[j]));
		}
		GiveReward((LotteryType)System.Enum.Parse(typeof(LotteryType), itemDic["name"]), int.Parse(itemDic["param"]));
		BI.instance.add(BI.Event.LotteryCount, 1);
		return itemDic;
	}
	void GiveReward (LotteryType type, int param) {
		switch (type) {
		case LotteryType.Gold:
			CharacterMgr.instance.AddGold(param);
			break;
		case LotteryType.Car:
			CharacterMgr.instance.AddPropCarNum(param);
			break;
		case LotteryType.Magent:
			CharacterMgr.instance.AddPropMagnetNum(param);
			break;
		case LotteryType.Motor:
			CharacterMgr.instance.AddPropAutoBikeNum(param);
			break;
		case LotteryType.Dash:
			CharacterMgr.instance.AddPropSpeedFastNum(param);
			break;
		case LotteryType.Diamond:
			CharacterMgr.instance.AddDiamond(param);
			break;
		case LotteryType.Orange:
			OrangeMng.Instance.AddOrange(param);
			break;
		}
	}
}
