/*
 * Holds a fixed table of pipe-delimited rows and serves it as strings or parsed numbers through
 * the csvDataParent overrides. Each row starts with a distance, followed by type, frequency,
 * minNum and maxNum cells for the left, middle and right columns. The private constructor splits
 * the header and every row once, and Instance() creates that one object lazily under a lock, so
 * all readers share a single parsed copy. Reads go through get, which turns a column name into an
 * index with getTypeNum and then indexes the row by position; getInt and getFloat parse what get
 * returns.
 */
using UnityEngine;

public class pathData83 : csvDataParent
{
	// csv file attribute
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	/// <summary>
	/// Column names after splitting _csvAllKey on '|'. Position i here names cell i of every parsed
	/// row, so index 5 is "middle_type".
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// Parsed table with one string array per entry of _csvDataArray, in the same order, so the row
	/// numbers passed to get are positions in the literal below.
	/// </summary>
	private string[][] _DataArray;
	/// <summary>
	/// Callers reach these rows by array position, not by the distance in the first cell, so
	/// inserting or reordering lines shifts the row number every caller uses.
	/// </summary>
	private string[] _csvDataArray = {
			"10|26|100|1|1|26|100|1|1|26|100|1|1",
			"30|1007|100|1|1|1001|100|1|1|-1|-1|-1|-1",
			"45|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
			"60|40|100|4|4|1013|100|1|1|-1|-1|-1|-1",
			"75|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"90|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"105|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
			"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"125|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
			"135|1017|100|1|1|-1|-1|-1|-1|1001|100|1|1",
			"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"165|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"180|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
			"195|1007|100|1|1|-1|-1|-1|-1|1001|100|1|1",
			"210|28|100|1|1|1001|100|1|1|-1|-1|-1|-1",
			"225|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
			"230|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
			"238|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
			"255|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"270|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1",
			"285|1001|100|1|1|-1|-1|-1|-1|40|100|4|4",
			"300|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"315|-1|-1|-1|-1|40|100|4|4|33|100|1|1",
			"338|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
			"330|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
			"330|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
			"340|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
			"345|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
			"360|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"375|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
			"390|1007|100|1|1|1016|100|1|1|-1|-1|-1|-1",
			"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"420|1010|100|1|1|1007|100|1|1|1014|100|1|1",
			"435|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"450|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
			"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"480|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"485|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
			"495|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
			"510|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
			"530|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"540|32|100|1|1|40|100|5|5|-1|-1|-1|-1",
			"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"570|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
			"585|41|100|1|1|1010|100|1|1|-1|-1|-1|-1",
			"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
	private pathData83 () 
	{
		// Splitting happens once here, so later reads index ready-made arrays instead of reparsing
		// strings.
		_AllKey = _csvAllKey.Split (new char[]{ '|' });
		int a = _csvDataArray.Length;
		_DataArray = new string[a][];
		for(int i = 0; i < a; i++){
			_DataArray[i] = _csvDataArray[i].Split (new char[]{ '|' });
		}
	}
	
	/// <summary>
	/// volatile makes a fully constructed instance visible to threads that pass the unlocked null
	/// check in Instance().
	/// </summary>
	private static volatile pathData83 _instance = null;
	private static readonly object lockHelper = new object();
	
	/// <summary>
	/// The outer check skips the lock once the table exists. The inner check stops a second
	/// construction when two threads both saw null before one of them took lockHelper.
	/// </summary>
	public static pathData83 Instance()
	{
		if(_instance == null)
		{
			lock(lockHelper)
			{
				if(_instance == null)
					_instance = new pathData83();
			}
		}
		return _instance;
	}
	
	// print csv file of data
	public override void print ()
	{
		// Here column holds the row count and line the cell count of row 0, so every printed row
		// assumes row 0's width. Row 0 prints as "0row: 10 26 100 1 1 26 100 1 1 26 100 1 1 ".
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
		// Returns the internal array itself, so a caller writing into it changes the names
		// getTypeNum matches for everyone sharing the singleton.
		return _AllKey;
	}
	
	/// <summary>
	/// Returns the live parsed table, not a copy.
	/// </summary>
	public override string[][] getDataArray()
	{
		return _DataArray;
	}
	
	// return the data number of all
	public override int num()
	{
		return _DataArray.Length;
	}
	
	// return the type name number of all
	public override int keynum()
	{
		return _AllKey.Length;
	}
	
	// return the specified type name number
	private int getTypeNum(string typeName)
	{
		// This is a linear, case-sensitive scan that returns the first exact match. For example,
		// "right_type" gives 9, and an unknown name gives -1.
		for(int i = 0; i < keynum(); i++){
			if (_AllKey[i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	
	public override string getKeyFromData (string _data)
	{
		// Scans rows in order and cells left to right, and returns the column name of the first
		// cell equal to _data. "10" hits row 0 cell 0 and gives "distance", while "100" first
		// matches row 0 cell 2 and gives "left_frequency".
		int column = _DataArray.Length;
		int line = _DataArray[0].Length;
		for(int i = 0; i < column; i++){
			for(int j = 0; j < line; j++){
				if (_DataArray[i][j].Equals (_data)) {
					return _AllKey[j];
				}
			}
		}

		// Nothing matched, which also covers a null _data, since Equals(null) is false for each
		// cell.
		return string.Empty;
	}
	
	// return the data of _csvDataArray
	public override string get(int num, string typeName)
	{
		// An unknown name is logged and answered with "-1", the same text many cells hold, so
		// getInt returns -1 either way. num is not checked, and a value outside 0..num()-1 throws.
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
		// int.Parse throws on non-integer text. The cells shown here are all written as whole
		// numbers, including the -1 ones.
		return int.Parse(str_data);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string str_data = get(num, typeName);
		// The integer strings in this table parse to the same value as a float; for example, "45"
		// becomes 45f.
		return float.Parse(str_data);
	}
}
