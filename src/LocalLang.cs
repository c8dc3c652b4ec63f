/*
 * Holds fixed string IDs for shop and unlock entries, plus text properties that fetch localized
 * strings from LangMgr by fixed key. The struct has no instance state; everything is static. The
 * text properties look the table up on every read, and the first such read builds LangMgr.
 */
using UnityEngine;

public struct LocalLang
{
	// ID 表格相关 	
	public static string SHOP_MAGNET_ID
	{
		// The ID properties return literal strings and never touch LangMgr, so reading them does
		// not load the language table.
		get { return "100"; }
	}

	public static string SHOP_SPRINT_ID
	{
		get { return "101"; }
	}

	public static string SHOP_AUTOBIKE_ID
	{
		get { return "102"; }
	}

	public static string SHOP_CAR_ID
	{
		get { return "103"; }
	}

	//获得骰子
	public static string SHOP_PROP_GIFT_ID
	{
		get { return "104"; }
	}

	/// <summary>
	/// IDs "1" to "9" are shared by the relive, range, mission-completed and six cube entries
	/// below, one distinct string each.
	/// </summary>
	public static string SHOP_RELIVE_ID
	{
		get { return "1"; }
	}

	public static string SHOP_LVUP_ONE_ID
	{
		// SHOP_LV_UP_ONE and SHOP_LV_UP2MAX further down return these same values, "80" and "81",
		// so either name gives the same ID.
		get { return "80"; }
	}

	public static string SHOP_LVUP_MAX_ID
	{
		get { return "81"; }
	}

	public static string SHOP_LVUP_1_TO_2
	{
		// The four per-step level-up IDs run in order from "82" to "85", one for each step.
		get { return "82"; }
	}

	public static string SHOP_LVUP_2_TO_3
	{
		get { return "83"; }
	}

	public static string SHOP_LVUP_3_TO_4
	{
		get { return "84"; }
	}

	public static string SHOP_LVUP_4_TO_5
	{
		get { return "85"; }
	}


	public static string SHOP_RANGE_ID
	{
		get { return "2"; }
	}

	public static string SHOP_MISSION_COMPLETED_ID
	{
		get { return "3"; }
	}

	public static string SHOP_CUBE_GOLD_1
	{
		get { return "4"; }
	}

	public static string SHOP_CUBE_GOLD_3
	{
		get { return "5"; }
	}

	public static string SHOP_CUBE_GOLD_6
	{
		get { return "6"; }
	}

	public static string SHOP_CUBE_DIAMOND_1
	{
		get { return "7"; }
	}

	public static string SHOP_CUBE_DIAMOND_3
	{
		get { return "8"; }
	}

	public static string SHOP_CUBE_DIAMOND_6
	{
		get { return "9"; }
	}
	// 六面骰子

	public static string SHOP_MAX2LV_BIKE
	{
		// "10" to "13" follow, one per vehicle, in the same order as the vehicle name properties
		// below.
		get { return "10"; }
	}

	public static string SHOP_MAX2LV_AUTOBIKE
	{
		get { return "11"; }
	}

	public static string SHOP_MAX2LV_TRICYCLE
	{
		get { return "12"; }
	}

	public static string SHOP_MAX2LV_CAR
	{
		get { return "13"; }
	}

	/// <summary>
	/// Same value as SHOP_LVUP_ONE_ID.
	/// </summary>
	public static string SHOP_LV_UP_ONE
	{
		get { return "80"; }
	}

	/// <summary>
	/// Same value as SHOP_LVUP_MAX_ID.
	/// </summary>
	public static string SHOP_LV_UP2MAX
	{
		get { return "81"; }
	}

	public static string UNLOCK_SPECIAL_ID
	{
		get { return "54"; }
	}

	public static string SHOP_DISCOUNT
	{
		// From here on each property is a live lookup: the text comes from LangMgr's dictionary on
		// each read, and a missing key gives string.Empty rather than an exception.
		get { return LangMgr.instance.GetMsgContent("shop_discount"); }
	} 

