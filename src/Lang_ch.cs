/**
 * @file Lang_ch.cs
 * @remarks  Realized by ./tools/csvAutomaticGenerationCode/exportCsv2Py.py
 * @date 2017-11-09 11:26:27.254495
 */

using System;

/// <summary>
/// Holds a fixed text table with the columns key, content and three more, parses it once into a
/// jagged array, and serves it through the csvDataParent accessors. Callers reach a cell by giving
/// a zero-based row index and a column name.
/// </summary>
public class Lang_ch : csvDataParent
{
	#region serialize
	//csv 第一行字符串
	const string _csvAllKey = "key|content|-1|-1|-1";

	//csv 第一行 转为 数组
	string[] _AllKey;


	//csv 第二行开始 去掉第一列 字符串
	string[] _csvDataArray= new string[] {
		"xuzheng|徐峥|-1|-1|-1",
		"huangbo|黄渤|-1|-1|-1",
		"xuzheng_motto|我是徐峥|徐峥代言|-1|-1",
		"huangbo_motto|我是黄渤|黄渤代言|-1|-1",
		"xuzheng_b1_name|郝义|徐峥形象1|-1|-1",
		"xuzheng_b1_motto|马上开始心花\n路放之旅！|徐峥形象1描述|-1|-1",
		"xuzheng_b2_name|好基友|-1|-1|-1",
		"xuzheng_b2_motto|额外增加驾车\n时间20%|-1|-1|-1",
		"xuzheng_b3_name|文艺男|-1|-1|-1",
		"xuzheng_b3_motto|开局就有4瓶\n口服液！|-1|-1|-1",
		"xuzheng_b4_name|穿越者|-1|-1|-1",
		"xuzheng_b4_motto|每局免费使用冲刺3次|-1|-1|-1",
		"huangbo_b1_name|耿浩|黄渤形象1|-1|-1",
		"huangbo_b1_motto|超磁性的声音！|-1|-1|-1",
		"huangbo_b2_name|大镖客|-1|-1|-1",
		"huangbo_b2_motto|我的枪法好！|-1|-1|-1",
		"huangbo_b3_name|赛车手|-1|-1|-1",
		"huangbo_b3_motto|出场就有自行车|-1|-1|-1",
		"huangbo_b4_name|梦工人|-1|-1|-1",
		"huangbo_b4_motto|所有金币变为双倍！|-1|-1|-1",
		"beautifulgirl_b1_name|酥酥|-1|-1|-1",
		"beautifulgirl_b1_motto|免费复活一次！|-1|-1|-1",
		"zhoudongyu_b1_name|杀马特|周冬雨形象1|-1|-1",
		"zhoudongyu_b1_motto|你就是一diao丝！|-1|-1|-1",
		"zhoudongyu_b2_name|浩女郎|周冬雨形象2|-1|-1",
		"zhoudongyu_b2_motto|召唤汽车后再送两瓶口服液！|-1|-1|-1",
		"yuanquan_b1_name|康小雨|袁泉形象1|-1|-1",
		"yuanquan_b1_motto|每1000米送磁铁一次！|-1|-1|-1",
		"yuanquan_b2_name|女文青|袁泉形象2|-1|-1",
		"yuanquan_b2_motto|免费复活一次|-1|-1|-1",
		"shop_Magnet|磁铁|磁铁道具|-1|-1",
		"shop_Magnet_instruction|自动吸附金币，发财了！|-1|-1|-1",
		"shop_speedFast|冲刺|-1|-1|-1",
		"shop_speedFast_instruction|高速无敌前进，冲啊！|-1|-1|-1",
		"shop_autoBike|摩托车|-1|-1|-1",
		"shop_autoBike_instruction|开局骑摩托，出发！|-1|-1|-1",
		"shop_car|汽车|-1|-1|-1",
		"shop_car_instruction|马上驾驶汽车前进！|-1|-1|-1",
		"shop_propGiftbag|超值道具礼包|-1|-1|-1",
		"shop_propGiftbag_ins|5磁铁、2冲刺、2摩托车、2汽车。|-1|-1|-1",
		"shop_relive|原地复活|-1|-1|-1",
		"shop_relive_instruction|原地满血复活|-1|-1|-1",
		"shop_xuzhengz_b2|徐峥形象2|-1|-1|-1",
		"shop_xuzhengz_b2_ins|驾车时间更长！|-1|-1|-1",
		"shop_xuzhengz_b3|徐峥形象3|-1|-1|-1",
		"shop_xuzhengz_b3_ins|增加获得超男人口服液的机会！|-1|-1|-1",
		"shop_xuzhengz_b4|徐峥形象4|-1|-1|-1",
		"shop_xuzhengz_b4_ins|原地复活一次！|-1|-1|-1",
		"shop_huangbo_b2|黄渤形象2|-1|-1|-1",
		"shop_huangbo_b2_ins|增加打靶机会！|-1|-1|-1",
		"shop_huangbo_b3|黄渤形象3|-1|-1|-1",
		"shop_huangbo_b3_ins|开局就有自行车|-1|-1|-1",
		"shop_huangbo_b4|黄渤形象4|-1|-1|-1",
		"shop_huangbo_b4_ins|原地复活一次！|-1|-1|-1",
		"shop_levelup|升一级|-1|-1|-1",
		"shop_levelupmax|一键满级|-1|-1|-1",
		"shop_levelup_ins|体力{0}加至{1}，{3}%的金币升级成双倍、载具和道具的有效时间加{4}%|-1|-1|-1",
		"shop_diamond_bag_1|迷你坏猴币|-1|-1|-1",
		"shop_diamond_bag_1_ins|400坏猴币|-1|-1|-1",
		"shop_diamond_bag_2|入门坏猴币|-1|-1|-1",
		"shop_diamond_bag_2_ins|1000 + 100坏猴币|-1|-1|-1",
		"shop_diamond_bag_2_ins_ios|1200 + 120坏猴币|shop_diamond_bag_2_ins|1000 + 100坏猴币|shop_diamond_bag_2_ins",
		"shop_diamond_bag_3|初级坏猴币|-1|-1|-1",
		"shop_diamond_bag_3_ins|2000 + 500坏猴币|-1|-1|-1",
		"shop_diamond_bag_3_ins_ios|2400 + 600坏猴币|-1|-1|-1",
		"shop_diamond_bag_4|中级坏猴币|-1|-1|-1",
		"shop_diamond_bag_4_ins|3000 + 1200坏猴币|-1|-1|-1",
		"shop_diamond_bag_4_ins_ios|3600+1500坏猴币|-1|-1|-1",
		"shop_diamond_bag_5|高级坏猴币|-1|-1|-1",
		"shop_diamond_bag_5_ins|4000 + 2700坏猴币|-1|-1|-1",
		"shop_diamond_bag_5_ins_ios|5000+3000坏猴币|-1|-1|-1",
		"shop_diamond_bag_6|特级坏猴币|-1|-1|-1",
		"shop_diamond_bag_6_ins|6000 + 6000坏猴币|-1|-1|-1",
		"shop_diamond_bag_7|超级坏猴币|-1|-1|-1",
		"shop_diamond_bag_7_ins|25600 + 31000坏猴币|-1|-1|-1",
		"shop_diamond_bag_8|至尊无敌包|-1|-1|-1",
		"shop_diamond_bag_8_ins|65600 + 98000坏猴币|-1|-1|-1",
		"shop_gold_bag|金币包|-1|-1|-1",
		"shop_gold_bag_ins|10000金币|-1|-1|-1",
		"shop_gold_bag_ins_ios|12000金币|-1|-1|-1",
		"shop_range|幸运靶场|-1|-1|-1",
		"shop_complete_mission|直接完成任务|-1|-1|-1",
		"shop_range_lottery|抽奖一次|-1|-1|-1",
		"shop_buy_content|你确定购买商品 {0} ?|-1|-1|-1",
		"shop_buy_gift_ingame|您的道具用完了，是否马上购买超值道具礼包，含5磁铁、2冲刺、2摩托车、2汽车，只要{0}元哦！|-1|-1|-1",
		"shop_diamond|坏猴币|-1|-1|-1",
		"shop_prop|道具|-1|-1|-1",
		"shop_rmb|元|-1|-1|-1",
		"shop_gold|金币|-1|-1|-1",
		"shop_discount|{0}折|-1|-1|-1",
		"shop_afford_suc|购买成功|-1|-1|-1",
		"shop_afford_fail|购买失败|-1|-1|-1",
		"shop_afford_cancel|购买取消|-1|-1|-1",
		"OK|确定|-1|-1|-1",
		"Cancel|取消|-1|-1|-1",
		"Tran_bike_name|自行车|-1|-1|-1",
		"Tran_autobike_name|摩托车|-1|-1|-1",
		"Tran_tricycle_name|三轮车|-1|-1|-1",
		"Tran_car_name|汽车|-1|-1|-1",
		"Fix_trans_time_1|时间: {0}秒 + {1}秒|-1|-1|-1",
		"Fix_trans_time_2|时间: {0}秒|-1|-1|-1",
		"Fix_addscore_1|得分加成: {0} + {1}|-1|-1|-1",
		"Fix_addscore_2|得分加成: {0}|-1|-1|-1",
		"Fix_MAXLV|目前已达到最高等级|-1|-1|-1",
		"Fix_shop_playcube_directly|您确定要花{0}{1}进行一次摇骰子？|-1|-1|-1",
		"Fix_shop_playcubeByRmb|马上获取{0}，继续升级车辆!\n只要{1}元哦！|-1|-1|-1",
		"Fix_shop_maxlv_directly|花费{0}坏猴币，直接升到满级30级吗？|-1|-1|-1",
		"Fix_shop_maxlv_byRmb|马上获取{0}，将车辆升至满级！\n只要{1}元！ |-1|-1|-1",
		"SIX_CUBE_STOP|停|-1|-1|-1",
		"SIX_CUBE_AGAIN|再来一次|-1|-1|-1",
		"SIX_BUY_AGAIN_DIRECTLY|花费{0}{1}再来一次？|-1|-1|-1",
		"SIX_BUY_AGAIN_INDIRECTLY|马上获取{0}，继续升级车辆！\n只要{1}元哦！|-1|-1|-1",
		"Unlock_special|您的金币不足，您还可以花费{0}坏猴币来解锁角色？|-1|-1|-1",
		"Unlock_common|马上获取{0}，解锁角色!\n只要{1}元哦!|-1|-1|-1",
		"Unlock_txt|解锁|-1|-1|-1",
		"Unlock_suc|恭喜解锁角色！|-1|-1|-1",
		"LvUp|升级|-1|-1|-1",
		"GOON|继续|-1|-1|-1",
		"GOON_SECOND_BUY|您的{0}不足，可以购买{1}，继续游戏？|-1|-1|-1",
		"IS_UNLOCK|您确定要解锁该角色吗？|-1|-1|-1",
		"Guide01|向上跳过障碍。|-1|-1|-1",
		"Guide02|向下滑铲躲过障碍。|-1|-1|-1",
		"Guide05|向右走斜坡登上车顶！|-1|-1|-1",
		"Guide03|小汽车可以跳过，而且踩上去还有弹性呢，不信你试试。|-1|-1|-1",
		"Guide04|当然不是所有车都能跳过去......快往左啊！活腻了？！|-1|-1|-1",
		"Guide06|踩轮胎弹跳的感觉不错吧！在空中你也能移动！试试消防栓的水流吧。|-1|-1|-1",
		"Guide07|收集1瓶超男人口服液，可召唤自行车！更多口服液可召唤高级载具！|-1|-1|-1",
		"Guide08_1|点这里，用超男人口服液召唤汽车吧！|-1|-1|-1",
		"Guide08_2|撞击敌人可以延长驾驶时间，小心爆炸的煤气罐！|-1|-1|-1",
		"Guide09|点击武器，攻击敌人！也可以移动跳跃、下滑躲避敌人的子弹。|-1|-1|-1",
		"RedeemSuc|兑换成功，获得一个{0}！|-1|-1|-1",
		"RedeemFail_1|SDK未完成初始化|-1|-1|-1",
		"RedeemFail_2|兑换码错误或网络连接错误|-1|-1|-1",
		"RedeemFail_3|兑换码已使用|-1|-1|-1",
		"RedeemFail_4|签名错误|-1|-1|-1",
		"RedeemFail_5|格式错误|-1|-1|-1",
		"QuitGame|确定要退出游戏？|-1|-1|-1",
		"AutoReliveIns|角色特有属性：自动复活一次|-1|-1|-1",
		"GuideTip|完成教程后再开始自由操作吧！|-1|-1|-1",
		"TurnOnPush|开启了本地推送功能|-1|-1|-1",
		"TurnOffPush|关闭了本地推送功能|-1|-1|-1",
		"shenminv_b1_name|神秘女郎|-1|-1|-1",
		"shenminv_b1_motto|超强能力神秘\n女角色！|-1|-1|-1",
		"Guide10|卡车太高跳不过去，快向左或向右躲过。|-1|-1|-1",
		"Guide11|一瓶口服液换自行车，更多口服液可换高级车辆！|-1|-1|-1",
	};

