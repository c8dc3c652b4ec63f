/*
 * Builds, on the first call to Instance(), a table from embedded pipe-separated rows: the header
 * becomes 13 column names and each row a string array, both kept for the life of the instance.
 * Lookups go from row position and column name to a cell string (get), optionally parsed to int or
 * float, or from a cell value back to the first column holding it (getKeyFromData).
 */
using UnityEngine;

public class pathData20 : csvDataParent
{
    /// <summary>
    /// The column order here is the field order inside each row string; get relies on the two
    /// matching position by position.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Listed order is row order: 220 and 430 each appear twice, 570 appears on both sides of 580,
    /// and later distances such as 134 and 102 follow 590, each line its own row.
    /// </summary>
    private string[] _csvDataArray = new string[] {
            "10|26|100|1|1|26|100|1|1|26|100|1|1",
"90|28|100|1|1|25|100|1|1|27|100|1|1",
"110|1013|100|1|1|1013|100|1|1|1013|100|1|1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"140|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
"150|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"160|-1|-1|-1|-1|1014|100|1|1|27|100|1|1",
"170|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"180|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3",
"188|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"205|1001|100|1|1|25|100|1|1|-1|-1|-1|-1",
"210|1015|100|2|2|1001|100|1|1|-1|-1|-1|-1",
"215|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"220|-1|-1|-1|-1|1001|100|1|1|1012|100|1|1",
"220|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
"228|29|100|1|1|1001|100|1|1|-1|-1|-1|-1",
"230|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"250|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
"260|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|3|3",
"265|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"270|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"288|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"310|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"320|-1|-1|-1|-1|27|100|1|1|1007|100|1|1",
"325|-1|-1|-1|-1|33|100|1|1|25|100|1|1",
"330|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"337|-1|-1|-1|-1|-1|-1|-1|-1|1015|100|3|3",
"345|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"370|28|100|1|1|-1|-1|-1|-1|1014|100|2|2",
"375|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"380|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
"387|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"425|33|100|1|1|-1|-1|-1|-1|27|100|1|1",
"430|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"475|-1|-1|-1|-1|27|100|1|1|-1|-1|-1|-1",
"479|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
"480|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"483|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
"485|1013|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"528|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"530|-1|-1|-1|-1|33|100|1|1|33|100|1|1",
"540|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
"550|-1|-1|-1|-1|1000|100|1|1|33|100|1|1",
"555|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"560|-1|-1|-1|-1|30|100|1|1|30|100|1|1",
"570|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"570|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1",
"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        };

    #region Singleton:单件模式
    /// <summary>
    /// Splits every row eagerly but converts nothing to numbers, so a malformed cell only surfaces
    /// when getInt or getFloat reads it.
    /// </summary>
    private pathData20()
    {
        _AllKey = _csvAllKey.Split('|');

        //第一维数组或列表要创建长度
        int num = _csvDataArray.Length;

        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            // Row 2, "110|1013|...", becomes an array whose indexes 1, 5 and 9 all hold "1013".
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    private static volatile pathData20 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Lazy creation with a double null check: the outer test skips the lock once the instance
    /// exists, and the inner one, under the lock, keeps a racing second thread from constructing
    /// again.
    /// </summary>
    public static pathData20 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData20();
            }
        }
        return _instance;
    }
    #endregion Singleton

    public override void print()
    {
        int t = _DataArray.Length;
        int t2 = _DataArray[0].Length;
        for(int i = 0 ; i < t ; i++)
        {
            // Builds one line per row, prefixed with its index, e.g. "2row: 110 1013 100 1 1 ...".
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
    /// <summary>
    /// Hands out the same jagged array the lookups use, so changes made through it reach every
    /// later get.
    /// </summary>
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
    private int getTypeNum(string typeName)
    {
        // keynum() is re-evaluated on each pass; it returns _AllKey.Length, 13 here, so "distance"
        // resolves to 0 and "right_maxNum" to 12.
        for (int i = 0; i < keynum() ; i++)
        {
            if (_AllKey[i] == typeName)
                return i;
        }
        return -1;
    }
    /// <summary>
    /// Because the scan starts at row 0, column 0, "1013" resolves to "left_type" from row 2 even
    /// though the value also sits in the middle and right columns; a value that equals a distance,
    /// like "10", returns "distance".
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

    /// <summary>
    /// get(9, "right_maxNum") maps to column 12 and returns "5"; a misspelt name is logged with the
    /// row and answered with "-1", the same text as an empty cell.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int num2 = getTypeNum(typeName);

        if (num2 == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }

        return _DataArray[num][num2];
    }

    /// <summary>
    /// int.Parse throws FormatException on non-integer text; getInt(9, "right_maxNum") gives 5.
    /// </summary>
    public override int getInt(int num, string typeName)
    {
        string ss = get(num, typeName);
        return int.Parse(ss);
    }
    public override float getFloat(int num, string typeName)
    {
        string ss = get(num, typeName);
        return float.Parse(ss);
    }
}