	public static string OK
	{
		// Keys match the table's key column exactly, case included, because the dictionary uses
		// the default string comparer; "OK" and "Cancel" must appear in the table in that form.
		get { return LangMgr.instance.GetMsgContent("OK"); }
	}

	public static string CANCEL
	{
		get { return LangMgr.instance.GetMsgContent("Cancel"); }
	}

	public static string AFFORD_SUCCESSFULL
	{
		get { return LangMgr.instance.GetMsgContent("shop_afford_suc"); }
	}

	public static string AFFORD_FAIL
	{
		get { return LangMgr.instance.GetMsgContent("shop_afford_fail"); }
	}	
	
	public static string AFFORD_CANCEL
	{
		get { return LangMgr.instance.GetMsgContent("shop_afford_cancel"); }
	}

	public static string SHOP_DIAMOND
	{
		get { return LangMgr.instance.GetMsgContent("shop_diamond"); }
	}

	public static string SHOP_GOLD
	{
		get { return LangMgr.instance.GetMsgContent("shop_gold"); }
	}

	public static string SHOP_PROP
	{
		get { return LangMgr.instance.GetMsgContent("shop_prop"); }
	}

	public static string SHOP_RMB
	{
		get { return LangMgr.instance.GetMsgContent("shop_rmb"); }
	}

	public static string SHOP_BUY_CONTENT
	{
		get { return LangMgr.instance.GetMsgContent("shop_buy_content"); }
	}

	public static string SHOP_BUY_GIFT_INGAME
	{
		get { return LangMgr.instance.GetMsgContent("shop_buy_gift_ingame"); }
	}

	#region 载具跑道中的提示
	
	public static string BIKE
	{
		// Vehicle names are read from Tran_ keys that follow one pattern, Tran_<vehicle>_name.
		get { return LangMgr.instance.GetMsgContent("Tran_bike_name"); }
	}
	
	public static string AUTO_BIKE
	{
		get { return LangMgr.instance.GetMsgContent("Tran_autobike_name"); }
	}
	
	public static string TRICYCLE
	{
		get { return LangMgr.instance.GetMsgContent("Tran_tricycle_name"); }
	}
	
	public static string CAR
	{
		get { return LangMgr.instance.GetMsgContent("Tran_car_name"); }
	}

	public static string FIX_DURATION_TIME_1
	{
		// Each numbered pair, such as Fix_trans_time_1 and Fix_trans_time_2, comes from two
		// separate rows; callers read and combine them one at a time.
		get { return LangMgr.instance.GetMsgContent("Fix_trans_time_1"); }
	}
	
	public static string FIX_DURATION_TIME_2
	{
		get { return LangMgr.instance.GetMsgContent("Fix_trans_time_2"); }
	}
	
	public static string FIX_ADDSCORE_PER_1
	{
		get { return LangMgr.instance.GetMsgContent("Fix_addscore_1"); }
	}
	
	public static string FIX_ADDSCORE_PER_2
	{
		get { return LangMgr.instance.GetMsgContent("Fix_addscore_2"); }
	}
	
	public static string FIX_MAX_LV
	{
		get { return LangMgr.instance.GetMsgContent("Fix_MAXLV"); }
	}

	public static string FIX_BUY_DIRECTLY
	{
		get { return LangMgr.instance.GetMsgContent("Fix_shop_playcube_directly"); }
	}
	
	public static string FIX_BUY_INDIRECTLY
	{
		get { return LangMgr.instance.GetMsgContent("Fix_shop_playcubeByRmb"); }
	}
	
	public static string FIX_LVUP2MAX_Directly
	{
		get { return LangMgr.instance.GetMsgContent("Fix_shop_maxlv_directly"); }
	}
	
