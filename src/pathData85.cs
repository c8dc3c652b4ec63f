/*
 * Holds another fixed thirteen-column table of distance rows with left, middle and right cells,
 * served through the csvDataParent overrides. Construction is private and happens once: the header
 * and each row are split on '|' into arrays that every caller of Instance() then shares. get maps
 * a column name to its position through getTypeNum and reads the cell of the given row index.
 * getInt and getFloat parse that text, while print and getKeyFromData walk the whole table.
 */
using UnityEngine;

public class pathData85 : csvDataParent
{
	// csv file attribute
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	/// <summary>
	/// These are the split header names, in order; the position of a name here is the cell index
	/// used in every row.
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// The parsed rows, kept in the same order as the string literals below.
	/// </summary>
	private string[][] _DataArray;
	/// <summary>
	/// Row indices come from this order alone, not from the distance value in the first cell, so
	/// editing the list moves data under existing row numbers.
	/// </summary>
	private string[] _csvDataArray = {
			"10|26|100|1|1|26|100|1|1|26|100|1|1",
			"30|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
			"45|-1|-1|-1|-1|1010|100|1|1|25|100|1|1",
			"60|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"75|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
			"90|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"95|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
			"105|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
			"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"150|40|100|7|7|32|100|1|1|1016|100|1|1",
			"165|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
			"180|1016|100|1|1|1007|100|1|1|-1|-1|-1|-1",
			"195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"210|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1",
			"225|-1|-1|-1|-1|28|100|1|1|-1|-1|-1|-1",
			"240|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
			"251|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"264|1017|100|1|1|1029|100|1|1|-1|-1|-1|-1",
			"277|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"285|-1|-1|-1|-1|1013|100|2|2|32|100|1|1",
			"292|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1",
			"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"313|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"323|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"336|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
			"349|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
			"362|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
			"375|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
			"388|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
			"305|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"315|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"345|-1|-1|-1|-1|1000|100|1|1|33|100|1|1",
			"360|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"375|-1|-1|-1|-1|1007|100|1|1|25|100|1|1",
			"390|1001|100|1|1|-1|-1|-1|-1|1010|100|1|1",
			"401|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
			"414|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
			"410|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"420|1001|100|1|1|-1|-1|-1|-1|1014|100|2|2",
			"437|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
			"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"480|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1",
			"495|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
			"510|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
			"525|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
			"545|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"555|1001|100|1|1|30|100|1|1|-1|-1|-1|-1",
			"570|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
			"585|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
			"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
			"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
		
	// singleton
	private pathData85 () 
	{
		// Each row is split once here, so later reads only index arrays.
		_AllKey = _csvAllKey.Split (new char[]{ '|' });
		int a = _csvDataArray.Length;
		_DataArray = new string[a][];
		for(int i = 0; i < a; i++){
			_DataArray[i] = _csvDataArray[i].Split (new char[]{ '|' });
		}
	}
	
	/// <summary>
	/// volatile ensures a thread reading this outside the lock sees the finished object, not a
	/// partly built one.
	/// </summary>
	private static volatile pathData85 _instance = null;
	/// <summary>
	/// This lock serialises creation of the singleton.
	/// </summary>
	private static readonly object lockHelper = new object();
	
	/// <summary>
	/// The lock is taken only while _instance is still null. The repeated check inside it keeps two
	/// threads that both saw null from each constructing a table.
	/// </summary>
	public static pathData85 Instance()
	{
		if(_instance == null)
		{
			lock(lockHelper)
			{
				if(_instance == null)
					_instance = new pathData85();
			}
		}
		return _instance;
	}
	
	// print csv file of data
	public override void print ()
	{
		// column is the number of rows and line is the width of row 0, which sets the cell count
		// printed for each row.
		int column = _DataArray.Length;
		// Reading row 0 here requires the table to have at least one row.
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
		// Hands out the shared internal array, so changes made through it affect all later lookups
		// by name.
		return _AllKey;
	}
	
	/// <summary>
	/// The shared parsed rows are returned directly, without copying.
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
		// The name is matched exactly and case-sensitively, and the first hit wins.
		// "middle_frequency" returns 6, and an unmatched name returns -1.
		for(int i = 0; i < keynum(); i++){
			if (_AllKey[i] == typeName) {
				return i;
			}
		}
		// get checks for this -1 before indexing.
		return -1;
	}
	
	public override string getKeyFromData (string _data)
	{
		// Searches row 0 first and then each later row, cell by cell. The text "1000" first
		// appears at row 1 cell 9, so the result is "right_type".
		int column = _DataArray.Length;
		int line = _DataArray[0].Length;
		for(int i = 0; i < column; i++){
			for(int j = 0; j < line; j++){
				// Only the column of the first equal cell is reported; later rows holding the same
				// text are not considered.
				if (_DataArray[i][j].Equals (_data)) {
					return _AllKey[j];
				}
			}
		}

		// Returned when no cell equals _data, which is also the case for a null _data.
		return string.Empty;
	}
	
	// return the data of _csvDataArray
	public override string get(int num, string typeName)
	{
		// An unmatched name is logged and returns "-1", which is indistinguishable from stored -1
		// cells after parsing. A row index outside 0..num()-1 throws.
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
		// int.Parse throws on text that is not an integer; for example, get(2, "right_type") is
		// "25", which parses to 25.
		return int.Parse(str_data);
	}
	
	public override float getFloat(int num, string typeName)
	{
		string str_data = get(num, typeName);
		// An integer string such as "100" parses to 100f.
		return float.Parse(str_data);
	}
}
