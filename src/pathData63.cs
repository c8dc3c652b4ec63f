/*
 * Serves a third fixed table with the same thirteen columns as a lazily built singleton. The
 * constructor splits the rows once into a jagged string array. get, getInt and getFloat read one
 * cell from it by row index and column name. The other overrides expose the header, the rows and
 * their counts, or search the cells for a value.
 */
using UnityEngine;
using System;

public class pathData63 : csvDataParent
{
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
string [] _AllKey;
string [][] _DataArray;
/// <summary>
/// Rows are not sorted by distance (30 comes before 28), and several distances appear twice with
/// different entries, such as 280, 370 and 450. A lookup must therefore use the row index, not a
/// search by distance. A group with no entry has -1 in all four of its fields.
/// </summary>
string[] _csvDataArray = new string[]{
	// Entire File.
	"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|1013|100|2|2|-1|-1|-1|-1|1013|100|2|2",
"28|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"38|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"70|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
"76|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"86|1001|100|1|1|-1|-1|-1|-1|1016|100|1|1",
"90|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1",
"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"115|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"120|-1|-1|-1|-1|41|100|1|1|1013|100|2|2",
"130|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"160|41|100|1|1|1013|100|2|2|-1|-1|-1|-1",
"170|1007|100|1|1|-1|-1|-1|-1|40|100|3|3",
"180|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"195|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
"210|-1|-1|-1|-1|1013|100|2|2|40|100|4|4",
"220|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"255|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
"262|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
"280|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"280|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"313|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
"304|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"317|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"320|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|1013|100|1|1|1014|100|1|1|1014|100|1|1",
"335|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"370|1013|100|5|5|-1|-1|-1|-1|1013|100|5|5",
"370|40|100|7|7|40|100|4|4|40|100|7|7",
"380|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"380|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"405|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"411|1014|100|1|1|1014|100|1|1|1014|100|1|1",
"413|1010|100|1|1|-1|-1|-1|-1|1010|100|1|1",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|1013|100|5|5|-1|-1|-1|-1|1013|100|2|2",
"450|40|100|7|7|40|100|7|7|40|100|4|4",
"460|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"460|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"485|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"491|1014|100|1|1|1014|100|1|1|1014|100|1|1",
"493|1010|100|1|1|1010|100|1|1|-1|-1|-1|-1",
"530|1013|100|2|2|-1|-1|-1|-1|1013|100|5|5",
"530|40|100|4|4|40|100|7|7|40|100|7|7",
"540|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"550|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
"565|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"571|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"573|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
	// End File.
	};
	
	/// <summary>
	/// Splitting happens once here, so _DataArray[i][j] is row i, column j for every later call.
	/// </summary>
	pathData63()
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
    private static volatile pathData63 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Both null tests are needed. The outer one avoids locking once the table exists, and the
    /// inner one keeps racing threads from each creating a table.
    /// </summary>
    public static pathData63 Instance()
    {
        if (_instance == null)
        {
        lock (lockHelper)
        {
            if (_instance == null)
	    	{
				_instance = new pathData63();
			}
        }
        }
        return _instance;
    }

	//===------------------------------------------------------------------------------------
	public override void print()
	{
		int num = _DataArray.Length;
		// The column count comes from row 0 and is used for every row, which holds while all rows
		// have thirteen fields.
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

	/// <summary>
	/// This is a case-sensitive linear search, so "middle_type" gives 5 and an unknown or mis-cased
	/// name gives -1.
	/// </summary>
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
	/// For example, "-1" finds no cell in row 0, then matches row 1, column 5, so it returns
	/// "middle_type". An empty string is returned when nothing matches.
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
	/// Example: get(2, "middle_minNum") finds column 7 in row "28|-1|-1|-1|-1|40|100|3|3|..." and
	/// returns "3". An unknown name is logged and returns "-1".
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
		// A non-numeric cell would throw FormatException, and "-1" becomes -1.
		string d = get(num,typeName);
		return int.Parse(d);
	}

	public override float getFloat(int num,string typeName)	
	{
		// Every cell here is a whole number, so this equals getInt's value as a float.
		string d = get(num,typeName);
		return float.Parse(d);
	}
}
