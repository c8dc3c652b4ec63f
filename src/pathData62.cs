/*
 * Serves a second fixed table with the same thirteen columns as a lazily built singleton. The
 * constructor splits it into a shared jagged array. get finds a column by name and reads one cell
 * of a given row, and getInt and getFloat parse that cell.
 */
using UnityEngine;
using System;

public class pathData62 : csvDataParent
{
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
string [] _AllKey;
string [][] _DataArray;
/// <summary>
/// These 24 rows are read by position, and distance 130 occurs in two of them. A group with no
/// entry has -1 in all four of its fields.
/// </summary>
string[] _csvDataArray = new string[]{
	// Entire File.
	"50|40|100|8|8|-1|-1|-1|-1|40|100|3|3",
"70|-1|-1|-1|-1|41|100|1|1|21|100|1|1",
"80|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|-1|-1|-1|-1|101|100|1|1",
"110|103|100|1|1|41|100|1|1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|40|100|5|5|40|100|6|6",
"130|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"145|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"170|-1|-1|-1|-1|40|100|5|5|41|100|1|1",
"200|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"295|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"450|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
"480|40|100|10|10|-1|-1|-1|-1|-1|-1|-1|-1",
"510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
"570|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"
	// End File.
	};
	
	pathData62()
	{
		_AllKey = _csvAllKey.Split('|');
		
		int a = _csvDataArray.Length;
		_DataArray = new string[a][];
		for(int i=0; i<a; i++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	//===------------------------------------------------------------------------------------
    private static volatile pathData62 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Double-checked locking on a volatile field builds the table at most once, even when threads
    /// race on the first call.
    /// </summary>
    public static pathData62 Instance()
    {
        if (_instance == null)
        {
        lock (lockHelper)
        {
            if (_instance == null)
	    	{
				_instance = new pathData62();
			}
        }
        }
        return _instance;
    }

	//===------------------------------------------------------------------------------------
	public override void print()
	{
		int num = _DataArray.Length;
		int keynum = _DataArray[0].Length; 
		for(int i=0; i<num; i++)
		{
			string row = i + "row: ";
			for(int j=0; j<keynum; j++)
			{
				row = row + _DataArray[i][j] + " ";
			}
			Debuger.Log(row);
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
		for(int i=0; i<keynum(); i++)
		{
			if(_AllKey[i] == typeName)
				return i;
		}
		return -1;
	}

	/// <summary>
	/// Returns the first matching column name, scanning row by row. For example, "40" first matches
	/// row 0, column 1, giving "left_type".
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int num = _DataArray.Length;
		int keynum = _DataArray[0].Length; 
		for(int i=0; i<num; i++)
		{
			for(int j=0; j<keynum; j++)
			{
				if(_DataArray[i][j] == _data)
					return _AllKey[j];
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Example: get(0, "left_minNum") resolves the name to column 3 and returns "8". An unknown
	/// name returns "-1", and an out-of-range row throws.
	/// </summary>
	public override string get(int num,string typeName)
	{
		int a = getTypeNum(typeName);
		if(a == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}

		return _DataArray[num][a];
	}

	public override int getInt(int num, string typeName)	
	{
		string d = get(num,typeName);
		return int.Parse(d);
	}

	public override float getFloat(int num,string typeName)	
	{
		string d = get(num,typeName);
		return float.Parse(d);
	}
}
