/*
 * Keeps a fixed path table of 13 string columns and hands it out through a single shared instance
 * that is created on first request. Construction splits the column-name string and every row on
 * '|', filling _AllKey and _DataArray, and all reads go through those arrays. Lookups by name
 * resolve the column with getTypeNum, then index the requested row; getInt and getFloat only parse
 * that result. getKeyFromData searches the cells for a value and reports the column where it first
 * appears. Row order is the declared order, with duplicate distances such as 310 and a second
 * block restarting at 134.
 */
using System;

public class pathData75 : csvDataParent
{
	// 所有key
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	
	private string[] _AllKey;
	/// <summary>
	/// Indexed [row][column]. For example, _DataArray[2][5] is "40", taken from row
	/// "30|-1|-1|-1|-1|40|100|3|3|...".
	/// </summary>
	private string[][] _DataArray;

	// csv存放数据
	private string[] _csvDataArray = new string[]{
		"10|26|100|1|1|26|100|1|1|26|100|1|1", 
		"20|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"30|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", 
		"40|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"50|40|100|5|5|-1|-1|-1|-1|1001|100|1|1", 
		"60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"80|1001|100|1|1|41|100|1|1|-1|-1|-1|-1", 
		"90|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", 
		"110|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
		"130|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"150|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", 
		"170|-1|-1|-1|-1|1001|100|1|1|103|100|1|1", 
		"190|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", 
		"210|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1", 
		"240|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", 
		"250|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"270|21|100|1|1|1001|100|1|1|40|100|6|6", 
		"275|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1", 
		"300|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"310|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"310|1013|100|4|4|1014|100|3|3|40|100|10|10", 
		"313|40|100|4|4|40|100|10|10|1014|100|3|3", 
		"320|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"333|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
		"350|40|100|6|6|-1|-1|-1|-1|40|100|10|10", 
		"370|-1|-1|-1|-1|40|100|7|7|-1|-1|-1|-1", 
		"386|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
		"410|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"450|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"470|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1", 
		"490|1007|100|1|1|1001|100|1|1|-1|-1|-1|-1", 
		"500|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", 
		"510|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", 
		"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"550|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"570|-1|-1|-1|-1|32|100|1|1|40|100|6|6", 
		"590|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"600|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",  
		
		"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", 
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
		"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

   

	private pathData75()
	{
		// Column positions come from this split order: left_type is 1, middle_type 5 and
		// right_type 9.
		_AllKey = _csvAllKey.Split('|');

		int Length = _csvDataArray.Length;
		_DataArray = new string[Length][];
		
		for(int i=0; i<Length; i++){
			// Each row is kept as raw strings; parsing is left to getInt and getFloat.
			_DataArray[i] = _csvDataArray[i].Split('|');	
		}
	}
	
	
	
	private static volatile pathData75 _instance = null;
	private static readonly object lockHelper = new object();
	
	public static pathData75 Instance() 
	{ 
		if(_instance == null) 
		{ 
			lock (lockHelper) 
			{ 
				// Re-checked under the lock so that two threads racing past the first check still
				// create only one table.
				if(_instance ==null) 
					_instance = new pathData75(); 
			} 
		} 
		return _instance; 
	} 
	
	public override void print()
	{
		int num = _DataArray.Length;
		// Every row is printed with row 0's width.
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
		// The caller receives the live array, so any change it makes is shared by all users of the
		// instance.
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
		// Walks the names in order with ordinal string equality. It returns -1 when nothing
		// matches, e.g. for "Left_type".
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
		// The first match in row-major order decides. For "40", row 2 ("30|...|40|...") holds it
		// at column 5, so the answer is "middle_type", although "40" also appears under other
		// columns later.
		for (int i=0; i<num; i++)
		{
			for (int j=0; j<len; j++)
			{
				if (_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		// Returned when the value occurs in no cell.
		return string.Empty;
	}
	
	public override string get(int num, string typeName)
	{
		int typeNum = getTypeNum(typeName);
		// A missing column is logged with its row and yields "-1", which looks exactly like an
		// unset slot.
		if (typeNum == -1){
			Debuger.Log( typeName + "   " + num + "  error");
			return "-1";
		}
		// num is used directly as an array index, so an out-of-range row throws.
		return _DataArray[num][typeNum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Example: getInt(2, "middle_minNum") reads column 7 of row "30|...|40|100|3|3|..." and
		// returns 3.
		return int.Parse(s);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		// Parsing follows the current culture; every value here is an integer string.
		return float.Parse(s);
	}
	
	
	
}
