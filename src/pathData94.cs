/*
 * Holds a fixed table of path rows, each with a distance and a type, frequency and min/max count
 * for the left, middle and right columns, and serves it through the csvDataParent accessors. The
 * private constructor splits the key string and every row string on '|' once, on the first call to
 * Instance(), and all later reads go to the resulting jagged array. Callers address a cell by row
 * index and column name: get() maps the name to a position with getTypeNum, and getInt and
 * getFloat parse the string that get() returns.
 */
using UnityEngine;

public class pathData94 : csvDataParent
{
	private  const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	/// <summary>
	/// Column names in key-string order; name i labels field i of every row.
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// Parsed rows in source-list order. Distances are not ascending (547 is followed by 465) and
	/// can repeat (225 appears twice), so reads go by row index, not by distance.
	/// </summary>
	private  string[][] _DataArray;
	/// <summary>
	/// One string per row, with '|'-separated fields in the same order as the keys.
	/// </summary>
	private string[] _csvDataArray = {
"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"45|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"60|-1|-1|-1|-1|1001|100|1|1|1001|100|1|1",
"75|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"95|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"105|1007|100|1|1|-1|-1|-1|-1|1001|100|1|1",
"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"135|-1|-1|-1|-1|1010|100|1|1|1001|100|1|1",
"150|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"165|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"180|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"195|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"210|40|100|6|6|40|100|6|6|40|100|6|6",
"225|-1|-1|-1|-1|1012|100|1|1|1016|100|1|1",
"225|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
"240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"255|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"270|32|100|1|1|-1|-1|-1|-1|35|100|1|1",
"285|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"315|1030|100|1|1|-1|-1|-1|-1|1001|100|1|1",
"330|1001|100|1|1|28|100|1|1|-1|-1|-1|-1",
"345|-1|-1|-1|-1|1001|100|1|1|1010|100|1|1",
"360|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"375|-1|-1|-1|-1|27|100|1|1|-1|-1|-1|-1",
"395|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"405|1013|100|2|3|-1|-1|-1|-1|1007|100|1|1",
"415|22|100|1|1|-1|-1|-1|-1|40|100|5|5",
"420|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"423|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"442|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"455|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"468|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"508|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
"521|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"534|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"547|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"480|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
"487|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"525|33|100|1|1|32|100|1|1|40|100|5|5",
"540|-1|-1|-1|-1|1014|100|2|2|1016|100|1|1",
"555|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
"555|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"585|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
"600|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
    };
	
	private pathData94()
	{
		// Splitting on '|' gives 13 column names, from "distance" to "right_maxNum".
		_AllKey = _csvAllKey.Split('|');

		int _rowNum = _csvDataArray.Length;
		_DataArray = new string[_rowNum][];
		
		// Each row is split on its own. A row with fewer fields than keys would make get() throw
		// for the missing columns.
		for( int _rowIndex = 0; _rowIndex < _rowNum; _rowIndex++ ){
			_DataArray[_rowIndex] = _csvDataArray[_rowIndex].Split('|');
		}	
		
	}
	
	/// <summary>
	/// volatile lets a thread that sees a non-null value on the unlocked check also see the fully
	/// built arrays.
	/// </summary>
	private static volatile pathData94   instance = null;
	private static readonly object lockHelper = new object();
	public static pathData94  Instance()
	{
		// The outer test skips the lock once the table exists. The inner test stops two threads
		// that both saw null from each building a copy.
		if(instance == null)
		{
			lock(lockHelper)
			{
				if(instance == null)
					instance = new pathData94();
			}
		}
		return instance;
	}	
	
	public override void print()
	{
		int _rowNum = _DataArray.Length;
		// The width comes from row 0 and is used for every row.
		int _colNum = _DataArray[0].Length;
		
		for( int _rowIndex = 0; _rowIndex < _rowNum; _rowIndex++ ){
			// The row label counts from 0, the same index that get() expects.
			string _printStr = _rowIndex+"row: ";
			for( int _colIndex = 0; _colIndex < _colNum; _colIndex++ ){	
				_printStr = _printStr + _DataArray[_rowIndex][_colIndex] + " ";
			}	
			Debuger.Log(_printStr);
		}		
	}
		
	/// <summary>
	/// Returns the live array, not a copy, so a caller's writes change every later read.
	/// </summary>
	public override string[] getKeyArray()
	{
		return _AllKey;
	}
	/// <summary>
	/// The same live jagged array that get() reads from.
	/// </summary>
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
	
	/// <summary>
	/// Linear, case-sensitive exact match that returns the first matching position, or -1 when no
	/// key matches.
	/// </summary>
	int getTypeNum( string typeName )
	{
		for( int _keyIndex = 0; _keyIndex < keynum(); _keyIndex++ )
		{
			if( _AllKey[_keyIndex] == typeName )
			{
				return _keyIndex;
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Scans row by row, left to right, and returns the column name of the first equal cell. For
	/// example, "-1" is not in row 0; in row 1 ("30|40|100|4|4|-1|...") it is found at position 5,
	/// so the result is "middle_type". Returns an empty string when no cell matches.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int _rowNum = _DataArray.Length;
		int _colNum = _DataArray[0].Length;
		for( int _rowIndex = 0; _rowIndex < _rowNum; _rowIndex++ ){
			for( int _colIndex = 0; _colIndex < _colNum; _colIndex++ ){
				if(_DataArray[_rowIndex][_colIndex].Equals(_data))
					return _AllKey[_colIndex];
			}
		}
		return string.Empty;
	}
	
	/// <summary>
	/// An unknown name is logged and returns "-1" instead of throwing. A num outside 0..num()-1
	/// throws IndexOutOfRangeException.
	/// </summary>
	public override string get( int num, string typeName )
	{
		int typeNum = getTypeNum(typeName);
		if(typeNum == -1)
		{
			Debuger.Log(typeName + "   "+num+"  error");
			return "-1";
		}
		return _DataArray[num][typeNum];
	}
	
	/// <summary>
	/// For example, getInt(2, "left_type") reads "1007" from the third row and returns 1007. An
	/// unknown name yields -1. Non-integer text makes int.Parse throw FormatException.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string _data = get(num,typeName);
		return int.Parse(_data);
	}
	
	/// <summary>
	/// float.Parse uses the current culture. The integer fields here parse to whole values, so
	/// "100" becomes 100f.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string _data = get(num,typeName);
		return float.Parse(_data);
	}
}
