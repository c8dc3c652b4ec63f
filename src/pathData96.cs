/*
 * Holds a fixed track-layout table in memory and serves it through the csvDataParent accessors.
 * The constructor splits the column names and every row string into a jagged array once, and
 * Instance() builds that single object on first use. Each row holds a distance, then type,
 * frequency, minNum and maxNum for the left, middle and right lanes, with distances rising from 40
 * to 600.
 */
using UnityEngine;

//赛道生成
public class pathData96 : csvDataParent
{
    /// <summary>
    /// Column names in the same order as the cells of each row; getTypeNum maps a name to its index
    /// here, so reordering this list without the rows would shift every lookup.
    /// </summary>
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    string[] _AllKey;
    string[][] _DataArray;

    /// <summary>
    /// One row per distance; each must keep thirteen cells, because print and getKeyFromData take
    /// the column count from row 0.
    /// </summary>
    string[] _csvDataArray = {
					"40|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"70|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
					"80|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
					"100|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"120|-1|-1|-1|-1|1010|100|1|1|1009|100|1|1",
					"140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"150|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
					"170|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"180|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"200|-1|-1|-1|-1|-1|-1|-1|-1|1009|100|1|1",
					"210|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
					"220|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
					"240|1002|100|1|1|-1|-1|-1|-1|1009|100|1|1",
					"260|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"280|-1|-1|-1|-1|40|100|8|8|40|100|8|8",
					"290|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"300|1009|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"320|-1|-1|-1|-1|-1|-1|-1|-1|1009|100|1|1",
					"340|1016|100|1|1|1010|100|1|1|-1|-1|-1|-1",
					"360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"390|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
					"400|1002|100|1|1|1002|100|1|1|1002|100|1|1",
					"420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"440|1009|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"460|40|100|4|4|1010|100|1|1|1002|100|1|1",
					"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"480|1016|100|1|1|40|100|6|6|-1|-1|-1|-1",
					"500|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
					"510|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
					"520|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
					"540|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"560|-1|-1|-1|-1|1010|100|1|1|1009|100|1|1",
					"580|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
					"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		};

    /// <summary>
    /// Private, so Instance() is the only way to build the table, and the parsing runs once here
    /// rather than on each lookup.
    /// </summary>
    pathData96()
    {
        _AllKey = _csvAllKey.Split('|');
        int rowNum = _csvDataArray.Length;
        _DataArray = new string[rowNum][];
        for (int i = 0; i < rowNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// volatile keeps the unlocked first check from seeing a half-built object, and the second
    /// check inside the lock stops two threads from both creating one.
    /// </summary>
    static volatile pathData96 _instance = null;
    static readonly object lockHelper = new object();
    public static pathData96 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData96();
            }
        }
        return _instance;
    }

    public override void print()
    {
        int rowNum = _DataArray.Length;
        int colNum = _DataArray[0].Length;
        for (int i = 0; i < rowNum; i++)
        {
            string str = i + "row: ";
            for (int j = 0; j < colNum; j++)
            {
                str += _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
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
    /// Linear search with exact, case-sensitive equality; returns -1 when no column matches.
    /// </summary>
    int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Scans rows, then columns, and returns the column name of the first equal cell. For example
    /// "1016" first appears in row 2 (distance 80) under right_type; a value in no cell yields an
    /// empty string.
    /// </summary>
    public override  string getKeyFromData(string _data)
    {
        int rowNum = _DataArray.Length;
        int colNum = _DataArray[0].Length;
        for (int i = 0; i < rowNum; i++)
        {
            for (int j = 0; j < colNum; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }


    /// <summary>
    /// num is a row index from 0 to num()-1, not a distance. An unknown column name is logged and
    /// answered with "-1", which getInt then parses to -1.
    /// </summary>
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
        string str = get(num, typeName);
        return int.Parse(str);
    }

    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        return float.Parse(str);
    }
}
