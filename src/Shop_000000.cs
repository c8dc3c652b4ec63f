/*
 * Holds a fixed shop table as pipe-separated text and serves it as string cells, addressed by row
 * position and column name. The private constructor splits the header and each row once, and
 * Instance builds that single object lazily under a lock. get turns a column name into an index
 * through getTypeNum and reads the cell; getInt and getFloat parse what get returns.
 * getKeyFromData works the other way, from a cell's text back to the first column that holds it.
 */
using UnityEngine;

public class Shop_000000 : csvDataParent {

	/// <summary>
	/// Column names in the same order as the fields of each row. "instruction" appears at index 3
	/// and again as the last key, and getTypeNum stops at the first match, so asking for it by name
	/// always reads index 3.
	/// </summary>
	private const string _csvAllKey = "id|optionId|name|instruction|addDiamond|addGold|goldPrice|diamondPrice|rmbPrice|discount|cmIap|ctIap|cuIap|cmmIap|googleIap|iosIap|middleIap|miIap|instruction";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// The rows are not in id order: row 0 has id 100 and row 5 has id 1. The row number passed to
	/// get is therefore an array position, not the id column.
	/// </summary>
	private string[] _csvDataArray = new string[]{"100|104|shop_Magnet|shop_Magnet_instruction|-1|-1|0|100|0|0|-1|-1|-1|-1|-1|-1|-1|-1|磁铁","101|104|shop_speedFast|shop_speedFast_instruction|-1|-1|0|300|0|0|-1|-1|-1|-1|-1|-1|-1|-1|冲刺","102|104|shop_autoBike|shop_autoBike_instruction|-1|-1|3000|0|0|0|-1|-1|-1|-1|-1|-1|-1|-1|摩托车","103|104|shop_car|shop_car_instruction|-1|-1|0|500|0|0|-1|-1|-1|-1|-1|-1|-1|-1|汽车","104|-1|shop_propGiftbag|shop_propGiftbag_ins|-1|-1|0|0|5|0|1|5030256|1|30000842054201|-1|-1|1|com.xiaomi.parkour1.code1|道具礼包","1|0|shop_relive|shop_relive_instruction|-1|-1|0|0|2|0|2|5030257|2|30000842054202|-1|-1|2|com.xiaomi.parkour1.code2|原地复活","2|158|shop_range|shop_range_lottery|-1|-1|1000|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|幸运靶场","3|158|shop_complete_mission|shop_complete_mission|-1|-1|1000|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|直接完成任务","51|153|shop_xuzhengz_b2|shop_xuzhengz_b2_ins|-1|-1|0|3600|0|0|-1|-1|-1|-1|-1|-1|-1|-1|徐峥形象2（待正式命名）","52|154|shop_xuzhengz_b3|shop_xuzhengz_b3_ins|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|-1|-1|徐峥形象3（待正式命名）","53|154|shop_xuzhengz_b4|shop_xuzhengz_b4_ins|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|徐峥形象4（待正式命名）","54|154|-1|-1|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|-1|-1|解锁女角色","55|153|shop_huangbo_b2|shop_huangbo_b2_ins|-1|-1|0|3600|0|0|-1|-1|-1|-1|-1|-1|-1|-1|黄渤形象2（待正式命名）","56|154|shop_huangbo_b3|shop_huangbo_b3_ins|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|-1|-1|黄渤形象3（待正式命名）","57|154|shop_huangbo_b4|shop_huangbo_b4_ins|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|黄渤形象4（待正式命名）","58|150|-1|-1|-1|-1|0|400|0|0|-1|-1|-1|-1|-1|-1|-1|-1|周冬雨形象1","59|154|-1|-1|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|周冬雨形象2","60|154|-1|-1|-1|-1|0|4800|0|0|-1|-1|-1|-1|-1|-1|-1|-1|袁泉形象1","61|154|-1|-1|-1|-1|0|6000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|袁泉形象2","80|-1|shop_levelup|shop_levelup_ins|-1|-1|0|0|5|0|3|5030258|3|30000842054203|-1|-1|3|com.xiaomi.parkour1.code3|升一级","81|-1|shop_levelupmax|-1|-1|-1|0|0|15|0|4|5030259|4|30000842054204|-1|-1|4|com.xiaomi.parkour1.code4|一键满级","82|158|-1|-1|-1|-1|10000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|lv1   ->2","83|158|-1|-1|-1|-1|30000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|lv2   ->3","84|158|-1|-1|-1|-1|50000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|lv3   ->4","85|158|-1|-1|-1|-1|100000|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|lv4   ->5","158|-1|shop_gold_bag|shop_gold_bag_ins|0|10000|0|0|5|0|11|5030266|11|30000842054211|-1|-1|11|com.xiaomi.parkour1.code11|金币包","150|-1|shop_diamond_bag_1|shop_diamond_bag_1_ins|400|0|0|0|2|0|5|5030260|5|30000842054205|-1|-1|5|com.xiaomi.parkour1.code5|迷你坏猴币包","151|-1|shop_diamond_bag_2|shop_diamond_bag_2_ins|1100|0|0|0|5|9|6|5030261|6|30000842054206|-1|-1|6|com.xiaomi.parkour1.code6|入门坏猴币包","152|-1|shop_diamond_bag_3|shop_diamond_bag_3_ins|2500|0|0|0|10|8|7|5030262|7|30000842054207|-1|-1|7|com.xiaomi.parkour1.code7|初级坏猴币包","153|-1|shop_diamond_bag_4|shop_diamond_bag_4_ins|4200|0|0|0|15|7|8|5030263|8|30000842054208|-1|-1|8|com.xiaomi.parkour1.code8|中级坏猴币包","154|-1|shop_diamond_bag_5|shop_diamond_bag_5_ins|6700|0|0|0|20|6|9|5030264|9|30000842054209|-1|-1|9|com.xiaomi.parkour1.code9|高级坏猴币包","155|-1|shop_diamond_bag_6|shop_diamond_bag_6_ins|12000|0|0|0|30|5|10|5030265|10|30000842054210|-1|-1|10|com.xiaomi.parkour1.code10|特级坏猴币包","156|-1|shop_diamond_bag_7|shop_diamond_bag_7_ins|56600|0|0|0|128|4.5|-1|-1|-1|-1|-1|-1|12|com.xiaomi.parkour1.code12|超级坏猴币包","157|-1|shop_diamond_bag_8|shop_diamond_bag_8_ins|163600|0|0|0|328|4|-1|-1|-1|-1|-1|-1|13|com.xiaomi.parkour1.code13|至尊无敌包","99|-1|shop_diamond_bag_5|shop_diamond_bag_5_ins|6700|5000|0|0|20|6|9|5030264|9|30000842054209|-1|-1|9|com.xiaomi.parkour1.code9|超值大礼包","4|158|-1|-1|-1|-1|200|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|1-20级1个骰子","5|158|-1|-1|-1|-1|500|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|1-20级3个骰子","6|158|-1|-1|-1|-1|800|0|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|1-20级6个骰子","7|150|-1|-1|-1|-1|0|20|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|21-30级1个骰子","8|150|-1|-1|-1|-1|0|50|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|21-30级3个骰子","9|150|-1|-1|-1|-1|0|80|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|21-30级6个骰子","10|152|-1|-1|-1|-1|0|1800|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|自行车一键满级","11|153|-1|-1|-1|-1|0|3000|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|摩托车一键满级","12|154|-1|-1|-1|-1|0|4500|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|三轮车一键满级","13|154|-1|-1|-1|-1|0|6000|0|-1|-1|-1|-1|-1|-1|-1|-1|-1|汽车一键满级"};

