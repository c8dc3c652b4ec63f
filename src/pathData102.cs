/*
 * Holds a fixed table of thirteen text columns and serves it through a single shared instance.
 * Instance() creates that instance on first call with double-checked locking, and the private
 * constructor splits the header and every row on '|' once. get turns a column name into an index
 * with getTypeNum and reads that cell of a row. getInt and getFloat parse the cell, and
 * getKeyFromData finds the column of the first cell equal to a given value.
 */
using System;
using UnityEngine;

public class pathData102 : csvDataParent
{
    /// <summary>
    /// Thirteen column names; get, getTypeNum and getKeyFromData all depend on this order lining up
    /// with the fields of each row.
    /// </summary>
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    string[] _AllKey;
    string[][] _DataArray;

    /// <summary>
    /// Rows are neither sorted nor unique by distance: 125 precedes 120, 175 precedes 170, 465
    /// follows 565, and 345 and 513 each appear twice. A later run restarts at 134 and another at
    /// 102, so row position, not distance, identifies a row. A lane with no entry holds -1 in all
    /// four fields.
    /// </summary>
    string[] _csvDataArray = new string[]{
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"30|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
		"35|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"45|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"60|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"75|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"90|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"125|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"120|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"150|1000|100|1|1|-1|-1|-1|-1|30|100|1|1",
		"165|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
		"175|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		"170|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"180|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"195|-1|-1|-1|-1|1001|100|1|1|1001|100|1|1",
		"210|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"225|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
		"240|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
		"255|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"270|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"285|1000|100|1|1|32|100|1|1|-1|-1|-1|-1",
		"295|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"300|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
		"315|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"320|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
		"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"340|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"345|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"345|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"360|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
		"375|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"390|1017|100|1|1|-1|-1|-1|-1|1001|100|1|1",
		"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|-1|-1|-1|-1|27|100|1|1|-1|-1|-1|-1",
		"435|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
		"445|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"455|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"460|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"487|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"500|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"513|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
		"518|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"526|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
		"539|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
		"552|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
		"565|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"465|-1|-1|-1|-1|1007|100|1|1|1001|100|1|1",
		"480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"495|1010|100|1|1|1007|100|1|1|-1|-1|-1|-1",
		"513|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
		"525|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
		"540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"570|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"579|29|100|1|1|-1|-1|-1|-1|40|100|4|4",
		"585|-1|-1|-1|-1|1010|100|1|1|33|100|1|1",
		"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
		"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
		"559|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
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
	};

    /// <summary>
    /// The only constructor is private; Instance() calls it once and keeps the result.
    /// </summary>
    private pathData102()
    {
        _AllKey = _csvAllKey.Split(new char[] { '|' });
        int r = _csvDataArray.Length;
        _DataArray = new string[r][];

        for (int i = 0; i < r; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split(new char[] { '|' });
        }
    }

    /// <summary>
    /// Holds the one shared instance; volatile keeps the unlocked null check in Instance() from
    /// seeing a half-built object.
    /// </summary>
    private static volatile pathData102 _instance = null;
    private static readonly object lockHelper = new object();

    public static pathData102 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // Re-checked under the lock so that only the first thread to get the lock builds
                // the table.
                if (_instance == null)
                {
                    _instance = new pathData102();
                }
            }
        }
        return _instance;
    }

    public override void print()
    {
        int r = _DataArray.Length;
        int c = _DataArray[0].Length;
        string s;
        // Writes one log line per row, prefixed with its index, so 0row is the first row in the
        // array.
        for (int i = 0; i < r; i++)
        {
            s = i + "row: ";
            for (int j = 0; j < c; j++)
            {
                s += _DataArray[i][j] + " ";
            }
            Debuger.Log(s);
        }
    }
    public override string[] getKeyArray() { return _AllKey; }
    public override string[][] getDataArray() { return _DataArray; }
    public override int num()
    {
        return _DataArray.Length;
    }
    public override int keynum()
    {
        return _AllKey.Length;
    }
    /// <summary>
    /// Exact, case-sensitive search of the header; "right_maxNum" gives 12 and an unmatched name
    /// gives -1.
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
    /// Stops at the first equal cell in row order, then column order, so the earliest row wins over
    /// the column that is wanted. For "30", the row starting 150 holds 30 as a right_type, but row
    /// 1 begins with 30 and is reached first, giving distance. With no match the result is
    /// string.Empty.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int r = _DataArray.Length;
        int l = _DataArray[0].Length;
        for (int i = 0; i < r; i++)
        {
            for (int j = 0; j < l; j++)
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
    /// Unknown column names are logged with the row number and return "-1"; a row index past the
    /// end throws IndexOutOfRangeException.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typeid = getTypeNum(typeName);
        if (-1 == typeid)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][typeid];
    }

    public override int getInt(int num, string typeName)
    {
        string _s = get(num, typeName);
        // Throws if the cell is not an integer string; the "-1" fallback from get parses to -1.
        return int.Parse(_s);
    }

    public override float getFloat(int num, string typeName)
    {
        string _s = get(num, typeName);
        // float.Parse uses the current culture; the integer-only cells here read the same under
        // any culture.
        return float.Parse(_s);
    }
}
