/*
 * Builds a fixed 16-row, 13-column string table from pipe-separated text and hands out one shared,
 * lazily created instance of it. Callers get the instance through Instance(), then read cells by
 * row index and header name; get resolves the name to a column through getTypeNum, and getInt and
 * getFloat parse the result.
 */
using UnityEngine;

public class pathData109 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	private string[] _csvDataArray = new string[]{"80|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","110|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","140|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","200|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","230|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","260|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","290|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","320|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","350|40|100|12|12|40|100|10|10|40|100|12|12","380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","440|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","470|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","500|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};
	/// <summary>
	/// Field initializers have already filled _csvDataArray when this body runs, so each string
	/// splits into one 13-cell row lined up with the 13 header names.
	/// </summary>
	private pathData109()
	{
		this._AllKey = _csvAllKey.Split('|');
		int row = _csvDataArray.Length;
		this._DataArray = new string[row][];
		for (int i = 0; i < row; i++) {
			this._DataArray [i] = _csvDataArray [i].Split('|');
		}
	}
	private static volatile pathData109 _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// The lock is taken only while the instance is still null; the second null check inside it
	/// stops a thread that waited on the lock from building a second table.
	/// </summary>
	public static pathData109 Instance()
	{
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) {
					_instance = new pathData109 ();
				}
			}
		} 
		return _instance;
	}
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
	/// Returns a column name, not a row: the first cell equal to _data in row-major order decides
	/// it, so "40" hits row 0 column 5 and gives "middle_type". A value found nowhere gives
	/// string.Empty.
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
	/// A num outside 0..15 throws from the array index, while an unknown header only logs and
	/// returns "-1". Example: get(13, "left_maxNum") returns "5".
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