	/// <summary>
	/// Each row is split once here, so later lookups index the cells directly and never re-split
	/// the text.
	/// </summary>
	private Shop_000000(){
		_AllKey = _csvAllKey.Split('|');
		int linenumber = _csvDataArray.Length;
		_DataArray = new string[linenumber][];
		for(int k = 0;k < linenumber;k++){
			_DataArray[k] = _csvDataArray[k].Split('|');
		}
	}
	private static volatile Shop_000000 _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// Double-checked locking. The outer check skips the lock once the table exists. The inner
	/// check stops a thread that waited on the lock from building a second copy. volatile makes the
	/// finished reference visible to other threads.
	/// </summary>
	public static Shop_000000 Instance()
	{
		if (_instance == null)
		{
			lock (lockHelper)
			{
				if (_instance == null)
					_instance = new Shop_000000();
			}
		}
		return _instance;
	}
	

	public override void print(){
		int linenumber = _DataArray.Length;
		// Row 0's field count is used as the width of every row.
		int num = _DataArray[0 ].Length;
		for(int i=0;i<linenumber;i++){
			string str = i+"row: ";
			for(int k=0;k<num;k++){
				str += _DataArray[i][k]+" ";
			}
			Debuger.Log(str);
		}
	}
	public override string[] getKeyArray(){
		return _AllKey;
	}
	/// <summary>
	/// Returns the stored jagged array itself, so a caller that writes into it changes what get
	/// returns for every user of the singleton.
	/// </summary>
	public override string[][] getDataArray(){
		return _DataArray;
	}
	public override int num(){
		return _DataArray.Length;
	}
	public override int keynum(){
		return _AllKey.Length;
	}
	
	/// <summary>
	/// Linear search of the header. Returns the first matching index, or -1 when the name is
	/// absent, which sends get into its error branch.
	/// </summary>
	int getTypeNum(string typeName){
		for(int i=0;i<keynum();i++){
			if(_AllKey[i]==typeName){
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Scans rows in order and, within each row, columns left to right. It returns the column name
	/// of the first cell whose text is equal to _data, so "104" first matches row 0 column 1 and
	/// yields "optionId". Returns an empty string when nothing matches.
	/// </summary>
	public override string getKeyFromData(string _data){
		int linenumber = _DataArray.Length;
		int num = _DataArray[0].Length;
		for(int i=0;i<linenumber;i++){
			for(int k=0;k<num;k++){
				if(_DataArray[i][k].Equals(_data))
				{
					return _AllKey[k];
				}
			}
		}
		return string.Empty;
	}
	public override string get(int num,string typeName){
		int typenum = getTypeNum(typeName);
		// An unknown column is logged and yields "-1", the same text the table stores in unset
		// cells, so callers cannot tell the two apart. A row outside 0 to num()-1 is not checked
		// and throws.
		if(typenum == -1){
			Debuger.Log(typeName+"   "+num+"  error");
			return "-1";
		}
		return _DataArray[num][typenum];
	}
	
	/// <summary>
	/// Example: getInt(4, "rmbPrice") reads "5" from the row with id 104 and returns 5. int.Parse
	/// throws on "4.5" in the discount column and on the 14-digit cmmIap values, which exceed int
	/// range.
	/// </summary>
	public override int getInt(int num,string typeName){
		string data = get(num,typeName);
		return int.Parse(data);
	}
	
	/// <summary>
	/// An unknown column comes back from get as "-1" and parses to -1f.
	/// </summary>
	public override float getFloat(int num,string typeName){
		string data = get(num,typeName);
		// float.Parse uses the invariant culture's number format, so "4.5" reads the same everywhere. A float
		// holds only about 7 significant digits, so long cmmIap codes come back rounded.
		return float.Parse(data, System.Globalization.CultureInfo.InvariantCulture);
	}
}
