/*
 * Builds and shares a single table of path rows, with 13 '|'-separated columns per row, created
 * the first time Instance() is called. The constructor fills _AllKey with column names and
 * _DataArray with each row split into strings. Reading by name goes through getTypeNum to a column
 * index, then get, then optionally getInt or getFloat to parse. getKeyFromData searches every cell
 * for a value and names the column of the first hit. Row order is as declared: a later group
 * restarts at 150, and distances such as 175, 185 and 560 occur twice, so rows are addressed by
 * position.
 */
using System;

public class pathData77 : csvDataParent
{
	// 所有key
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	
	private string[] _AllKey;
	/// <summary>
	/// Cells by [row][column]. For example, _DataArray[1][9] is "40", from row "50|...|40|100|3|3".
	/// </summary>
	private string[][] _DataArray;

	// csv存放数据
	private string[] _csvDataArray = new string[]{
		//10 002关其他
		"10|26|100|1|1|26|100|1|1|26|100|1|1", 
		"50|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", 
		"70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"90|41|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", 
		"100|-1|-1|-1|-1|103|100|1|1|-1|-1|-1|-1", 
		"130|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", 
		"300|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1", 
		"330|41|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1", 
		"340|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"360|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1", 
		"380|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6", 
		"400|-1|-1|-1|-1|29|100|1|1|1007|100|1|1", 
		"420|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"450|-1|-1|-1|-1|41|100|6|6|-1|-1|-1|-1", 
		"460|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
		"480|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
		//重返
		"510|41|100|8|8|-1|-1|-1|-1|1017|100|1|1",
		"520|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"560|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"560|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		//底部
		"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"175|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1", 
		"175|-1|-1|-1|-1|32|100|1|1|1013|100|2|2", 
		"170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", 
		"182|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1", 
		"185|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"185|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", 
		"188|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"203|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"215|1013|100|1|1|1007|100|1|1|-1|-1|-1|-1", 
		"223|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"225|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2", 
		"228|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", 
		"243|-1|-1|-1|-1|-1|-1|-1|-1|1018|100|1|1",  
		"255|-1|-1|-1|-1|1007|100|1|1|1013|100|1|1", 
		"263|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1", 
		"265|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", 
		"268|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", 
		"280|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"290|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		
		//其他配置
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", 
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

   

	private pathData77()
	{
		// The split fixes column numbers: left_maxNum is 4, middle_maxNum 8 and right_maxNum 12.
		_AllKey = _csvAllKey.Split('|');

		int Length = _csvDataArray.Length;
		_DataArray = new string[Length][];
		
		for(int i=0; i<Length; i++){
			// Rows are kept as string arrays and parsed only on demand.
			_DataArray[i] = _csvDataArray[i].Split('|');	
		}
	}
	
	
	
	private static volatile pathData77 _instance = null;
	private static readonly object lockHelper = new object();
	
	public static pathData77 Instance() 
	{ 
		if(_instance == null) 
		{ 
			lock (lockHelper) 
			{ 
				// Checked again after taking the lock, so only the first thread to get there
				// constructs the table.
				if(_instance ==null) 
					_instance = new pathData77(); 
			} 
		} 
		return _instance; 
	} 
	
	public override void print()
	{
		int num = _DataArray.Length;
		// All rows are printed using the column count of row 0.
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
		// The internal array is returned by reference; callers that change it change the shared
		// table.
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
		// Returns the position of the first name equal to typeName by exact comparison, or -1;
		// e.g. "left_minNum" gives 3.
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
		// The earliest row and then the leftmost column win. For "40", row 0 has none and row 1
		// ("50|...|40|...") has it at column 9, so the result is "right_type".
		for (int i=0; i<num; i++)
		{
			for (int j=0; j<len; j++)
			{
				if (_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		// Returned when the value is not in any cell.
		return string.Empty;
	}
	
	public override string get(int num, string typeName)
	{
		int typeNum = getTypeNum(typeName);
		// A bad column name is logged and returns "-1", the same string that fills unused slots.
		if (typeNum == -1){
			Debuger.Log( typeName + "   " + num + "  error");
			return "-1";
		}
		// num is not range-checked, so a row past the end throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Example: getInt(3, "left_maxNum") reads "90|41|100|3|3|..." at column 4 and returns 3.
		return int.Parse(s);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		// float.Parse uses the current culture; here all values are integer text such as "3".
		return float.Parse(s);
	}
	
	
	
}
