/*
 * Serves a fixed, built-in table of path rows through the shared csvDataParent interface, from one
 * lazily created instance. The private constructor splits a pipe-separated header into column
 * names and each pipe-separated row into a string array, so cell [row][column] lines up with name
 * [column]. Lookups run get, then getTypeNum to turn a column name into an index, then index the
 * row; getInt and getFloat parse the text that comes back. The split arrays are built once, and
 * getKeyArray and getDataArray hand out those same arrays.
 */
using UnityEngine;
using System.Security;

/// <summary>
/// <para>csvData64</para>
/// </summary>
public class pathData64 : csvDataParent
{
    /// <summary>
    /// Holds the 13 column names; a row's fields are matched to them by position alone, so adding
    /// or reordering a name needs the same change in every row string.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// <para>key array</para>
	/// </summary>
	private string[] _AllKey;

	/// <summary>
	/// <para>second dimension is data.</para>
	/// <para>first dimension is line num.</para>
	/// </summary>
	private string[][] _DataArray;
	
	/// <summary>
	/// Each string is one row of 13 fields: a distance, then three groups of four, with -1 filling
	/// a group that has no entry. Rows keep their listed order and are addressed by that index, not
	/// by distance; distances repeat (280 appears twice) and are not ascending, and both rows of
	/// such a pair stay separate.
	/// </summary>
	private string[] _csvDataArray =
{
	"10|26|100|1|1|26|100|1|1|26|100|1|1",
	"30|1013|100|2|2|-1|-1|-1|-1|1013|100|2|2",
	"28|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
	"38|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
	"70|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
	"76|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
	"86|1016|100|1|1|-1|-1|-1|-1|1001|100|1|1",
	"90|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"115|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3",
	"120|1013|100|2|2|41|100|1|1|-1|-1|-1|-1",
	"130|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
	"140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"160|-1|-1|-1|-1|1013|100|2|2|41|100|1|1",
	"170|40|100|3|3|-1|-1|-1|-1|1007|100|1|1",
	"180|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"195|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
	"210|40|100|4|4|1013|100|2|2|-1|-1|-1|-1",
	"220|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"255|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
	"262|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"280|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
	"280|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
	"313|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"304|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"317|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"320|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"330|1014|100|1|1|1014|100|1|1|1013|100|1|1",
	"335|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"380|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
	"380|1013|100|1|1|1013|100|1|1|1013|100|1|1",
	"413|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
	"404|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
	"417|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"430|1013|100|1|1|1014|100|1|1|1014|100|1|1",
	"435|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"470|1013|100|2|2|-1|-1|-1|-1|1013|100|5|5",
	"470|40|100|4|4|40|100|7|7|40|100|7|7",
	"480|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
	"480|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
	"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"505|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"511|1014|100|1|1|1014|100|1|1|1014|100|1|1",
	"513|-1|-1|-1|-1|1010|100|1|1|1010|100|1|1",
	"550|1013|100|5|5|-1|-1|-1|-1|1013|100|2|2",
	"550|40|100|7|7|40|100|7|7|40|100|4|4",
	"560|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
	"560|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"570|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
	"585|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
	"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"591|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"593|1010|100|1|1|1010|100|1|1|-1|-1|-1|-1",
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
};

    private pathData64()
    {
        // The split gives 13 names, for example index 0 "distance", index 1 "left_type" and index
        // 12 "right_maxNum".
        _AllKey = _csvAllKey.Split('|');
				int row = _csvDataArray.Length;
		_DataArray = new string[row][];
		for(int i=0;i<row;i++)
		{
			// Each row becomes its own array, so "10|26|100|1|1|..." turns into
			// ["10","26","100","1","1",...] and _DataArray[0][1] is "26".
			_DataArray[i] = _csvDataArray[i].Split('|');
		}

    }

    /// <summary>
    /// volatile makes a reference written by one thread visible to the unlocked null check that
    /// other threads run.
    /// </summary>
    private static volatile pathData64 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// <para>return data instance</para>
    /// <para>if no data.it will new a instance data.</para>
    /// </summary>
    public static pathData64 Instance()
    {
        // Once the instance exists, this first check returns it without taking the lock.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // This is checked again under the lock because a second thread may have passed the
                // outer check while the first was still constructing; without it two instances
                // could be built.
                if (_instance == null)
                    _instance = new pathData64();
            }
        }

        return _instance;
    }
	
	public override void print()
	{
		int row = _DataArray.Length;
		// The column count comes from row 0 and is used for every row, which holds because every
		// row string has 13 fields.
		int col = _DataArray[0].Length;
		
		for (int i=0;i<row;i++)
		{
			// Each logged line reads like "0row: 10 26 100 1 1 ..." and ends with a trailing
			// space.
			string temp = i + "row: ";
			for(int j = 0;j<col;j++)
			{
				temp += _DataArray[i][j] + " ";
			}
			Debuger.Log(temp);
		}	
		
	}
	
	public override string[] getKeyArray()
	{
		// This returns the internal array itself, so a caller that writes into it changes the
		// names every later lookup sees.
		return _AllKey;
	}
	
	public override string[][] getDataArray()
	{
		// The rows are shared the same way: edits made through this array show up in get and for
		// every other caller.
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
		int row = keynum();
		for(int i =0;i<row;i++)
		{
			// The comparison is exact and case-sensitive, and the first matching name wins.
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}

		// get treats -1 as an unknown column name.
		return -1;
	}
	
	public override string getKeyFromData(string _data)
	{
		int row = _DataArray.Length;
		int col = _DataArray[0].Length;

		// Rows are scanned in order and columns left to right, so the column of the first matching
		// cell in the whole table is returned. "100" first matches row 0, column 2, giving
		// "left_frequency", and "-1" first matches row 1, column 5, giving "middle_type".
		for(int i=0;i<row;i++)
		{
			for(int j=0;j<col;j++)
			{
				if(_DataArray[i][j].Equals( _data))
				{
					return _AllKey[j];
				}
			}
		}
        // The result is an empty string when no cell holds the value.
        return string.Empty;
	}
	
	
	public override string get(int num,string typeName)
	{

		// num is an index into the listed row order, not a distance; an index outside 0 to num()-1
		// throws IndexOutOfRangeException.
		int _typeNum = getTypeNum(typeName);
		//-1说明没有那么一项
		if(_typeNum == -1)
		{
			// This logs the name and row, then returns the text "-1", which is the same filler
			// stored in empty groups, so an unknown name reads like an empty entry.
			Debuger.Log(typeName+ "   "+num+"  error");
			return "-1";
		}
		return _DataArray[num][_typeNum];
	}
	
	public override int getInt(int num,string typeName)
	{
		string temp = get(num,typeName);
		// int.Parse throws FormatException on text that is not numeric; every cell in this table
		// is an integer, and an unknown column parses as -1.
		return int.Parse(temp);

	}

	public override float getFloat(int num,string typeName)
	{
		string temp = get(num,typeName);
		// This is the same lookup parsed as a float, so "100" becomes 100f.
		return float.Parse(temp);

	}
} 
