/*
 * Serves a fixed table as a lazily built singleton. Each pipe-separated row holds a distance, then
 * type, frequency, min and max count for a left, a middle and a right group. The constructor
 * splits the header and every row into a jagged string array once, and all later reads use that
 * shared array. Callers pick a cell by row index and column name: get turns the name into a column
 * index, and getInt and getFloat parse the text it returns.
 */
using UnityEngine;
using System;

public class pathData61 : csvDataParent
{
    /// <summary>
    /// Field order fixes the column indexes. distance is column 0, the left group is 1 to 4, middle
    /// is 5 to 8 and right is 9 to 12. Every data row must keep these thirteen fields in this
    /// order.
    /// </summary>
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
string [] _AllKey;
string [][] _DataArray;
/// <summary>
/// Rows are read by position only. Distances are not sorted and some repeat (145 and 315 each
/// appear twice), so reordering rows changes what a row index returns. A group with no entry has
/// all four of its fields set to -1.
/// </summary>
string[] _csvDataArray = new string[]{
	// Entire File.
	"10|26|100|1|1|26|100|1|1|26|100|1|1",
	"40|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"50|1001|100|1|1|-1|-1|-1|-1|1016|100|1|1",
	"60|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
	"70|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
	"80|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"130|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"145|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"150|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"95|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
	"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"195|33|100|1|1|33|100|1|1|-1|-1|-1|-1",
	"200|33|100|1|1|33|100|1|1|-1|-1|-1|-1",
	"145|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
	"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"193|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"255|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"260|33|100|1|1|-1|-1|-1|-1|33|100|1|1",
	"210|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1",
	"245|-1|-1|-1|-1|1009|100|1|1|1009|100|1|1",
	"250|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"315|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"320|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"265|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
	"300|40|100|3|3|-1|-1|-1|-1|40|100|3|3",
	"310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"315|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"325|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
	"375|33|100|1|1|-1|-1|-1|-1|33|100|1|1",
	"380|33|100|1|1|-1|-1|-1|-1|33|100|1|1",
	"325|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
	"360|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"370|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"435|33|100|1|1|33|100|1|1|-1|-1|-1|-1",
	"440|33|100|1|1|33|100|1|1|-1|-1|-1|-1",
	"385|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
	"400|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
	"410|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"475|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"480|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"425|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
	"454|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
	"470|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
	"480|1016|100|1|1|1010|100|1|1|1016|100|1|1",
	"485|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"513|29|100|1|1|-1|-1|-1|-1|1000|100|1|1",
	"568|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"573|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
	"508|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
	"560|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"565|1001|100|1|1|1001|100|1|1|1001|100|1|1",
	"570|1001|100|1|1|1001|100|1|1|1001|100|1|1",
	"575|1001|100|1|1|1001|100|1|1|1001|100|1|1",
	"580|1001|100|1|1|1001|100|1|1|-1|-1|-1|-1",
	"587|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
	"590|1001|100|1|1|40|100|1|1|-1|-1|-1|-1",
	"595|40|100|1|1|-1|-1|-1|-1|1001|100|1|1",
"600|1030|100|1|1|1001|100|1|1|1001|100|1|1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
	// End File.
	};
	
	pathData61()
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
    private static volatile pathData61 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// The first null test skips the lock once the table exists. The second test, inside the lock,
    /// stops two threads that both saw null from each building a table. The volatile field keeps a
    /// thread outside the lock from seeing the reference before construction has finished.
    /// </summary>
    public static pathData61 Instance()
    {
        if (_instance == null)
        {
        lock (lockHelper)
        {
            if (_instance == null)
	    	{
				_instance = new pathData61();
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

	/// <summary>
	/// Returns the shared array, not a copy, so a write by any caller changes what every user of
	/// the singleton sees; getDataArray does the same for the rows.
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
	/// Scans row by row, left to right, and returns the column name of the first matching cell, or
	/// an empty string if nothing matches. For example, "100" first matches row 0, column 2, giving
	/// "left_frequency".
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
	/// An unknown column name is logged and returns "-1", the same text as an empty field. The row
	/// index is not checked, so a value outside 0 to num()-1 throws IndexOutOfRangeException.
	/// Example: get(2, "right_type") reads row "50|1001|...|1016|100|1|1" at column 9 and returns
	/// "1016".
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
		// Parses the "-1" of empty fields and of unknown columns to -1.
		return int.Parse(d);
	}

	public override float getFloat(int num,string typeName)	
	{
		string d = get(num,typeName);
		return float.Parse(d);
	}
}
