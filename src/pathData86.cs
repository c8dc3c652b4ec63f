/*
 * Holds one fixed table of 13-column rows, written into the class as pipe-separated strings, and
 * serves it through the csvDataParent accessors. Instance() builds the single object on first use.
 * Its constructor splits the key line and each row string once, and every later read uses those
 * split arrays. get() turns a column name into an index with getTypeNum and then reads the chosen
 * row; getInt and getFloat parse what get returns. Rows are reached only by position, so the
 * distance column is never used to sort or search them.
 */
using UnityEngine;
using System;

public class pathData86 : csvDataParent {
	//关键名 代表着什么数据 这里需要和表格一直 是升序排列
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	//一堆数据泛型 用来处理 _csvAllKey
	private string[] _AllKey;
	/// <summary>
	/// Filled by the constructor with one string[] per entry of _csvDataArray, in the same order.
	/// Each row uses the same column positions as _AllKey.
	/// </summary>
	private string[][] _DataArray;
	//一堆数据 包含上面的key
	private string[] _csvDataArray = new string[]{
	"10|26|100|1|1|26|100|1|1|26|100|1|1",
	"30|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"45|25|100|1|1|-1|-1|-1|-1|1010|100|1|1",
	"60|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"75|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
	"90|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
	"95|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"105|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"150|1016|100|1|1|40|100|7|7|-1|-1|-1|-1",
	"165|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
	"180|-1|-1|-1|-1|1016|100|1|1|1007|100|1|1",
	"195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"210|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"225|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1",
	"240|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
	"251|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"264|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"277|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"270|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
	"285|32|100|1|1|-1|-1|-1|-1|1013|100|2|2",
	"292|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1",
	"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"313|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"323|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"336|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
	"349|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
	"362|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
	"375|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"388|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"305|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
	"315|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
	"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"345|33|100|1|1|-1|-1|-1|-1|1000|100|1|1",
	"360|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
	"375|25|100|1|1|-1|-1|-1|-1|1007|100|1|1",
	"390|1010|100|1|1|1001|100|1|1|-1|-1|-1|-1",
	"401|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"414|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"410|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
	"420|1014|100|2|2|1001|100|1|1|-1|-1|-1|-1",
	"437|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"480|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"495|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
	"510|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
	"525|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"545|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
	"555|-1|-1|-1|-1|1001|100|1|1|30|100|1|1",
	"570|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
	"585|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
	"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
	"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
	"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"559|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
	"130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
	"200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
	"230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
	"250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
	"290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
	"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
	"350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
	"400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
	"430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
	"470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
	"500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
	"540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
	"590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
	"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	//单件
	pathData86() {
		// Every row string must split into as many cells as there are keys (13 here). If a row
		// were shorter, get() would throw for its missing columns.
		_AllKey = _csvAllKey.Split('|');
		int size = _csvDataArray.Length;
		_DataArray = new string[size][];
		for(int i=0;i<size;i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	//线程锁
	private static volatile pathData86 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData86 Instance() {
		if (_instance == null) {
			// The outer null check skips the lock once the object exists. The inner check stops
			// two threads that both saw null from each building an object. volatile makes the
			// finished object visible to other threads.
			lock (lockHelper) {
				if(_instance == null) {
					_instance = new pathData86();
				}
			}
		}
		return _instance;
	}

	//打印数组里所以的数据
	public override void print() {
		int num = _DataArray.Length;
		// Row 0's width is used for every row, which holds because all 76 rows have 13 cells.
		int key = _DataArray[0].Length;
		for(int i=0;i<num;i++) {
			string data = i + "row: ";
			for(int j=0;j<key;j++) {
				data = data + _DataArray[i][j] + " ";
			}
			Debuger.Log(data);
		}
	}

	//获得泛型的字段 就是用在csv表格 第一行的 那些标题 升序排列的 以|分隔的 和这个类第11行的处理有关
	public override string[] getKeyArray() {
		// Returns the field itself rather than a copy, so a caller that writes into it changes the
		// names that getTypeNum matches.
		return _AllKey;
	}
	//获得数据字段 就是csv表中的数据 依靠getKeyArray 还是一个[]表中的标题是第一个 里面再放数据[]
	public override string[][] getDataArray() {
		// Also the live array: edits made by callers show up in every later get on the shared
		// instance.
		return _DataArray;
	}

	//获得表长
	public override int num() {
		return _DataArray.Length;
	}

	//获得标题长 已封装 判断类型数量
	public override int keynum() {
		return _AllKey.Length;
	}

	//expand
	private int getTypeNum(string typeName) {
		//这是会出现性能悲剧的 我表都十几万行 泛型十几个 搜索速度就慢点 实属正常
		for(int j = 0; j < keynum(); j++) {
			// The match is exact and case-sensitive. For example, "left_type" gives 1 and
			// "Left_type" gives -1.
			if(_AllKey[j] == typeName) {
				return j;
			}
		}
		return -1;
	}

	//载入_data返回该data1所在标题
	public override string getKeyFromData(string _data) {
		int num = _DataArray.Length;
		int key = _DataArray[0].Length;
		// Scans row by row, then left to right, and reports the column of the first equal cell.
		// For example, "100" first appears in row 0 at column 2, so it gives "left_frequency", and
		// "10" gives "distance".
		for (int j = 0; j < num; j++)
		{
			for (int i = 0; i < key; i++)
			{
				if (_DataArray[j][i].Equals(_data))
				{
					return _AllKey[i];
				}
			}
		}
		return String.Empty;

	}

	//碰到字符串类型 用get得到数据
	//num      第几行
	//typeNmae 第几个字段列名
	public override string get(int num , string typeName) {
		int row = getTypeNum(typeName);
		if (row == -1)
		{
			// An unknown name is logged and answered with the string "-1". Callers cannot tell
			// this apart from a cell that holds "-1", and getInt turns it into -1.
			Debuger.Log(typeName+"   "+num+ "  error");
			return "-1";
		}
		// num is an array position, not a distance, and is not range-checked, so an index outside
		// 0 to num()-1 throws. For example, get(1, "left_type") returns "1000".
		return _DataArray[num][row];
	}

	//碰到int类型 用getInt得到数据
	//num      第几行
	//typeNmae 第几个字段列名
	public override int getInt(int num , string typeName) {
		string data = get(num , typeName);
		// int.Parse throws FormatException on a non-integer cell; every cell in this table is an
		// integer.
		return int.Parse(data);
	}

	//碰到float型数据 用getFloat得到数据
	//num      第几行
	//typeNmae 第几个字段列名
	public override float getFloat(int num, string typeName) {
		string data = get(num , typeName);
		// float.Parse reads the cell using the current culture's number format.
		return float.Parse(data);
	}
}
