/*
 * Turns 16 pipe-separated rows and a 13-name header into a jagged string table, built once on the
 * first Instance() call and then shared by every caller. Lookups go through get, which finds the
 * column by header name with getTypeNum and indexes the row directly; getInt and getFloat parse
 * that cell.
 */
using UnityEngine;

public class pathData108 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	private string[] _csvDataArray = new string[]{"80|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","110|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","140|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","200|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","230|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","260|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","290|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","320|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","350|40|100|12|12|40|100|10|10|40|100|12|12","380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","440|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","470|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","500|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};
	private pathData108()
	{
		this._AllKey = _csvAllKey.Split('|');
		int row = _csvDataArray.Length;
		this._DataArray = new string[row][];
		for (int i = 0; i < row; i++) {
			this._DataArray [i] = _csvDataArray [i].Split('|');
		}
	}
	private static volatile pathData108 _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// Double-checked locking: the outer test skips the lock once the table is built, and the inner
	/// one stops two threads that both saw null from each constructing it. Volatile keeps the
	/// published reference from being read before construction finishes.
	/// </summary>
	public static pathData108 Instance()
	{
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null) {
					_instance = new pathData108 ();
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
	/// Scans row by row and returns the header of the first equal cell, so "100" first matches row
	/// 0 column 6 and gives "middle_frequency"; no match gives string.Empty.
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
	/// An unknown name logs and yields "-1", which getInt reads as -1, the same as a stored -1.
	/// Example: get(3, "right_minNum") returns "5".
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
