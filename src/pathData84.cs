/*
 * Provides a second fixed table with the same thirteen columns as the other path tables but
 * different row contents, exposed through the csvDataParent overrides. The private constructor
 * parses the header and each row once, and Instance() builds the single shared object on first use
 * under a lock. Reads resolve a column name to its index with getTypeNum and then pick the cell by
 * row position in get. getInt and getFloat parse that cell, and getKeyFromData searches the whole
 * table for a cell's text and returns its column name.
 */
using UnityEngine;

public class pathData84 : csvDataParent
{
	// csv file attribute
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	/// <summary>
	/// These are header names in cell order, so index 0 is "distance" and index 12 is
	/// "right_maxNum".
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// Row i of this jagged array holds the split form of _csvDataArray[i].
	/// </summary>
	private string[][] _DataArray;
	/// <summary>
	/// A row is addressed only by its index in this array; the distance in its first cell plays no
	/// part in lookups, so reordering lines changes which data a given row number returns.
	/// </summary>
	private string[] _csvDataArray = {
			"10|26|100|1|1|26|100|1|1|26|100|1|1",
			"30|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
			"45|1010|100|1|1|25|100|1|1|-1|-1|-1|-1",
			"60|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
			"75|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"90|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
			"95|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
			"105|32|100|1|1|1001|100|1|1|-1|-1|-1|-1",
			"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"150|-1|-1|-1|-1|1016|100|1|1|40|100|7|7",
			"165|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"180|1007|100|1|1|-1|-1|-1|-1|1016|100|1|1",
			"195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"210|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
			"225|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"240|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"251|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"264|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"277|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"270|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
			"285|1013|100|2|2|32|100|1|1|-1|-1|-1|-1",
			"292|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"313|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"323|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"336|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"349|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"362|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"375|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"388|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"305|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
			"315|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
			"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"345|1000|100|1|1|33|100|1|1|-1|-1|-1|-1",
			"360|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
			"375|1007|100|1|1|28|100|1|1|-1|-1|-1|-1",
			"390|-1|-1|-1|-1|1010|100|1|1|1001|100|1|1",
			"401|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"414|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"410|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
			"420|-1|-1|-1|-1|1014|100|2|2|1001|100|1|1",
			"437|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
			"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"480|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
			"495|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"510|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
			"525|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
			"545|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
			"555|30|100|1|1|-1|-1|-1|-1|1001|100|1|1",
			"570|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"585|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1",
			"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
			"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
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
			"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	};
		
	// singleton
	private pathData84 () 
	{
		// The data is parsed once, inside the lock-protected construction, and is only read
		// afterwards by the members shown.
		_AllKey = _csvAllKey.Split (new char[]{ '|' });
		int a = _csvDataArray.Length;
		_DataArray = new string[a][];
		for(int i = 0; i < a; i++){
			_DataArray[i] = _csvDataArray[i].Split (new char[]{ '|' });
		}
	}
	
	/// <summary>
	/// Marked volatile so the reference assigned inside the lock is seen by threads that read it
	/// without locking.
	/// </summary>
	private static volatile pathData84 _instance = null;
	/// <summary>
	/// This is the lock object that guards creation of _instance.
	/// </summary>
	private static readonly object lockHelper = new object();
	
	/// <summary>
	/// The first null test avoids locking on every call after creation. The second test, inside the
	/// lock, keeps a racing thread from building another table.
	/// </summary>
	public static pathData84 Instance()
	{
		if(_instance == null)
		{
			lock(lockHelper)
			{
				if(_instance == null)
					_instance = new pathData84();
			}
		}
		return _instance;
	}
	
	// print csv file of data
	public override void print ()
	{
		// column counts rows and line counts the cells in row 0. The inner loop uses that width
		// for every row, and row 0 is logged as "0row: " followed by its 13 cells, each with a
		// trailing space.
		int column = _DataArray.Length;
		int line = _DataArray[0].Length;
		for(int i = 0; i < column; i++){
			string lineStr = i + "row: ";
			for(int j = 0; j < line; j++){
				lineStr += _DataArray[i][j] + " ";
			}
			Debuger.Log (lineStr);
		}
	}
		
	// return the type name
	public override string[] getKeyArray()
	{
		// This is the internal array, not a copy; writes by a caller are visible to getTypeNum and
		// getKeyFromData.
		return _AllKey;
	}
	
	public override string[][] getDataArray()
	{
		return _DataArray;
	}
	
	// return the data number of all
	public override int num()
	{
		// This is the number of parsed rows, which is the valid bound for the num argument of get.
		return _DataArray.Length;
	}
	
	// return the type name number of all
	public override int keynum()
	{
		// This count bounds the search loop in getTypeNum.
		return _AllKey.Length;
	}
	
	// return the specified type name number
	private int getTypeNum(string typeName)
	{
		// Compares with ordinal string equality, so "Middle_type" does not match. A match on
		// "left_minNum" returns 3, and no match returns -1.
		for(int i = 0; i < keynum(); i++){
			if (_AllKey[i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	
	public override string getKeyFromData (string _data)
	{
		// The search is row-major and stops at the first equal cell. "30" is first found in row 1
		// cell 0, so the result is "distance".
		int column = _DataArray.Length;
		int line = _DataArray[0].Length;
		for(int i = 0; i < column; i++){
			for(int j = 0; j < line; j++){
				if (_DataArray[i][j].Equals (_data)) {
					return _AllKey[j];
				}
			}
		}

		// Reached when no cell equals _data, including when _data is null.
		return string.Empty;
	}
	
	// return the data of _csvDataArray
	public override string get(int num, string typeName)
	{
		// A bad column name is logged and turned into "-1" rather than throwing, so callers cannot
		// tell it from a cell that stores -1. An out-of-range num still throws.
		int typeNum = getTypeNum(typeName);
		if (typeNum == -1) {
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		return _DataArray [num] [typeNum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string str_data = get(num, typeName);
		// Any parse failure propagates from int.Parse. For example, get(1, "middle_type") returns
		// "1000", which parses to 1000.
		return int.Parse(str_data);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string str_data = get(num, typeName);
		// This reuses get, so an unknown column name also yields -1f here.
		return float.Parse(str_data);
	}
}