	public static string FIX_LVUP2MAX_INDirectly
	{
		get { return LangMgr.instance.GetMsgContent("Fix_shop_maxlv_byRmb"); }
	}
	#endregion


	#region 六面骰子相关
	public static string SIX_CUBE_STOP
	{
		// The six-cube properties use their own property names as the table keys.
		get { return LangMgr.instance.GetMsgContent("SIX_CUBE_STOP"); }
	}

	public static string SIX_CUBE_AGAIN
	{
		get { return LangMgr.instance.GetMsgContent("SIX_CUBE_AGAIN"); }
	}

	public static string SIX_BUY_AGAIN_DIRECTLY
	{
		get { return LangMgr.instance.GetMsgContent("SIX_BUY_AGAIN_DIRECTLY"); }
	}

	public static string SIX_BUY_AGAIN_INDIRECTLY
	{
		get { return LangMgr.instance.GetMsgContent("SIX_BUY_AGAIN_INDIRECTLY"); }
	}
	#endregion

	public static string IS_UNLOCK
	{
		// IS_UNLOCK also uses its own name as the key, while the Unlock_ keys below use mixed
		// case.
		get { return LangMgr.instance.GetMsgContent("IS_UNLOCK"); }
	}

	public static string UNLOCK_SUC
	{
		get { return LangMgr.instance.GetMsgContent("Unlock_suc"); }
	}
	
	public static string UNLOCK_TXT
	{
		get { return LangMgr.instance.GetMsgContent("Unlock_txt"); }
	}
	
	public static string UNLOCK_SPECIAL
	{
		get { return LangMgr.instance.GetMsgContent("Unlock_special"); }
	}

	// 战车购买购买说明中的可强化升级
	public static string UNLOCK_COMMON
	{
		get { return LangMgr.instance.GetMsgContent("Unlock_common"); }
	}

	public static string LVUP
	{
		get { return LangMgr.instance.GetMsgContent("LvUp"); }
	}

	public static string GOON
	{
		get { return LangMgr.instance.GetMsgContent("GOON"); }
	}

	public static string GOON_SECOND_BUY
	{
		get { return LangMgr.instance.GetMsgContent("GOON_SECOND_BUY"); }
	}

	// 兑换券
	public static string RedeemSuc
	{
		// The five failure texts are separate rows keyed RedeemFail_1 to RedeemFail_5; choosing
		// among them is left to the caller.
		get { return LangMgr.instance.GetMsgContent("RedeemSuc"); }
	}
	public static string RedeemFail_1
	{
		get { return LangMgr.instance.GetMsgContent("RedeemFail_1"); }
	}
	public static string RedeemFail_2
	{
		get { return LangMgr.instance.GetMsgContent("RedeemFail_2"); }
	}
	public static string RedeemFail_3
	{
		get { return LangMgr.instance.GetMsgContent("RedeemFail_3"); }
	}
	public static string RedeemFail_4
	{
		get { return LangMgr.instance.GetMsgContent("RedeemFail_4"); }
	}
	public static string RedeemFail_5
	{
		get { return LangMgr.instance.GetMsgContent("RedeemFail_5"); }
	}


	public static string QuitGame
	{
		// Read on every access like the rest, so a table reload through LangMgr would change it
		// without touching this struct.
		get { return LangMgr.instance.GetMsgContent("QuitGame"); }
	}

	public static string AutoReliveIns
	{
		// InGameScriptCS.HandlerDeath shows this text as a long toast when an auto-revive is used
		// up.
		get { return LangMgr.instance.GetMsgContent("AutoReliveIns"); }
	}

	// 开启推送
	public static string TurnOnPush
	{
		// TurnOnPush and TurnOffPush are separate keys; the caller picks one to match the current
		// push setting.
		get { return LangMgr.instance.GetMsgContent("TurnOnPush"); }
	}

	// 关闭推送
	public static string TurnOffPush
	{
		get { return LangMgr.instance.GetMsgContent("TurnOffPush"); }
	}

}
