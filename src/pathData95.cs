/*
 * Serves a fixed path table through the csvDataParent accessors. Each row has a distance, then a
 * type, frequency and min/max count for the left, middle and right columns. Instance() builds the
 * single object lazily, and its private constructor splits the key string and each row string on
 * '|' exactly once. Reads then go through get(), which turns a column name into a position with
 * getTypeNum before indexing the jagged array. getInt and getFloat parse that string.
 */
using UnityEngine;

public class pathData95 : csvDataParent
{
	private  const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	/// <summary>
	/// Column names in key-string order; name i labels field i of every row.
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// Parsed rows in source-list order. Distances repeat (225 and 555 each appear twice) and are
	/// not ascending (489 comes before 487), so a row is found by its index, not its distance.
	/// </summary>
	private  string[][] _DataArray;
	/// <summary>
	/// One string per row, with '|'-separated fields that follow the key order.
	/// </summary>
	private string[] _csvDataArray = {
"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"45|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"60|1001|100|1|1|-1|-1|-1|-1|1001|100|1|1",
"75|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
"95|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"105|1001|100|1|1|1007|100|1|1|-1|-1|-1|-1",
"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"135|1001|100|1|1|-1|-1|-1|-1|1010|100|1|1",
"150|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
"165|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"180|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
"195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"210|40|100|6|6|40|100|6|6|40|100|6|6",
"225|1016|100|1|1|-1|-1|-1|-1|1012|100|1|1",
"225|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
"240|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
"255|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"270|35|100|1|1|32|100|1|1|-1|-1|-1|-1",
"285|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"315|1001|100|1|1|-1|-1|-1|-1|1030|100|1|1",
"330|-1|-1|-1|-1|1001|100|1|1|25|100|1|1",
"345|1010|100|1|1|-1|-1|-1|-1|1001|100|1|1",
"360|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"375|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1",
"395|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
"405|1007|100|1|1|1013|100|2|3|-1|-1|-1|-1",
"415|40|100|5|5|22|100|1|1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"423|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"442|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"455|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
"468|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"508|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"521|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"534|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"547|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"480|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"489|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"487|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"525|40|100|5|5|33|100|1|1|32|100|1|1",
"540|1016|100|1|1|-1|-1|-1|-1|1014|100|2|2",
"555|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"555|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"585|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"600|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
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
	
	private pathData95()
	{
		// Produces the 13 column names that getTypeNum searches.
		_AllKey = _csvAllKey.Split('|');

		int _rowNum = _csvDataArray.Length;
		_DataArray = new string[_rowNum][];
		
		// Each row is split separately. If a row had fewer fields than keys, get() would throw for
		// the missing columns.
		for( int _rowIndex = 0; _rowIndex < _rowNum; _rowIndex++ ){
			_DataArray[_rowIndex] = _csvDataArray[_rowIndex].Split('|');
		}	
		
	}
	
	/// <summary>
	/// volatile makes the fully built object visible to threads that read it without taking the
	/// lock.
	/// </summary>
	private static volatile pathData95   instance = null;
	private static readonly object lockHelper = new object();
	public static pathData95  Instance()
	{
		// The outer check avoids locking after the first build. The inner check keeps two racing
		// threads from each constructing the table.
		if(instance == null)
		{
			lock(lockHelper)
			{
				if(instance == null)
					instance = new pathData95();
			}
		}
		return instance;
	}	
	
	public override void print()
	{
		int _rowNum = _DataArray.Length;
		// Column count is taken from row 0 and applied to all rows.
		int _colNum = _DataArray[0].Length;
		
		for( int _rowIndex = 0; _rowIndex < _rowNum; _rowIndex++ ){
			// Row labels start at 0 and match the row index that get() takes.
			string _printStr = _rowIndex+"row: ";
			for( int _colIndex = 0; _colIndex < _colNum; _colIndex++ ){	
				_printStr = _printStr + _DataArray[_rowIndex][_colIndex] + " ";
			}	
			Debuger.Log(_printStr);
		}		
	}
		
	/// <summary>
	/// Hands out the internal array itself, so changes made by callers persist.
	/// </summary>
	public override string[] getKeyArray()
	{
		return _AllKey;
	}
	/// <summary>
	/// The live jagged array, shared with get() and getKeyFromData.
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
	/// Exact, case-sensitive linear search that returns the first match or -1.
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
	/// Row-major scan that returns the key of the first cell equal to _data. For example, "-1" is
	/// not in row 0; row 1 ("30|-1|...") has it at position 1, so the result is "left_type".
	/// Returns an empty string if no cell matches.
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
	/// An unknown name logs an error and returns "-1". A bad row index throws
	/// IndexOutOfRangeException.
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
	/// For example, getInt(2, "middle_type") reads "1007" and returns 1007, while getInt(2,
	/// "left_type") returns -1. int.Parse throws FormatException on non-integer text.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string _data = get(num,typeName);
		return int.Parse(_data);
	}
	
	/// <summary>
	/// Parsing follows the current culture. Every field here is an integer string, so "100" gives
	/// 100f.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string _data = get(num,typeName);
		return float.Parse(_data);
	}
}
