/*
 * Supplies xuzheng's four form rows through the csvDataParent interface: a private constructor
 * splits the header and rows on '|' into string arrays, Instance builds that object on first call
 * and returns it thereafter, and every typed getter goes through get, which looks up the column's
 * header index.
 */
using UnityEngine;

/// <summary>
/// The forms (behaviours) of xuzheng: form 1 free, forms 2-4 sold as shop items 51-53.
/// </summary>
public class BehaviourProperty_xuzheng : csvDataParent {

	private const string _csvAllKey = "Id|name|motto|shopid|specialFunction|lvName|sex";
	private string[] _AllKey;
	private string[][] _DataArray;

	/// <summary>
	/// Forms 3 and 4 share lvName xuzheng_lv_3, so that column does not tell them apart.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"1|xuzheng_b1_name|xuzheng_b1_motto|0|0|xuzheng_lv_1|male",
		"2|xuzheng_b2_name|xuzheng_b2_motto|51|3|xuzheng_lv_2|male",
		"3|xuzheng_b3_name|xuzheng_b3_motto|52|6|xuzheng_lv_3|male",
		"4|xuzheng_b4_name|xuzheng_b4_motto|53|9|xuzheng_lv_3|male",
	};

	private BehaviourProperty_xuzheng()
	{
		_AllKey = _csvAllKey.Split('|');
		int row = _csvDataArray.Length;
		_DataArray = new string[row][];
		for (int i = 0; i < row; i++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	private static volatile BehaviourProperty_xuzheng _instance = null;
	private static readonly object lockHelper = new object();

	public static BehaviourProperty_xuzheng Instance()
	{
		if(_instance == null){
			lock (lockHelper)
			{
				// Second check inside the lock: a thread that waited while another built the table
				// reuses it instead of building a second one.
				if (_instance == null)
					_instance = new BehaviourProperty_xuzheng();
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

	public override string getKeyFromData(string _data)
	{
		for (int i = 0; i < _DataArray.Length; ++i)
		{
			// Searches row-major: getKeyFromData("0") stops at row 0's shopid and returns
			// "shopid", never reaching specialFunction's 0 in the same row.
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
		return _DataArray[num][typenum];
	}

	public override int getInt(int num, string typeName)
	{
		// Example: getInt(2, "specialFunction") reads "6" and returns 6; an empty or non-numeric
		// cell throws FormatException.
		return int.Parse(get(num, typeName));
	}

	public override float getFloat(int num, string typeName)
	{
		return float.Parse(get(num, typeName));
	}
}
