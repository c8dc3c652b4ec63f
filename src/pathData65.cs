/*
 * Keeps a built-in path table in memory as one lazily created object and answers csvDataParent
 * queries from it. The constructor splits the header into column names and each row string into
 * fields, so cell [row][column] matches name [column]. get maps a column name through getTypeNum
 * and reads the row by index, and getInt and getFloat parse that text. After construction the
 * arrays are only read here, but the accessors hand them out by reference.
 */
using UnityEngine;
using System.Security;

/// <summary>
/// <para>csvData65</para>
/// </summary>
public class pathData65 : csvDataParent
{
    /// <summary>
    /// These are the 13 column names; fields in each row are matched to them only by position.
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
	/// Each string is a row holding a distance and three four-field groups, with -1 marking an
	/// empty group. Row index follows listed order; distances are not ascending and repeat (130
	/// appears twice), so a distance can map to more than one row.
	/// </summary>
	private string[] _csvDataArray =
{
	"10|26|100|1|1|26|100|1|1|26|100|1|1",
	"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"50|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"65|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"90|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"105|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"130|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"135|21|100|1|1|25|100|1|1|25|100|1|1",
	"150|1014|100|1|1|1013|100|1|1|1013|100|1|1",
	"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"210|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"215|25|100|1|1|40|100|1|1|22|100|1|1",
	"230|1015|100|1|1|1014|100|1|1|1014|100|1|1",
	"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"290|25|100|1|1|25|100|1|1|25|100|1|1",
	"305|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
	"315|1010|100|1|1|1010|100|1|1|1010|100|1|1",
	"316|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
	"329|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
	"340|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"346|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
	"390|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
	"400|1016|100|1|1|1016|100|1|1|1016|100|1|1",
	"405|1001|100|1|1|22|100|1|1|25|100|1|1",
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
	"554|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
	"567|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"580|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
	"591|1014|100|1|1|1013|100|1|1|1014|100|1|1",
	"598|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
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

    private pathData65()
    {
        // Index 0 is "distance" and index 12 is "right_maxNum".
        _AllKey = _csvAllKey.Split('|');
				int row = _csvDataArray.Length;
		_DataArray = new string[row][];
		for(int i=0;i<row;i++)
		{
			// "30|-1|..." becomes ["30","-1",...], so _DataArray[1][1] is "-1".
			_DataArray[i] = _csvDataArray[i].Split('|');
		}

    }

    /// <summary>
    /// volatile lets the unlocked read below see a reference that another thread has just
    /// published.
    /// </summary>
    private static volatile pathData65 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// <para>return data instance</para>
    /// <para>if no data.it will new a instance data.</para>
    /// </summary>
    public static pathData65 Instance()
    {
        if (_instance == null)
        {
            // The lock is taken only while no instance exists yet.
            lock (lockHelper)
            {
                // The second check stops a thread that waited on the lock from building another
                // instance.
                if (_instance == null)
                    _instance = new pathData65();
            }
        }

        return _instance;
    }
	
	public override void print()
	{
		int row = _DataArray.Length;
		// The width is taken from row 0; every row here has 13 fields, so that width fits all of
		// them.
		int col = _DataArray[0].Length;
		
		for (int i=0;i<row;i++)
		{
			// Output looks like "0row: 10 26 100 1 1 ..." with a trailing space.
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
		// This is the live internal array, not a copy.
		return _AllKey;
	}
	
	public override string[][] getDataArray()
	{
		// Changes made through this array affect every later get.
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
			// A case-sensitive exact match; the first hit returns.
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}

		return -1;
	}
	
	/// <summary>
	/// The search is row-major, so the first matching cell decides the result. "-1" first appears
	/// in row 1, column 1, giving "left_type", and "100" first appears in row 0, column 2, giving
	/// "left_frequency".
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
        // An empty string means no cell matched.
        return string.Empty;
	}
	
	
	public override string get(int num,string typeName)
	{

		// num must be a valid row index; a value at or beyond num() throws.
		int _typeNum = getTypeNum(typeName);
		//-1说明没有那么一项
		if(_typeNum == -1)
		{
			// An unknown name is logged, and "-1" comes back, identical to an empty group's
			// filler.
			Debuger.Log(typeName+ "   "+num+"  error");
			return "-1";
		}
		return _DataArray[num][_typeNum];
	}
	
	public override int getInt(int num,string typeName)
	{
		string temp = get(num,typeName);
		// "-1" parses to -1; text that is not numeric throws FormatException.
		return int.Parse(temp);

	}

	public override float getFloat(int num,string typeName)
	{
		string temp = get(num,typeName);
		// This parses the same cell as a float, so "10" becomes 10f.
		return float.Parse(temp);

	}
} 
