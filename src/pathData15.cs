/// <summary>
/// Provides a fixed path table, one row per distance entry with type, frequency, minNum and maxNum
/// for left, middle and right, through the csvDataParent interface. Construction splits the header
/// and every row string into arrays once, and Instance() hands out that single object. Lookups turn
/// a column name into an index with getTypeNum and read _DataArray at a given row position, then
/// getInt and getFloat parse the text. Row order is kept as written, with distances out of order
/// and repeated, so callers address rows by position.
/// </summary>
public class pathData15: csvDataParent {
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Several distances repeat with different contents, such as 120 at rows 9 and 10 and 235 at
	/// rows 30 to 32, so distance does not identify a row and get takes a row index instead.
	/// </summary>
	private string[] _csvDataArray = new[]
	{
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"30|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"60|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"85|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"90|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
		"95|40|100|3|3|-1|-1|-1|-1|1001|100|1|1",
		"105|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"115|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6",
		"120|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
		"120|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
		"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|2|2",
		"140|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"140|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"145|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"160|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"175|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"180|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"195|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"213|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"215|1013|100|3|3|33|100|1|1|-1|-1|-1|-1",
		"218|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"220|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"220|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6",
		"225|-1|-1|-1|-1|30|100|3|3|1012|100|1|1",
		"225|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		"235|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"235|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"235|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
		"240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"245|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1",
		"255|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		"276|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1",
		"260|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"286|40|100|3|3|-1|-1|-1|-1|1013|100|1|1",
		"288|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"290|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"290|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"292|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"294|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
		"300|-1|-1|-1|-1|30|100|1|1|1001|100|1|1",
		"305|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"320|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"325|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"330|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3",
		"340|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"345|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
		"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"375|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"380|33|100|1|1|33|100|1|1|-1|-1|-1|-1",
		"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"375|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"390|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
		"420|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"440|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"462|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"460|-1|-1|-1|-1|32|100|1|1|33|100|1|1",
		"470|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"478|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"505|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"495|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
		"510|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
		"550|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		"553|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
		"575|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"580|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"600|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"602|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
		"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	};

	/// <summary>
	/// Runs once, from Instance; _AllKey gets the 13 header names and each _DataArray row gets the
	/// fields Split finds in its string.
	/// </summary>
	private pathData15() {
		_AllKey = _csvAllKey.Split('|');
		var len = _csvDataArray.Length;
		_DataArray = new string[len][];
		for (var i = 0; i < len; i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	private static volatile pathData15 _instance = null;

	private static readonly object lockHelper = new object();

	/// <summary>
	/// The unlocked null test lets later calls return without locking, the locked re-test ensures
	/// only one thread constructs, and volatile makes the finished object visible to the unlocked
	/// test.
	/// </summary>
	public static pathData15 Instance() {
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) _instance = new pathData15();
			}
		}

		return _instance;
	}

	/// <summary>
	/// Logs rows one per line, prefixed with the index and "row: ", using row 0's field count as
	/// the width for all rows.
	/// </summary>
	public override void print() {
		var num = _DataArray.Length;
		var keyNum = _DataArray[0].Length;
		for (var i = 0; i < num; i++) {
			var res = i + "row: ";
			for (var j = 0; j < keyNum; j++) {
				res += (_DataArray[i][j] + " ");
			}

			Debuger.Log(res);
		}
	}

	public override string[] getKeyArray() {
		return _AllKey;
	}

	public override string[][] getDataArray() {
		return _DataArray;
	}

	public override int num() {
		return _DataArray.Length;
	}

	public override int keynum() {
		return _AllKey.Length;
	}


	/// <summary>
	/// Exact, case-sensitive match over _AllKey in order; -1 means the name is not a column.
	/// </summary>
	private int getTypeNum(string typeName) {
		for (var i = 0; i < keynum(); i++) {
			if (_AllKey[i] == typeName) {
				return i;
			}
		}

		return -1;
	}

	/// <summary>
	/// Row-major scan that returns the header of the first equal cell: "1030" first sits in row 1
	/// at index 1, so it yields "left_type". A value found in several columns reports only the
	/// first, and no match returns an empty string.
	/// </summary>
	public override string getKeyFromData(string _data) {
		var num = _DataArray.Length;
		var keyNum = _DataArray[0].Length;
		for (var i = 0; i < num; i++) {
			for (var j = 0; j < keyNum; j++) {
				if (_DataArray[i][j].Equals(_data)) {
					return _AllKey[j];
				}
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// num is a position in the declared order; for example row 37 is the distance-260 row even
	/// though row 36 holds 276. Unknown columns log the name and num and return "-1".
	/// </summary>
	public override string get(int num, string typeName) {
		var tnum = getTypeNum(typeName);
		if (tnum == -1) {
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		else {
			return _DataArray[num][tnum];
		}
	}

	/// <summary>
	/// Example: getInt(8, "right_minNum") reads row 8, "115|...|40|100|6|6", at index 11 and
	/// returns 6; an unknown column name gives -1 rather than an exception.
	/// </summary>
	public override int getInt(int num, string typeName) {
		var res = get(num, typeName);
		int ires = int.Parse(res);
		return ires;
	}

	/// <summary>
	/// Same lookup parsed with float.Parse under the current culture; the whole-number text here
	/// parses as, for example, 100f.
	/// </summary>
	public override float getFloat(int num, string typeName) {
		var res = get(num, typeName);
		float fres = float.Parse(res);
		return fres;
	}
}