	//数组格式的数据信息
	string[][] _DataArray;
	#endregion

 

	/// <summary>
	/// The constructor is private, so Instance() is the only way to build the table. It splits the
	/// header into _AllKey and each raw line into its own string[] in _DataArray, and every
	/// accessor reads only these parsed arrays.
	/// </summary>
	Lang_ch()
	{
		//拆分出关键字
		_AllKey = _csvAllKey.Split('|');

		//根据列数，获取行数
		int rowNum = _csvDataArray.Length;
		// There is one inner array per raw line, so row i of _DataArray is line i of
		// _csvDataArray, and the row index given to get() counts from the first data line as 0.
		_DataArray = new string[rowNum][];
		for (int i = 0; i < rowNum; i++)
		{
			// Split on '|' keeps empty fields, and a "\n" inside a content cell is a real newline
			// rather than a separator. Every line here yields five cells, matching the five header
			// names, which the accessors that size rows from row 0 rely on.
			_DataArray[i] = _csvDataArray[i].Split ('|');
		}
	}
	#region 单例
	//防止编译器进行优化啊
	private static volatile Lang_ch _instance = null;//记住，这里的单例对象就是本身这个类
	/// <summary>
	/// This lock object is used only by Instance() to serialise the first construction. The
	/// volatile _instance field pairs with it so that a thread skipping the lock never sees a
	/// half-built object.
	/// </summary>
	private static readonly System.Object lockHelper = new System.Object();



