/*
 * Holds one built-in path table and exposes it through csvDataParent as a single lazily created
 * instance. Construction splits the header into 13 column names and each row string into 13
 * fields, so cell [row][column] lines up with name [column]. get resolves a column name to its
 * index with getTypeNum and reads the row by position, and getInt and getFloat parse the result.
 * getKeyArray and getDataArray return the same arrays used for every lookup.
 */
using UnityEngine;
using System.Security;

/// <summary>
/// <para>csvData66</para>
/// </summary>
public class pathData66 : csvDataParent
{
    /// <summary>
    /// These are the 13 column names, matched to row fields purely by position.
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
	/// Each row is a distance followed by three groups of four fields, and -1 fills an empty group.
	/// Rows are addressed by listed position; distances are not ascending and some repeat (130 and
	/// 230 each appear twice), and each such row is kept separately.
	/// </summary>
	private string[] _csvDataArray =
{
	"10|26|100|1|1|26|100|1|1|26|100|1|1",
	"40|1030|100|1|1|-1|-1|-1|-1|1030|100|1|1",
	"50|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
	"65|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"90|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"105|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"130|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"135|22|100|1|1|21|100|1|1|25|100|1|1",
	"150|1014|100|1|1|1013|100|1|1|1013|100|1|1",
	"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"210|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"215|25|100|1|1|29|100|1|1|40|100|1|1",
	"230|1015|100|1|1|1014|100|1|1|1014|100|1|1",
	"238|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"290|25|100|1|1|27|100|1|1|27|100|1|1",
	"305|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"315|1010|100|1|1|1010|100|1|1|1010|100|1|1",
	"316|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"329|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"340|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"400|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"405|1030|100|1|1|28|100|1|1|22|100|1|1",
	"420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"430|1010|100|1|1|1010|100|1|1|1010|100|1|1",
	"431|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"444|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"455|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"510|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"515|21|100|1|1|25|100|1|1|40|100|1|1",
	"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"540|1010|100|1|1|1010|100|1|1|1010|100|1|1",
	"541|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
	"554|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
	"567|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"580|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"591|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"598|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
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
	"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",	
};

    private pathData66()
    {
        // The split puts "distance" at index 0 and "right_maxNum" at index 12.
        _AllKey = _csvAllKey.Split('|');
				int row = _csvDataArray.Length;
		_DataArray = new string[row][];
		for(int i=0;i<row;i++)
		{
			// "40|1030|100|..." becomes ["40","1030","100",...], so _DataArray[1][1] is "1030".
			_DataArray[i] = _csvDataArray[i].Split('|');
		}

    }

    /// <summary>
    /// volatile ensures the unlocked null check reads a reference published by another thread.
    /// </summary>
    private static volatile pathData66 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// <para>return data instance</para>
    /// <para>if no data.it will new a instance data.</para>
    /// </summary>
    public static pathData66 Instance()
    {
        // Once the instance is set, calls return without locking.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // Rechecking inside the lock keeps two racing threads from each constructing an
                // instance.
                if (_instance == null)
                    _instance = new pathData66();
            }
        }

        return _instance;
    }
	
	public override void print()
	{
		int row = _DataArray.Length;
		// The column count from row 0 applies to all rows, since each has 13 fields.
		int col = _DataArray[0].Length;
		
		for (int i=0;i<row;i++)
		{
			// Lines look like "1row: 40 1030 100 1 1 ..." with a trailing space.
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
		// Returns the shared internal array; writes to it alter later lookups.
		return _AllKey;
	}
	
	public override string[][] getDataArray()
	{
		// The same shared rows that get reads are returned here.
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
			// Names must match exactly, including case; the first match wins.
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}

		return -1;
	}
	
	/// <summary>
	/// Scanning row by row, then column by column, returns the column of the first equal cell. "-1"
	/// first occurs at row 1, column 5, giving "middle_type", and "100" first occurs at row 0,
	/// column 2, giving "left_frequency".
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int row = _DataArray.Length;
		int col = _DataArray[0].Length;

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
        // The result is empty when the value occurs nowhere.
        return string.Empty;
	}
	
	
	public override string get(int num,string typeName)
	{

		// num indexes rows in listed order; an index out of range throws IndexOutOfRangeException.
		int _typeNum = getTypeNum(typeName);
		//-1说明没有那么一项
		if(_typeNum == -1)
		{
			// This logs the bad name, then returns "-1", the same text an empty group holds.
			Debuger.Log(typeName+ "   "+num+"  error");
			return "-1";
		}
		return _DataArray[num][_typeNum];
	}
	
	public override int getInt(int num,string typeName)
	{
		string temp = get(num,typeName);
		// All cells are integer text; a cell that is not numeric would make int.Parse throw
		// FormatException.
		return int.Parse(temp);

	}

	public override float getFloat(int num,string typeName)
	{
		string temp = get(num,typeName);
		// This gives the same cell as a float, so "1030" becomes 1030f.
		return float.Parse(temp);

	}
} 
