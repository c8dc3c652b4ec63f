/*
 * Keeps a second fixed track-layout table behind the same csvDataParent interface as pathData96,
 * with the same thirteen columns and the same distances but different lane entries. The private
 * constructor splits the column names and row strings once; Instance() creates the single shared
 * object lazily. Name-based reads resolve the column through getTypeNum, and getInt and getFloat
 * parse what get returns.
 */
using UnityEngine;

public class pathData97 : csvDataParent
{
    /// <summary>
    /// Order must match the cells of every row, since a column index found here is used directly on
    /// each row array.
    /// </summary>
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    string[] _AllKey;
    string[][] _DataArray;

    /// <summary>
    /// Rows run in rising distance order; every row needs the same cell count as row 0, which print
    /// and getKeyFromData use as the width.
    /// </summary>
    string[] _csvDataArray = {
					"40|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
					"70|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
					"80|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"100|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
					"120|1009|100|1|1|-1|-1|-1|-1|1010|100|1|1",
					"140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"150|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
					"170|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
					"180|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
					"200|1009|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"210|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
					"220|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
					"240|1009|100|1|1|1002|100|1|1|-1|-1|-1|-1",
					"260|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1",
					"280|40|100|8|8|-1|-1|-1|-1|40|100|8|8",
					"290|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
					"300|-1|-1|-1|-1|1009|100|1|1|-1|-1|-1|-1",
					"320|1009|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"340|-1|-1|-1|-1|1016|100|1|1|1010|100|1|1",
					"360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"390|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
					"400|1002|100|1|1|1002|100|1|1|1002|100|1|1",
					"420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"440|-1|-1|-1|-1|1009|100|1|1|-1|-1|-1|-1",
					"460|1002|100|1|1|40|100|4|4|1010|100|1|1",
					"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
					"480|-1|-1|-1|-1|1016|100|1|1|40|100|6|6",
					"500|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
					"510|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"520|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
					"540|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
					"560|1009|100|1|1|-1|-1|-1|-1|1010|100|1|1",
					"580|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
					"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		};

    /// <summary>
    /// Runs only through Instance(), so each row string is split into cells a single time.
    /// </summary>
    pathData97()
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
    /// The first null test skips the lock once the table exists; the repeat test under the lock
    /// keeps a racing thread from making a second object, and volatile keeps that unlocked read
    /// from seeing a partly built one.
    /// </summary>
    static volatile pathData97 _instance = null;
    static readonly object lockHelper = new object();
    public static pathData97 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData97();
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
    /// Compares each column name exactly and returns its position, or -1 if none matches.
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
    /// Row-major scan that stops at the first match. "40" sits in row 0 under distance, so it
    /// returns distance; "1016" first shows up in row 2 (distance 80) under left_type. No match
    /// gives an empty string.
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
    /// The row is chosen by index, not by distance value. A missing column name is logged and
    /// returns the string "-1", so callers of getInt receive -1 instead of an exception from
    /// parsing.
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
