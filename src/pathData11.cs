/*
 * Parses a fixed table of pipe-separated rows, each with 13 fields named by the header string,
 * into a jagged string array the first time Instance() is called, and keeps that single instance
 * for all later calls. Every read goes through the same _DataArray: get turns a header name into a
 * column index with getTypeNum and returns the cell at the given row, and getInt and getFloat
 * parse that cell. getKeyFromData runs the other way, from a cell value back to its column name.
 */
using UnityEngine;

public class pathData11 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows are neither sorted nor unique by their first field: rows 7 and 8 both hold 150, row 9
	/// holds 148, and a later block starts again at 134. get therefore addresses a row only by its
	/// index.
	/// </summary>
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","60|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","70|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","80|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1","100|-1|-1|-1|-1|-1|-1|-1|-1|41|100|4|4","110|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1","130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","150|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1","150|40|100|4|4|1013|100|3|3|-1|-1|-1|-1","148|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1","153|-1|-1|-1|-1|40|100|4|4|1014|100|3|3","156|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","170|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","180|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","190|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","210|41|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","210|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","230|32|100|1|1|1007|100|1|1|-1|-1|-1|-1","250|-1|-1|-1|-1|1013|100|1|1|1013|100|1|1","270|1013|100|1|1|-1|-1|-1|-1|1013|100|1|1","290|1013|100|1|1|1013|100|1|1|-1|-1|-1|-1","310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","330|29|100|1|1|1001|100|1|1|-1|-1|-1|-1","350|-1|-1|-1|-1|1016|100|1|1|40|100|4|4","370|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","380|-1|-1|-1|-1|41|100|4|4|-1|-1|-1|-1","390|1014|100|3|3|1012|100|1|1|-1|-1|-1|-1","390|-1|-1|-1|-1|1013|100|4|4|-1|-1|-1|-1","393|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","400|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","410|-1|-1|-1|-1|-1|-1|-1|-1|41|100|4|4","430|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","440|1008|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","470|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","490|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","490|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1","510|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","520|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","530|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","540|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","550|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","560|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","580|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1","590|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
	/// <summary>
	/// Private, so Instance() is the only way to build the table; each row string splits into 13
	/// cells in header order.
	/// </summary>
	private pathData11()
	{
		this._AllKey = _csvAllKey.Split('|');
		int row = _csvDataArray.Length;
		this._DataArray = new string[row][];
		for (int i = 0; i < row; i++) {
			this._DataArray [i] = _csvDataArray [i].Split('|');
		}
	}
	private static volatile pathData11 _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// Double-checked locking with a volatile field: the outer check avoids locking after the first
	/// build, and the inner check makes a thread that waited on the lock reuse the instance another
	/// thread just built.
	/// </summary>
	public static pathData11 Instance()
	{
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) {
					_instance = new pathData11 ();
				}
			}
		} 
		return _instance;
	}
	/// <summary>
	/// Logs one line per row, such as "0row: 10 26 100 1 1 ...". The column count comes from row 0,
	/// so every row must have at least as many cells as that row.
	/// </summary>
	public override void print ()
	{
		int row = _DataArray.Length;
		int col = _DataArray [0].Length;
		for (int i = 0; i < row; i++) {
			string s1 = i + "row: ";
			for (int j = 0; j < col; j++) {
				s1 += _DataArray[i][j] + " ";
			}
			Debuger.Log (s1);
		}
	}
	/// <summary>
	/// Returns the stored array itself rather than a copy, so a caller writing into it changes what
	/// later lookups return.
	/// </summary>
	public override string[] getKeyArray()
	{			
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
	/// <summary>
	/// Linear search using string equality; the first matching header wins, and -1 means the name
	/// is not present.
	/// </summary>
	private int getTypeNum(string typeName)
	{
		for (int i = 0; i < keynum (); i++) {
			if (_AllKey [i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Scans rows in order and stops at the first equal cell, so "26" matches row 0 column 1 and
	/// gives "left_type". A null or unmatched value returns string.Empty.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int rowM = _DataArray.Length;
		int colM = _DataArray [0].Length;
		for (int i = 0; i < rowM; i++) {
			for (int j = 0; j < colM; j++) {
				if(_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Example: get(5, "right_type") resolves the column to 9 and returns "1001". An unknown header
	/// logs and returns "-1", and a bad num throws IndexOutOfRangeException.
	/// </summary>
	public override string get (int num, string typeName)
	{
		int colnum = getTypeNum (typeName);
		if (colnum == -1) {
			  Debuger.Log (typeName + "   " + num + "  error");
			return "-1";
		}		
		return _DataArray[num] [colnum];
	}
	/// <summary>
	/// int.Parse throws on a cell that is not an integer. Every cell stored here is an integer,
	/// including the -1 values, and the "-1" that get returns for an unknown name parses to -1.
	/// </summary>
	public override int getInt (int num, string typeName)
	{
		string s = get (num, typeName);
		return int.Parse (s);
	}
	public override float getFloat (int num, string typeName)
	{
		string s = get (num, typeName);
		return float.Parse (s);
	}
}
