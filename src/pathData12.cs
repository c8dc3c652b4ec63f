/*
 * Keeps one lazily built, shared table of pipe-separated rows, each split into 13 cells whose
 * column names come from the header string. Instance() builds it on first use and returns it;
 * after that, get maps a header name to a column through getTypeNum, getInt and getFloat parse
 * that cell, and getKeyFromData maps a cell value back to a column name. The rows are stored in
 * their written order, which is not sorted by their first field, so callers must know a row by its
 * index.
 */
using UnityEngine;

public class pathData12 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Row order does not follow the first field: rows 6 to 8 all hold 120, and row 10 (145) comes
	/// before row 11 (140). A second block near the end starts again at 134.
	/// </summary>
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","70|1013|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","80|-1|-1|-1|-1|41|100|1|1|1013|100|4|4","90|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1","110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","120|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1","120|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1","120|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","130|1015|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","145|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1","140|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2","143|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","190|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|4|4","200|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","210|1014|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1","215|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","220|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","225|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","246|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","251|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","256|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","273|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","260|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3","270|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","295|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1","308|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","330|1014|100|2|2|-1|-1|-1|-1|1013|100|1|1","325|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","335|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1","350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","370|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","390|40|100|4|4|1001|100|1|1|-1|-1|-1|-1","410|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1","430|-1|-1|-1|-1|1001|100|1|1|33|100|1|1","435|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","450|-1|-1|-1|-1|1010|100|1|1|33|100|1|1","460|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","470|33|100|1|1|1001|100|1|1|-1|-1|-1|-1","475|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","490|33|100|1|1|1010|100|1|1|-1|-1|-1|-1","500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","510|-1|-1|-1|-1|1001|100|1|1|33|100|1|1","515|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","530|-1|-1|-1|-1|1010|100|1|1|33|100|1|1","550|33|100|1|1|1001|100|1|1|-1|-1|-1|-1","555|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","570|33|100|1|1|1010|100|1|1|-1|-1|-1|-1","580|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","590|-1|-1|-1|-1|1000|100|1|1|33|100|1|1","610|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
	/// <summary>
	/// Field initializers run before this body, so _csvDataArray is already filled when each row
	/// string is split into 13 cells.
	/// </summary>
	private pathData12()
	{
		this._AllKey = _csvAllKey.Split('|');
		int row = _csvDataArray.Length;
		this._DataArray = new string[row][];
		for (int i = 0; i < row; i++) {
			this._DataArray [i] = _csvDataArray [i].Split('|');
		}
	}
	private static volatile pathData12 _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// The first null check skips the lock after the table exists. The second check, inside the
	/// lock, stops two threads that both saw null from each building a table, and volatile keeps a
	/// half-built instance from being seen.
	/// </summary>
	public static pathData12 Instance()
	{
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) {
					_instance = new pathData12 ();
				}
			}
		} 
		return _instance;
	}
	/// <summary>
	/// Logs each row as its index followed by the row's cells separated by spaces; it uses row 0's
	/// length as the column count for every row.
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
	/// Hands out the live header and data arrays rather than copies, so changes made by a caller
	/// show up in every later get.
	/// </summary>
	public override string[] getKeyArray()
	{			
		return _AllKey;
	}
	public override string[][] getDataArray()
	{
		return _DataArray;
	}
	/// <summary>
	/// Counts rows, not distinct first-field values, since several rows share a value such as 120.
	/// </summary>
	public override int num()
	{
		return _DataArray.Length;
	}
	public override int keynum()
	{
		return _AllKey.Length;
	}
	/// <summary>
	/// Walks the header from index 0 up to keynum() and returns the first equal name; with the 13
	/// names here, "right_type" is 9 and an unknown name gives -1.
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
	/// Value-to-column lookup that stops at the first hit in row-major order: "1013" first appears
	/// in row 2, column 1, so it returns "left_type" even though later rows hold it in other
	/// columns. A value found nowhere returns string.Empty.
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
	/// Example: get(3, "right_type") takes row 3, "80|-1|...|1013|100|4|4", and returns "1013". An
	/// unknown name logs and returns "-1", and a num outside the rows throws from the array index.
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
	/// The result is -1 both for a stored -1 and for an unknown header name, because get returns
	/// "-1" in the second case.
	/// </summary>
	public override int getInt (int num, string typeName)
	{
		string s = get (num, typeName);
		return int.Parse (s);
	}
	/// <summary>
	/// Parses the same cell as getInt, so "100" gives 100f; a cell that is not a number makes
	/// float.Parse throw.
	/// </summary>
	public override float getFloat (int num, string typeName)
	{
		string s = get (num, typeName);
		return float.Parse (s);
	}
}
