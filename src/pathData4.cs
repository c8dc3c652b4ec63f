/*
 * Keeps an embedded table of settings keyed by distance, with left, middle and right column
 * groups, and exposes it through the csvDataParent overrides. The first call to Instance builds
 * the only instance, which splits the header into 13 column names and every row string into 13
 * fields. get turns a column name into an index with a linear search, then reads the cell at that
 * index in the row chosen by its list position. getInt and getFloat parse the returned string, and
 * "-1" marks the cells of column groups that are not used in a row.
 */
using UnityEngine;

public class pathData4 : csvDataParent {

	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	/// <summary>
	/// One string array per row, in the same order as _csvDataArray. That order is not sorted by
	/// distance, and a distance may repeat: 330 twice and 420 three times here.
	/// </summary>
	private string[][] _DataArray;

	/// <summary>
	/// Assigned by a field initializer, which runs before the constructor body that splits it.
	/// Every row needs 13 fields so its positions match the names in _AllKey.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"40|-1|-1|-1|-1|-1|-1|-1|-1|1015|100|1|1",
		"50|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"70|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"100|-1|-1|-1|-1|-1|-1|-1|-1|41|100|3|3",
		"125|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1",
		"160|41|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|1010|100|1|1|1001|100|1|1",
		"200|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8",
		"210|-1|-1|-1|-1|1017|100|1|1|-1|-1|-1|-1",
		"230|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6",
		"250|1016|100|1|1|-1|-1|-1|-1|1007|100|1|1",
		"270|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"280|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
		"290|1007|100|1|1|1001|100|1|1|1007|100|1|1",
		"320|41|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
		"330|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"330|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"333|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"340|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3",
		"344|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"365|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
		"410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"439|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"445|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"445|1014|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"465|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"493|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"507|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"519|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
		"531|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
		"543|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"555|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
		"567|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
		"510|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
		"510|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		"503|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"525|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
		"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
		"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	};
	/// <summary>
	/// Private, so the single shared instance can only come from Instance.
	/// </summary>
	private pathData4(){
		_AllKey = _csvAllKey.Split ('|');
		int linesNum = _csvDataArray.Length;
		_DataArray = new string[linesNum][];
		for(int i=0;i<linesNum;i++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	//double check SingleLton 双重检测锁定单例模式
	private static volatile pathData4 _instance = null;
	/// <summary>
	/// Guards only the creation step; reads after creation never take it.
	/// </summary>
	private static readonly object lockHelper = new object();	
	public static pathData4 Instance ()  
	{
		// Double-checked locking: the first test avoids the lock on every later call, and the
		// second, taken under the lock, prevents a thread that was waiting from creating a second
		// instance. The volatile field makes the fully built object visible to other threads.
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null){
					_instance = new pathData4 ();
				}
			}		
		}
		return _instance;
	}


	public override void print ()
	{
		int allLinesNum = _DataArray.Length;
		// The column count comes from row 0 alone, so any row shorter than the first would throw,
		// and an empty table would throw here.
		int linesKeyNum = _DataArray[0].Length;
		//print
		for (int i = 0; i < allLinesNum; i++) {
			string str = i + "row: ";
			for (int j = 0; j < linesKeyNum; j++) {
				str = str + _DataArray [i] [j] + " ";
			}
			Debuger.Log (str);
		}
	}

	/// <summary>
	/// Hands out the internal array itself, so changes made by a caller are shared by every user of
	/// the instance.
	/// </summary>
	public override string[] getKeyArray(){
		return _AllKey;
	}

	public override string[][] getDataArray () {
		return _DataArray;
	}
	public override int num () {
		return _DataArray.Length;
	}
	public override int keynum () {
		return _AllKey.Length;
	}


	/// <summary>
	/// Returns the first index whose name equals typeName exactly, or -1 when none does.
	/// </summary>
	private int getTypeNum (string typeName) {
		for(int i=0;i<keynum ();i++) {
			if(_AllKey[i]==typeName) {
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Walks every cell, row by row, column 0 included, and returns the header name of the first
	/// cell equal to _data. Example: "26" first occurs in row 0 at index 1, giving "left_type". If
	/// nothing matches, string.Empty is returned.
	/// </summary>
	public override string getKeyFromData (string _data) {
		//搜索所有数据(除了key)
		int allLinesNum = _DataArray.Length;
		int linesKeyNum = _DataArray[0].Length;
		for (int i = 0; i < allLinesNum; i++) {
			for (int j = 0; j < linesKeyNum; j++) {
				if ( _DataArray[i][j].Equals(_data) ) {
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}



	/// get data by num(line_num in csv file) and type_name
	public override string get (int num, string typeName) {
		int typenum = getTypeNum (typeName);
		if (typenum == -1) {
			Debuger.Log (typeName + "   " + num + "  error");
			// A bad column name is logged and answered with "-1", which getInt turns into -1, the
			// same value an unused cell gives.
			return "-1";
		}
		// Indexes by row position, so num must lie in 0..num()-1 or this throws. Example: get(2,
		// "right_type") reads row "40|...|1015|100|1|1" at index 9 and returns "1015".
		return _DataArray[num][typenum];
	}

	public override int getInt (int num, string typeName) {
		string str = get(num, typeName);
		// int.Parse throws when the cell text is not a whole number.
		return int.Parse(str);
	}
	public override float getFloat (int num, string typeName) {
		string str = get(num, typeName);
		return float.Parse(str);
	}
	
}
