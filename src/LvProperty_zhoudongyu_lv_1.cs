/*
 * Holds a fixed five-row table as split strings, built once inside a lazily created, locked
 * singleton. A lookup turns the column name into a column index, then reads that cell of the given
 * row. get returns "-1" for an unknown column, and getInt and getFloat parse that like any other
 * cell.
 */
using UnityEngine;

/// <summary>
/// Per-level values, one row per level (row index is level minus one).
/// </summary>
public class LvProperty_zhoudongyu_lv_1 : csvDataParent {

	/// <summary>
	/// Column names, in the same order as each row's cells.
	/// </summary>
	private const string _csvAllKey = "Lv|hp|doubleGoldPercentage|tranTimeGainPercentage|propTimeGainPercentage";
	private string[] _AllKey;
	private string[][] _DataArray;

	private string[] _csvDataArray = new string[]{
		"1|1|0.2|0.2|0.2",
		"2|2|0.4|0.4|0.4",
		"3|3|0.6|0.6|0.6",
		"4|4|0.8|0.8|0.8",
		"5|5|1|1|1",
	};

	private LvProperty_zhoudongyu_lv_1()
	{
		_AllKey = _csvAllKey.Split('|');
		int row = _csvDataArray.Length;
		_DataArray = new string[row][];
		for (int i = 0; i < row; i++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	private static volatile LvProperty_zhoudongyu_lv_1 _instance = null;
	private static readonly object lockHelper = new object();

	public static LvProperty_zhoudongyu_lv_1 Instance()
	{
		// The outer test skips the lock once the table exists; the inner test keeps two threads
		// from both building it.
		if(_instance == null){
			lock (lockHelper)
			{
				if (_instance == null)
					_instance = new LvProperty_zhoudongyu_lv_1();
			}
		}
		return _instance;
	}

	public override void print()
	{
		for(int i = 0; i < _DataArray.Length; i++)
		{
			Debuger.Log(i + "row: " + string.Join(" ", _DataArray[i]));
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
		for (int i = 0; i < keynum(); ++i)
		{
			if (_AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Scans row by row and returns the column of the first equal cell: "0.2" gives
	/// doubleGoldPercentage from row 0. It returns an empty string when nothing matches.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		for (int i = 0; i < _DataArray.Length; ++i)
		{
			for (int j = 0; j < _DataArray[i].Length; ++j)
			{
				if (_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}

	public override string get(int num, string typeName)
	{
		int typenum = getTypeNum(typeName);
		if (typenum == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		// num is not range-checked, so a row outside 0..4 throws.
		return _DataArray[num][typenum];
	}

	public override int getInt(int num, string typeName)
	{
		return int.Parse(get(num, typeName));
	}

	public override float getFloat(int num, string typeName)
	{
		// Invariant culture, so "0.2" parses the same in every locale.
		return float.Parse(get(num, typeName), System.Globalization.CultureInfo.InvariantCulture);
	}
}
