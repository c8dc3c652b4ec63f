/*
 * Serves a fixed thirteen-column text table from one shared object: a distance, then type,
 * frequency, minNum and maxNum for each of left, middle and right. Instance() builds the object on
 * first call, and the private constructor splits the header and every row on '|' once. Reads go
 * through get, which maps a column name to an index with getTypeNum and returns that cell of the
 * given row. getInt and getFloat parse the cell, and getKeyFromData maps a value back to its
 * column name.
 */
using System;
using UnityEngine;

public class pathData10 : csvDataParent
{
    /// <summary>
    /// Field n of every row belongs to name n here, so adding or moving a name needs the same
    /// change in every row string.
    /// </summary>
    const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    string[] _AllKey;
    string[][] _DataArray;

    /// <summary>
    /// Rows are not in distance order and distances repeat (110 comes before 95, 130 appears three
    /// times, and a second run restarts at 102), so rows are addressed by position only. A lane
    /// with no entry has -1 in all four of its fields.
    /// </summary>
    string[] _csvDataArray = new string[]{
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"90|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",
		"110|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"95|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"123|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"140|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"150|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
		"160|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
		"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"200|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"205|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
		"215|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
		"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"235|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
		"250|33|100|1|1|-1|-1|-1|-1|1012|100|1|1",
		"250|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
		"260|-1|-1|-1|-1|32|100|1|1|1013|100|1|1",
		"270|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|2|2",
		"280|-1|-1|-1|-1|-1|-1|-1|-1|40|100|2|2",
		"297|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1",
		"305|-1|-1|-1|-1|-1|-1|-1|-1|40|100|2|2",
		"305|-1|-1|-1|-1|1014|100|2|2|-1|-1|-1|-1",
		"315|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1",
		"325|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
		"330|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"335|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"370|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
		"375|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
		"390|40|100|4|4|1013|100|2|2|-1|-1|-1|-1",
		"410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"430|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"440|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"450|32|100|1|1|1007|100|1|1|-1|-1|-1|-1",
		"470|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"490|33|100|1|1|1009|100|1|1|-1|-1|-1|-1",
		"498|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
		"500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"510|40|100|4|4|-1|-1|-1|-1|33|100|1|1",
		"530|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"542|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"550|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"565|-1|-1|-1|-1|1014|100|2|2|41|100|1|1",
		"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"580|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"590|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"600|1015|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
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
	};

    /// <summary>
    /// Private, so Instance() is the only way to get the table; the split arrays are built here
    /// once.
    /// </summary>
    private pathData10()
    {
        _AllKey = _csvAllKey.Split(new char[] { '|' });
        int r = _csvDataArray.Length;
        _DataArray = new string[r][];

        for (int i = 0; i < r; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split(new char[] { '|' });
        }
    }

    private static volatile pathData10 _instance = null;
    private static readonly object lockHelper = new object();

    public static pathData10 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // Checked again under the lock so that a thread that waited while another built
                // the object does not build a second one.
                if (_instance == null)
                {
                    _instance = new pathData10();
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
            // Each logged line is the row index glued to "row: " and then the fields with spaces,
            // e.g. "1row: 50 -1 -1 ...".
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
    /// Linear, case-sensitive match against the header: "middle_type" gives 5, and an unknown name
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
    /// Scans rows in order and columns left to right, and returns the name of the first column
    /// holding an exact match. For "100", row 0 (10|26|100|...) matches at index 2, giving
    /// left_frequency; for "-1", the first hit is row 1 at index 1, giving left_type. No match
    /// gives an empty string.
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
    /// An unknown name is logged and answered with "-1", the same text an empty lane holds; a row
    /// index outside the table throws.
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
        // "-1" from an empty field or an unknown name parses to -1; text that is not an integer
        // makes int.Parse throw.
        return int.Parse(_s);
    }

    public override float getFloat(int num, string typeName)
    {
        string _s = get(num, typeName);
        return float.Parse(_s);
    }
}
