/// <summary>
/// Holds a 36-row table in the distance, left, middle and right column layout, split once by the
/// private constructor and shared through Instance(). Reads go through get, getInt and getFloat,
/// which find the column by name and index the row by position.
/// </summary>
public class pathData14: csvDataParent {
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Distance 130 appears twice, first with every slot -1 and then with entries, so rows 5 and 6
	/// can only be told apart by index.
	/// </summary>
	private string[] _csvDataArray = new[]
	{
		"50|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
		"80|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"90|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|1016|100|1|1|-1|-1|-1|-1|1009|100|1|1",
		"145|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"170|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"185|-1|-1|-1|-1|1009|100|1|1|1009|100|1|1",
		"200|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"215|-1|-1|-1|-1|1002|100|1|1|1010|100|1|1",
		"230|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
		"245|-1|-1|-1|-1|1009|100|1|1|1009|100|1|1",
		"265|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"270|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"300|40|100|5|5|1009|100|1|1|1010|100|1|1",
		"330|21|100|1|1|-1|-1|-1|-1|40|100|8|8",
		"335|40|100|9|9|40|100|9|9|-1|-1|-1|-1",
		"350|1009|100|1|1|1009|100|1|1|1009|100|1|1",
		"380|-1|-1|-1|-1|1010|100|1|1|1002|100|1|1",
		"390|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"400|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"410|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
		"440|40|100|3|3|1009|100|1|1|-1|-1|-1|-1",
		"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"490|1009|100|1|1|-1|-1|-1|-1|1002|100|1|1",
		"500|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"510|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"550|1016|100|1|1|1016|100|1|1|-1|-1|-1|-1",
		"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"580|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
		"590|-1|-1|-1|-1|1002|100|1|1|1016|100|1|1",
		"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"630|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	};

	private pathData14() {
		_AllKey = _csvAllKey.Split('|');
		var len = _csvDataArray.Length;
		_DataArray = new string[len][];
		for (var i = 0; i < len; i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	private static volatile pathData14 _instance = null;

	private static readonly object lockHelper = new object();

	/// <summary>
	/// Returns the same object on every call; the lock is taken only while _instance is still null,
	/// and the second test inside it prevents a second construction.
	/// </summary>
	public static pathData14 Instance() {
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) _instance = new pathData14();
			}
		}

		return _instance;
	}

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
	/// Returns the header name of the first cell, in row-major order, equal to _data: "40" first
	/// shows up in row 0 at index 5, so the answer is "middle_type", and "-1" gives "left_type".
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
	/// Unknown names log and return "-1"; valid names with num at or past num() throw from the
	/// array index.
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
	/// Example: getInt(3, "left_type") reads row 3, "90|29|...", and returns 29.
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
