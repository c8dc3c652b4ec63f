/*
 * Holds a fixed table of 13 columns, kept as strings, and serves it through one lazily built
 * shared instance. The private constructor splits the column-name string and each row on '|' into
 * _AllKey and _DataArray, and every reader works on those two arrays. get finds a column by name
 * through getTypeNum and indexes into a row. getInt and getFloat parse the string that get
 * returns, and getKeyFromData maps a cell value back to its column name. Rows keep their declared
 * order, which is not sorted by distance and repeats some distances, so a row number is only a
 * position.
 */
using System;

public class pathData74 : csvDataParent
{
	// 所有key
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	
	private string[] _AllKey;
	/// <summary>
	/// Row-major cells: _DataArray[r][c] is field c of row string r, e.g. _DataArray[1][9] is
	/// "1007".
	/// </summary>
	private string[][] _DataArray;

	// csv存放数据
	private string[] _csvDataArray = new string[]{
		"10|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"70|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", 
		"80|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"90|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"100|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
		"110|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"130|22|100|1|1|1013|100|1|1|-1|-1|-1|-1", 
		"140|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", 
		"150|102|100|1|1|-1|-1|-1|-1|1016|100|1|1", 
		"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"190|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"200|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", 
		"220|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1", 
		"230|-1|-1|-1|-1|33|100|1|1|1017|100|1|1", 
		"250|40|100|5|5|1016|100|1|1|-1|-1|-1|-1", 
		"255|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", 
		"270|1016|100|1|1|-1|-1|-1|-1|1010|100|1|1", 
		"290|25|100|1|1|40|100|5|5|-1|-1|-1|-1", 
		"310|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", 
		"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"335|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"350|32|100|1|1|-1|-1|-1|-1|40|100|5|5", 
		"370|-1|-1|-1|-1|1015|100|1|1|1016|100|1|1", 
		"390|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1", 
		"410|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1", 
		"415|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", 
		"430|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1", 
		"430|1016|100|1|1|-1|-1|-1|-1|1001|100|1|1", 
		"450|1000|100|1|1|33|100|1|1|-1|-1|-1|-1", 
		"460|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"500|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1", 
		"498|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
		"500|-1|-1|-1|-1|1015|100|2|2|-1|-1|-1|-1", 
		"519|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"520|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"530|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"560|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1", 
		"570|1000|100|1|1|-1|-1|-1|-1|30|100|1|1", 
		"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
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

   

	private pathData74()
	{
		// The split gives 13 names whose positions are the column indexes every lookup uses, e.g.
		// "distance" is 0.
		_AllKey = _csvAllKey.Split('|');

		int Length = _csvDataArray.Length;
		_DataArray = new string[Length][];
		
		for(int i=0; i<Length; i++){
			// Fields stay as text; nothing is parsed until getInt or getFloat runs.
			_DataArray[i] = _csvDataArray[i].Split('|');	
		}
	}
	
	
	
	private static volatile pathData74 _instance = null;
	private static readonly object lockHelper = new object();
	
	public static pathData74 Instance() 
	{ 
		if(_instance == null) 
		{ 
			lock (lockHelper) 
			{ 
				// Second check inside the lock: a thread that waited sees the instance built by
				// the first thread and does not build another.
				if(_instance ==null) 
					_instance = new pathData74(); 
			} 
		} 
		return _instance; 
	} 
	
	public override void print()
	{
		int num = _DataArray.Length;
		// Row 0's field count is used as the width of every row.
		int len = _DataArray[0].Length;
		for (int i=0; i<num; i++)
		{
			// Builds lines such as "0row: 10 -1 -1 ..." with a trailing space.
			string t = i+ "row: ";
			for (int j=0; j<len; j++)
			{
				t = t + _DataArray[i][j] + " ";
			}
			Debuger.Log(t);
		}
		
	}
	
	public override string[] getKeyArray()
	{
		// Returns the stored array itself, not a copy, so a caller writing into it changes what
		// every later lookup sees.
		return _AllKey;
	}
	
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
	
	// 根据key 获取数据
	private int getTypeNum(string typeName)
	{
		// Exact, case-sensitive match that returns the first matching index, e.g. "right_type"
		// gives 9.
		for (int i=0; i<keynum(); i++)
			if (_AllKey[i] == typeName)
				return i;
		return -1;
	}
	
	// data 转换为key
	public override string getKeyFromData(string _data)
	{
		int num = _DataArray.Length;
		int len = _DataArray[0].Length;
		// Scans row by row and left to right, so the first equal cell wins. For "40", rows 0 to 3
		// have none, and row 4 ("100|40|...") has it at column 1, giving "left_type".
		for (int i=0; i<num; i++)
		{
			for (int j=0; j<len; j++)
			{
				if (_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		// Reached when no cell equals _data, which includes a null argument.
		return string.Empty;
	}
	
	public override string get(int num, string typeName)
	{
		int typeNum = getTypeNum(typeName);
		// An unknown column is logged and answered with "-1", the same text as an empty slot.
		if (typeNum == -1){
			Debuger.Log( typeName + "   " + num + "  error");
			return "-1";
		}
		// The row index is not checked: outside 0..num()-1 this throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Example: getInt(1, "right_type") reads "70|...|1007|100|1|1" and returns 1007. A
		// misspelled column yields -1.
		return int.Parse(s);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		// float.Parse follows the current culture; the stored values are plain integers such as
		// "100".
		return float.Parse(s);
	}
	
	
	
}