	/// <summary>
	/// Creates the table lazily on the first call and returns that same object on every later call,
	/// so all callers share one parsed copy.
	/// </summary>
	public static Lang_ch Instance()
	{
		// Fast path: once the table is built, callers return without taking the lock.
		if(_instance == null)
		{
			lock (lockHelper)	//volatile 有助于指令不被优化
			{
				// Checked again inside the lock because another thread may have built the instance
				// between the first check and taking the lock; without this second check two
				// tables could be created.
				if(_instance == null)
				{
					_instance = new Lang_ch();
				}
			}
		}
		return _instance;
	}

	#endregion

	/// <summary>
	/// Debug dump that logs one line per row: the row index, "row: ", then each cell followed by a
	/// space. For example, the row keyed OK logs its index, then "row: OK 确定 -1 -1 -1 ".
	/// </summary>
	public override void print()
	{
		int num = _DataArray.Length;
		// The width is read from row 0 and used for every row, so this needs at least one row and
		// rows no shorter than the first.
		int keyNum = _DataArray[0].Length;
		for (int i = 0; i < num; ++i)
		{
			string temp = i + "row: ";
			for (int j = 0; j < keyNum; ++j)
			{
				temp += _DataArray[i][j] + " ";
			}
			Debuger.Log(temp);
		}
	}

