/*
 * Holds a fixed thirteen-column table and hands it out through a single instance that Instance()
 * creates on first use. The constructor splits the header and each row string on '|', and no
 * method here writes to the result afterwards. get resolves a column name with getTypeNum and
 * indexes the row, getInt and getFloat parse what get returns, and getKeyFromData searches cells
 * for a value.
 */
using System;
using UnityEngine;

public class pathData100 : csvDataParent
{
    /// <summary>
    /// Header names whose positions match the fields of each row below; getTypeNum searches this
    /// order.
    /// </summary>
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    string[] _AllKey;
    string[][] _DataArray;

    /// <summary>
    /// Rows here rise in distance from 40 to 600 with no repeats, but nothing in the class checks
    /// or relies on that order.
    /// </summary>
    string[] _csvDataArray = new string[]{
		"40|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
		"60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"80|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
		"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"110|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"120|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"150|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"160|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
		"180|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"200|1010|100|1|1|-1|-1|-1|-1|40|100|5|5",
		"220|-1|-1|-1|-1|1009|100|1|1|1009|100|1|1",
		"240|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
		"260|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
		"270|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"280|1009|100|1|1|1010|100|1|1|-1|-1|-1|-1",
		"300|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1",
		"320|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
		"340|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"350|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"360|-1|-1|-1|-1|1002|100|1|1|1002|100|1|1",
		"380|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
		"400|1009|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"440|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
		"460|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
		"480|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"510|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"520|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"540|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"550|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"570|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"580|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"
	};

    private pathData100()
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
    /// Read outside the lock on every call; volatile keeps that read from seeing the reference
    /// before the constructor's writes.
    /// </summary>
    private static volatile pathData100 _instance = null;
    private static readonly object lockHelper = new object();

    public static pathData100 Instance()
    {
        if (_instance == null)
        {
            // Taken only while the instance is still null, so later calls skip locking entirely.
            lock (lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new pathData100();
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
    /// Returns the header position of an exact, case-sensitive name, for example 0 for "distance"
    /// and 12 for "right_maxNum", or -1.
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
    /// Returns the column of the first cell equal to _data, scanning row by row. For "100", row 0
    /// (40|-1|...|1002|100|1|1) matches at index 10, giving right_frequency; a value found nowhere
    /// gives string.Empty.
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
    /// A missing column is logged with the row number and returns "-1"; num past the last row
    /// throws.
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
        // Parses whatever get returned, so an unknown column also comes back as -1.
        return int.Parse(_s);
    }

    public override float getFloat(int num, string typeName)
    {
        string _s = get(num, typeName);
        return float.Parse(_s);
    }
}
