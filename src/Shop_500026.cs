/// <summary>
/// Holds a fixed shop table as pipe-separated rows and serves it through one lazily created
/// instance. The constructor splits the header into column names and each row into fields once, and
/// every later lookup reads those arrays. A cell is addressed by row position and column name: get
/// turns the name into a column index through getTypeNum, and getInt and getFloat parse the string
/// that get returns. Row position is not the id column, so position 0 holds id 100 and position 5
/// holds id 1.
/// </summary>
public class Shop_500026 : csvDataParent {
	/// <summary>
	/// Column names in field order. "instruction" appears at positions 3 and 16, and name lookup
	/// stops at the first match, so the last column can only be reached by index through
	/// getDataArray.
	/// </summary>
	private const string _csvAllKey = "id|optionId|name|instruction|addDiamond|addGold|goldPrice|diamondPrice|rmbPrice|discount|cmIap|ctIap|cuIap|cmmIap|googleIap|iosIap|instruction";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// One string per row, with fields in header order. Cells are strings, so a discount such as
	/// 4.5 or a long store code is only checked when getInt or getFloat parses it.
	/// </summary>
	private string[] _csvDataArray = new string[]{"100|104|shop_Magnet|shop_Magnet_instruction|-1|-1|0|100|0|0|-1|-1|-1|-1|-1|-1|磁铁","101|104|shop_speedFast|shop_speedFast_instruction|-1|-1|0|300|0|0|-1|-1|-1|-1|-1|-1|冲刺","102|104|shop_autoBike|shop_autoBike_instruction|-1|-1|3000|0|0|0|-1|-1|-1|-1|-1|-1|摩托车","103|104|shop_car|shop_car_instruction|-1|-1|0|500|0|0|-1|-1|-1|-1|-1|-1|汽车","104|-1|shop_propGiftbag|shop_propGiftbag_ins|-1|-1|0|0|6|0|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.daoju.iap.tier1|道具礼包","1|151|shop_relive|shop_relive_instruction|-1|-1|0|400|0|0|-1|-1|-1|-1|-1|-1|原地复活","2|158|shop_range|shop_range_lottery|-1|-1|1000|-1|-1|-1|-1|-1|-1|-1|-1|-1|幸运靶场","3|158|shop_complete_mission|shop_complete_mission|-1|-1|1000|-1|-1|-1|-1|-1|-1|-1|-1|-1|直接完成任务","51|153|shop_xuzhengz_b2|shop_xuzhengz_b2_ins|-1|-1|0|3600|0|0|-1|-1|-1|-1|-1|-1|徐峥形象2（待正式命名）","52|154|shop_xuzhengz_b3|shop_xuzhengz_b3_ins|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|徐峥形象3（待正式命名）","53|154|shop_xuzhengz_b4|shop_xuzhengz_b4_ins|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|徐峥形象4（待正式命名）","54|154|-1|-1|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|解锁女角色","55|153|shop_huangbo_b2|shop_huangbo_b2_ins|-1|-1|0|3600|0|0|-1|-1|-1|-1|-1|-1|黄渤形象2（待正式命名）","56|154|shop_huangbo_b3|shop_huangbo_b3_ins|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|黄渤形象3（待正式命名）","57|154|shop_huangbo_b4|shop_huangbo_b4_ins|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|黄渤形象4（待正式命名）","58|151|-1|-1|-1|-1|0|400|0|0|-1|-1|-1|-1|-1|-1|周冬雨形象1","59|154|-1|-1|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|周冬雨形象2","60|153|-1|-1|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|袁泉形象1","61|154|-1|-1|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|袁泉形象2","80|-1|shop_levelup|shop_levelup_ins|-1|-1|0|0|6|0|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.shengji.iap.tier1|升一级","81|-1|shop_levelupmax|-1|-1|-1|0|0|18|0|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.manji.iap.tier3|一键满级","82|158|-1|-1|-1|-1|10000|0|0|-1|-1|-1|-1|-1|-1|-1|lv1   ->2","83|158|-1|-1|-1|-1|30000|0|0|-1|-1|-1|-1|-1|-1|-1|lv2   ->3","84|158|-1|-1|-1|-1|50000|0|0|-1|-1|-1|-1|-1|-1|-1|lv3   ->4","85|158|-1|-1|-1|-1|100000|0|0|-1|-1|-1|-1|-1|-1|-1|lv4   ->5","158|-1|shop_gold_bag|shop_gold_bag_ins_ios|0|12000|0|0|6|0|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.coin.iap.tier1|金币包","151|-1|shop_diamond_bag_2|shop_diamond_bag_2_ins_ios|1320|0|0|0|6|9|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier1|入门坏猴币包","152|-1|shop_diamond_bag_3|shop_diamond_bag_3_ins_ios|3000|0|0|0|12|8|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier2|初级坏猴币包","153|-1|shop_diamond_bag_4|shop_diamond_bag_4_ins_ios|5100|0|0|0|18|7|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier3|中级坏猴币包","154|-1|shop_diamond_bag_5|shop_diamond_bag_5_ins_ios|8000|0|0|0|25|6|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier4|高级坏猴币包","155|-1|shop_diamond_bag_6|shop_diamond_bag_6_ins|12000|0|0|0|30|5|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier5|特级坏猴币包","156|-1|shop_diamond_bag_7|shop_diamond_bag_7_ins|56600|0|0|0|128|4.5|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier20|超级坏猴币包","157|-1|shop_diamond_bag_8|shop_diamond_bag_8_ins|163600|0|0|0|328|4|-1|-1|-1|-1|-1|com.dalvivex.xinhualufang.iap.tier50|至尊无敌包","99|-1|shop_diamond_bag_5|shop_diamond_bag_5_ins|5100|5000|0|0|20|6|9|5030264|9|30000842054209|-1|com.dalvivex.xinhualufang.iap.tier3|中级坏猴币包","4|158|-1|-1|-1|-1|200|0|0|-1|-1|-1|-1|-1|-1|-1|1-20级1个骰子","5|158|-1|-1|-1|-1|500|0|0|-1|-1|-1|-1|-1|-1|-1|1-20级3个骰子","6|158|-1|-1|-1|-1|800|0|0|-1|-1|-1|-1|-1|-1|-1|1-20级6个骰子","7|151|-1|-1|-1|-1|0|20|0|-1|-1|-1|-1|-1|-1|-1|21-30级1个骰子","8|151|-1|-1|-1|-1|0|50|0|-1|-1|-1|-1|-1|-1|-1|21-30级3个骰子","9|151|-1|-1|-1|-1|0|80|0|-1|-1|-1|-1|-1|-1|-1|21-30级6个骰子","10|152|-1|-1|-1|-1|0|1800|0|-1|-1|-1|-1|-1|-1|-1|自行车一键满级","11|153|-1|-1|-1|-1|0|3000|0|-1|-1|-1|-1|-1|-1|-1|摩托车一键满级","12|154|-1|-1|-1|-1|0|4500|0|-1|-1|-1|-1|-1|-1|-1|三轮车一键满级","13|154|-1|-1|-1|-1|0|6000|0|-1|-1|-1|-1|-1|-1|-1|汽车一键满级"};
	/// <summary>
	/// The constructor is private, so Instance is the only way in. It splits everything once, and
	/// the jagged array keeps one field array per source row in the original order.
	/// </summary>
	private Shop_500026() {
		_AllKey = _csvAllKey.Split ('|');
		int count = _csvDataArray.Length;
		_DataArray = new string[count][];
		for(int i=0; i<count; i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	/// <summary>
	/// Marked volatile so that a thread which sees a non-null reference at the unlocked first check
	/// also sees the writes made by the finished constructor.
	/// </summary>
	private static volatile Shop_500026 _instance = null;
	private static readonly object lockHelper = new object();

	public static Shop_500026 Instance() {
		// Double-checked locking: the outer check skips the lock once the instance exists, and the
		// inner check stops two threads that both passed the outer check from building two
		// instances.
		if(_instance==null) {
			lock(lockHelper) {
				if(_instance == null)
					_instance = new Shop_500026();
			}
		}

		return _instance;
	}

	public override void print() {
		int count = _DataArray.Length;
		// The column count comes from row 0 and is applied to every row.
		int count2 = _DataArray[0].Length;
		for (int i = 0; i < count; i++) {
			string log = i + "row: ";
			for (int j = 0; j < count2; j++) {
				log = log + _DataArray [i] [j] + " ";
			}
			Debuger.Log(log);
		}
	}

	public override string[] getKeyArray () {
		return _AllKey;
	}

	public override string[][] getDataArray () {
		return _DataArray;
	}

	public override int num()
	{
		return _DataArray.Length;
	}

	public override int keynum() {
		return _AllKey.Length;
	}


	private int getTypeNum(string typeName) {
		// A linear scan that returns the first matching index, so "diamondPrice" gives 7 and an
		// unknown name gives -1.
		for (int i = 0; i < keynum (); i++) {
			if(_AllKey[i] == typeName) {
				return i;
			}
		}
		return -1;
	}

	public override string getKeyFromData(string _data) {
		int count = _DataArray.Length;
		int count2 = _DataArray[0].Length;
		// Scans row by row, then column by column, and returns the column name of the first equal
		// cell. "104" first matches optionId in row 0, not the id of the row whose id is 104. When
		// nothing matches, the result is empty.
		for(int i=0; i<count; i++) {
			for (int j = 0; j < count2; j++) {
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}

		}
		return string.Empty;
	}


	public override string get (int num, string typeName) {
		int typeNum = getTypeNum (typeName);
		// An unknown column is logged and reported as "-1", which getInt turns into -1, the same
		// as a stored -1. num is not range-checked, so a row position outside the table throws
		// IndexOutOfRangeException.
		if (typeNum == -1) {
			Debuger.Log(typeName+"   "+num+"  error");
			return "-1";
		}
		return _DataArray [num] [typeNum];
	}

	public override int getInt (int num, string typeName) {
		string t = get (num, typeName);
		// Int32.Parse throws on fractional or oversized cells, such as the discount 4.5 or the
		// 14-digit cmmIap value in the row with id 99.
		return System.Int32.Parse (t);
	}

	public override float getFloat (int num, string typeName) {
		string t = get (num, typeName);
		// InvariantCulture makes "4.5" parse as four and a half whatever the device culture is.
		return System.Single.Parse (t, System.Globalization.CultureInfo.InvariantCulture);
	}

}