	/// <summary>
	/// Returns the live header array, not a copy, so a caller that writes into it changes what
	/// getTypeNum matches for every user of the singleton.
	/// </summary>
	public override string[] getKeyArray()
	{
		return _AllKey;
	}

	/// <summary>
	/// Likewise, the caller gets the table's own jagged array and can change it.
	/// </summary>
	public override string[][] getDataArray()
	{
		return _DataArray;
	}	

	public override int num()
	{
		return _DataArray.Length;
	}

	public override int keynum()
	{
		return _AllKey.Length;
	}

	/// <summary>
	/// Maps a column name to its index by a linear scan of the header, and the first match wins.
	/// "key" gives 0 and "content" gives 1. Header names 2 to 4 are all "-1", so "-1" always gives
	/// 2 and columns 3 and 4 cannot be reached by name. Any other name gives -1.
	/// </summary>
	int getTypeNum(string typeName)
	{
		for (int i = 0; i < keynum(); ++i)
		{
			if (_AllKey[i] == typeName)
			{
				return i;	//关键字所在列号
			}
		}
		return -1;
	}

	/// <summary>
	/// 所在key的row行中找到 值为data的关键字
	/// </summary>
	/// <returns>The key from data.</returns>
	/// <param name="_data">Data.</param>
	public override string getKeyFromData(string _data)
	{
		// Scans row by row, and within each row column by column, and returns the header name of
		// the first cell equal to _data, so the result is a column name, not a row. "确定" is found
		// in column 1 of the row keyed OK and yields "content". "-1" is first met at row 0, column
		// 2 and yields "-1". No match, or a null _data, gives string.Empty.
		int num = _DataArray.Length;
		int keyNum = _DataArray[0].Length;

		for (int i = 0; i < num; ++i)
		{

			for (int j = 0; j < keyNum; ++j)
			{
				if (_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// 从csv的第row行中找到关键字typeName的值
	/// </summary>
	/// <returns>The value.</returns>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override string get(int num, string typeName)
	{
		// num is a zero-based row index: get(0, "content") resolves "content" to column 1 and
		// returns the second cell of the first line.
		int i = getTypeNum(typeName);
		// An unknown column name is logged and the string "-1" is returned, which is the same text
		// many cells hold, so a caller cannot tell the two cases apart. An out-of-range num is not
		// checked and throws from the array access.
		if (i == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		return _DataArray [num] [i];
	}

	/// <summary>
	/// Int32.Parse throws FormatException on any cell that is not an integer, which includes every
	/// content cell here. Only the "-1" cells and the unknown-column fallback parse, both to -1.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string temp = get (num, typeName);
		return Int32.Parse (temp);
	}

	/// <summary>
	/// float.Parse without a culture argument reads the cell with the current culture's number
	/// format, whereas the level tables below pass InvariantCulture.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string temp = get (num, typeName);
		return float.Parse (temp);
	}
}
