/*
 * Parses an embedded table of pipe-separated path rows once, inside a private constructor reached
 * only through Instance(), and answers lookups from the resulting header and row arrays. Reads go
 * from get to getTypeNum for the column index, then index the row directly; getInt and getFloat
 * just parse get's string. getKeyFromData runs the other way, from a cell value back to its column
 * name.
 */
using UnityEngine;

public class pathData2 : csvDataParent
{
    /// <summary>
    /// Split once into _AllKey; its 13 names fix the column positions that getTypeNum returns and
    /// that every row string is expected to follow.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Rows keep their listed order, so get's row number is a list position: the 310 entry appears
    /// three times and 327 comes after 335, each a row of its own.
    /// </summary>
    private string[] _csvDataArray = new string[] {
            "10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
"60|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"70|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"100|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"110|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"160|41|100|8|8|40|100|8|8|40|100|8|8",
"170|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"190|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"210|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
"220|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"230|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"250|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"270|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"290|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"310|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"310|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"310|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
"335|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"327|-1|-1|-1|-1|1018|100|1|1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|1014|100|2|2|-1|-1|-1|-1",
"368|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"381|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"394|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"407|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"340|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"350|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"380|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"390|1007|100|1|1|1016|100|1|1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"420|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
"470|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"470|33|100|1|1|-1|-1|-1|-1|1017|100|1|1",
"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|-1|-1|-1|-1|41|100|1|1|1016|100|1|1",
"520|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"530|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
"534|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"550|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"560|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
"580|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"590|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"600|1030|100|1|1|33|100|1|1|-1|-1|-1|-1",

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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        };

    #region Singleton:单件模式
    /// <summary>
    /// Must run before any lookup, since every method reads the two arrays it fills; Instance() is
    /// its only caller.
    /// </summary>
    private pathData2()
    {
        _AllKey = _csvAllKey.Split('|');

        //第一维数组或列表要创建长度
        int num = _csvDataArray.Length;

        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            // Each row is split into its own string array; row 2 becomes
            // {"50","-1",...,"1007","100","1","1"}, still as text.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    /// <summary>
    /// volatile pairs with the lock below, so a thread that reads a non-null _instance outside the
    /// lock also sees the arrays the constructor filled.
    /// </summary>
    private static volatile pathData2 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData2 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData2();
            }
        }
        return _instance;
    }
    #endregion Singleton

    public override void print()
    {
        int t = _DataArray.Length;
        // Every row is printed to the width of row 0; an empty table would throw on this index.
        int t2 = _DataArray[0].Length;
        for(int i = 0 ; i < t ; i++)
        {
            string temp = i + "row: ";
            for (int j = 0; j < t2; j++)
            {
                temp += _DataArray[i][j] + " ";
            }
            Debuger.Log(temp);
        }
    }
    public override string[] getKeyArray()
    {
        return _AllKey;
    }
    public override string[][] getDataArray()
    {
        return this._DataArray;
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
    /// Returns the index of the first exact, case-sensitive match of typeName among the column
    /// names, or -1; "right_type" gives 9, "Right_Type" gives -1.
    /// </summary>
    private int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum() ; i++)
        {
            if (_AllKey[i] == typeName)
                return i;
        }
        return -1;
    }
    /// <summary>
    /// First match wins across rows, then columns, so "1007" is found in row 2 at index 9 and
    /// returns "right_type"; a value found nowhere gives string.Empty.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int t = _DataArray.Length;
        int t2 = _DataArray[0].Length;
        for (int i = 0; i < t; i++)
        {
            for (int j = 0; j < t2; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }

    public override string get(int num, string typeName)
    {
        int num2 = getTypeNum(typeName);

        // An unknown name logs the name and row, then returns "-1", which is also the text of the
        // table's empty cells, so a -1 result can come from either.
        if (num2 == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }

        // No row bounds check: num must lie in 0..num()-1, otherwise IndexOutOfRangeException.
        // get(2, "right_type") returns "1007".
        return _DataArray[num][num2];
    }

    public override int getInt(int num, string typeName)
    {
        string ss = get(num, typeName);
        return int.Parse(ss);
    }
    /// <summary>
    /// get(3, "left_minNum") reads "3" and gives 3f.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string ss = get(num, typeName);
        return float.Parse(ss);
    }
}
