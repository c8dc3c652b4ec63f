/// <summary>
/// Serves a fixed table of pipe-delimited rows through the csvDataParent accessors; each row holds
/// a distance and then type, frequency, minNum and maxNum for left, middle and right. The private
/// constructor splits the header and every row once, so later reads only index arrays. Callers get
/// the single object from Instance() and read cells by row position and column name, which
/// getTypeNum maps to a column index. Rows stay in declared order, unsorted and with repeated
/// distances, so a row number is a position, not a distance.
/// </summary>
public class pathData13: csvDataParent {
	/// <summary>
	/// The split order fixes each column's index, from distance at 0 to right_maxNum at 12, and the
	/// data rows must list their fields in this same order.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	private string[] _csvDataArray = new[]
	{
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"50|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
		"70|40|100|3|3|1013|100|3|3|-1|-1|-1|-1",
		"80|1016|100|1|1|-1|-1|-1|-1|41|100|1|1",
		"90|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		"110|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		"120|1013|100|1|1|40|100|3|3|-1|-1|-1|-1",
		"125|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
		"145|-1|-1|-1|-1|1015|100|2|2|-1|-1|-1|-1",
		"150|40|100|5|5|-1|-1|-1|-1|1013|100|2|2",
		"170|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"170|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"230|-1|-1|-1|-1|30|100|1|1|1013|100|3|3",
		"235|-1|-1|-1|-1|30|100|1|1|40|100|4|4",
		"240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"250|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"255|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"270|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"275|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"280|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"300|1015|100|3|3|30|100|1|1|-1|-1|-1|-1",
		"305|40|100|4|4|30|100|1|1|-1|-1|-1|-1",
		"310|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"325|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"332|1014|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"340|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"345|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"350|-1|-1|-1|-1|30|100|1|1|1001|100|1|1",
		"348|-1|-1|-1|-1|1014|100|2|2|-1|-1|-1|-1",
		"360|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
		"360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"370|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
		"375|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1",
		"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"410|-1|-1|-1|-1|1013|100|3|3|25|100|1|1",
		"415|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"435|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"440|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"455|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"460|30|100|1|1|1013|100|3|3|-1|-1|-1|-1",
		"465|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"485|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1",
		"490|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1",
		"505|1015|100|1|1|-1|-1|-1|-1|30|100|1|1",
		"510|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1",
		"520|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
		"538|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"575|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"580|40|100|5|5|33|100|1|1|1015|100|1|1",
		"590|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"590|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"598|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"610|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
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
		"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	};

	/// <summary>
	/// Called only from Instance; each row becomes its own string array with as many fields as
	/// Split finds in that row's string.
	/// </summary>
	private pathData13() {
		_AllKey = _csvAllKey.Split('|');
		var len = _csvDataArray.Length;
		_DataArray = new string[len][];
		for (var i = 0; i < len; i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	private static volatile pathData13 _instance = null;

	private static readonly object lockHelper = new object();

	/// <summary>
	/// Double-checked locking: the outer null test skips the lock once the table exists, the inner
	/// test keeps two threads that both saw null from building two tables, and volatile keeps the
	/// unlocked read from seeing a half-built object.
	/// </summary>
	public static pathData13 Instance() {
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) _instance = new pathData13();
			}
		}

		return _instance;
	}

	/// <summary>
	/// Each logged line starts with the row index, as in "0row: 10 26 100 ...", and uses row 0's
	/// field count as the width for every row.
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


	private int getTypeNum(string typeName) {
		for (var i = 0; i < keynum(); i++) {
			if (_AllKey[i] == typeName) {
				return i;
			}
		}

		return -1;
	}

	/// <summary>
	/// Searches rows top to bottom and columns left to right, and names the column of the first
	/// exact match: "100" first appears in row 0 at index 2, giving "left_frequency", while "10"
	/// gives "distance". No match gives an empty string.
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
	/// An unknown column is logged and yields "-1", the same text many cells hold, so the result
	/// alone does not show which case happened; a num outside the rows throws from the array index.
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
	/// Example: getInt(1, "middle_type") reads row 1, "50|-1|-1|-1|-1|1000|...", at index 5 and
	/// returns 1000; text that is not an integer makes int.Parse throw.
	/// </summary>
	public override int getInt(int num, string typeName) {
		var res = get(num, typeName);
		int ires = int.Parse(res);
		return ires;
	}

	public override float getFloat(int num, string typeName) {
		var res = get(num, typeName);
		float fres = float.Parse(res);
		return fres;
	}
}
