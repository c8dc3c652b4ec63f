/*
 * Provides one shared, lazily created table of path rows with 13 named columns, all stored as
 * strings. The private constructor turns the '|'-separated column names into _AllKey and each row
 * into a string array in _DataArray. Named reads go from getTypeNum (name to index) to get (index
 * into a row) to getInt or getFloat (parse). getKeyFromData does the reverse search from a value
 * to its column. The rows are neither sorted nor unique by distance: 430 appears twice, 217
 * follows 220, and a later block starts again at 134.
 */
using System;

public class pathData76 : csvDataParent
{
	// 所有key
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	
	private string[] _AllKey;
	/// <summary>
	/// _DataArray[r][c] is column c of declared row r. For example, row 8
	/// "150|...|1001|100|1|1|40|100|3|3" gives _DataArray[8][9] == "40".
	/// </summary>
	private string[][] _DataArray;

	// csv存放数据
	private string[] _csvDataArray = new string[]{
		"10|26|100|1|1|26|100|1|1|26|100|1|1", 
		"50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"65|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1", 
		"70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"80|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1", 
		"90|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"130|102|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"150|-1|-1|-1|-1|1001|100|1|1|40|100|3|3", 
		"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"180|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"190|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"220|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
		"217|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1", 
		"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"240|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"280|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
		"290|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1", 
		"330|41|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
		"350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"375|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"430|1012|100|1|1|40|100|4|4|-1|-1|-1|-1", 
		"430|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", 
		"440|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"435|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"445|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"457|-1|-1|-1|-1|1007|100|1|1|1020|100|1|1", 
		"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		//重返
		"483|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"496|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"509|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"515|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|2|2", 
		"520|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1", 
		"530|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", 
		"538|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"551|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"560|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"580|-1|-1|-1|-1|1001|100|1|1|40|100|4|4", 
		"590|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", 
		"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",  
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"342|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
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

   

	private pathData76()
	{
		// The index of each name here becomes its column number in every row.
		_AllKey = _csvAllKey.Split('|');

		int Length = _csvDataArray.Length;
		_DataArray = new string[Length][];
		
		for(int i=0; i<Length; i++){
			// Values stay unparsed strings, e.g. "-1" and "100".
			_DataArray[i] = _csvDataArray[i].Split('|');	
		}
	}
	
	
	
	private static volatile pathData76 _instance = null;
	private static readonly object lockHelper = new object();
	
	public static pathData76 Instance() 
	{ 
		if(_instance == null) 
		{ 
			lock (lockHelper) 
			{ 
				// The inner null check makes threads that queued on lockHelper reuse the instance
				// created by the first thread instead of building a new one.
				if(_instance ==null) 
					_instance = new pathData76(); 
			} 
		} 
		return _instance; 
	} 
	
	public override void print()
	{
		int num = _DataArray.Length;
		// The width of row 0 is applied to all rows.
		int len = _DataArray[0].Length;
		for (int i=0; i<num; i++)
		{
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
		// This hands out the same array object the class uses, so edits by a caller are visible to
		// every later get.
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
		// Compares with == on strings, which is exact and case-sensitive; the first hit's index is
		// returned, e.g. "middle_frequency" gives 6.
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
		// Row-major search with first hit winning. For "100", row 0 "10|26|100|..." has it at
		// column 2, giving "left_frequency" even though 100 looks like a distance. For "40", row 8
		// gives "right_type".
		for (int i=0; i<num; i++)
		{
			for (int j=0; j<len; j++)
			{
				if (_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		// No cell matched the value.
		return string.Empty;
	}
	
	public override string get(int num, string typeName)
	{
		int typeNum = getTypeNum(typeName);
		// Unknown names are logged and return "-1", so an empty slot and a bad name read the same.
		if (typeNum == -1){
			Debuger.Log( typeName + "   " + num + "  error");
			return "-1";
		}
		// No bounds check on num; an out-of-range row throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Example: getInt(2, "right_type") reads "65|...|1010|100|1|1" and returns 1010. A bad
		// column name returns -1.
		return int.Parse(s);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		// Uses current-culture parsing; the stored strings are whole numbers.
		return float.Parse(s);
	}
	
	
	
}
