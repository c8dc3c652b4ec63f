/*
 * Holds a smaller embedded path table, parsed once into column names and row arrays by the private
 * constructor that Instance() triggers on first use. Cell reads resolve the column name to an
 * index by linear search and then index the row directly; getInt and getFloat parse the resulting
 * string. getKeyFromData goes the other way, from a value to the first column holding it.
 */
using UnityEngine;

public class pathData21 : csvDataParent
{
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Distances here rise strictly down the list, from 40 to 600, so row order and distance order
    /// agree; get still indexes by position.
    /// </summary>
    private string[] _csvDataArray = new string[] {
            "40|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
"60|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"80|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"100|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"110|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"140|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
"160|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"170|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"185|21|100|1|1|1009|100|1|1|1009|100|1|1",
"190|40|100|10|10|40|100|3|3|40|100|10|10",
"200|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"205|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
"215|-1|-1|-1|-1|1002|100|1|1|1010|100|1|1",
"230|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
"245|-1|-1|-1|-1|1009|100|1|1|1009|100|1|1",
"270|1002|100|1|1|-1|-1|-1|-1|29|100|1|1",
"300|40|100|5|5|1009|100|1|1|1010|100|1|1",
"330|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
"350|1009|100|1|1|1009|100|1|1|1009|100|1|1",
"380|-1|-1|-1|-1|1010|100|1|1|1002|100|1|1",
"390|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"400|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
"440|-1|-1|-1|-1|1009|100|1|1|-1|-1|-1|-1",
"450|41|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"460|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"480|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
"500|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"520|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"570|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"585|40|100|4|4|1009|100|1|1|-1|-1|-1|-1",
"600|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
        };

    #region Singleton:单件模式
    private pathData21()
    {
        // Fills _AllKey first and then _DataArray; lookups need both, and getTypeNum bounds its
        // loop by keynum(), which reads _AllKey.
        _AllKey = _csvAllKey.Split('|');

        //第一维数组或列表要创建长度
        int num = _csvDataArray.Length;

        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    private static volatile pathData21 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Returns the one instance, building it under lockHelper only when the first, unlocked check
    /// finds null.
    /// </summary>
    public static pathData21 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData21();
            }
        }
        return _instance;
    }
    #endregion Singleton

    public override void print()
    {
        // Row 0's width, 13 fields, is used for all rows, e.g. "0row: 40 -1 -1 ... 1002 100 1 1".
        int t = _DataArray.Length;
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
    /// Because row 0 is scanned first, "-1" yields "left_type", and "40" yields "distance" from row
    /// 0 before the 40 in row 1's right_type column is reached.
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
    /// get(0, "distance") returns "40"; an unknown name is logged with the row and answered with
    /// "-1".
    /// </summary>
    public override string get(int num, string typeName)
    {
        int num2 = getTypeNum(typeName);

        if (num2 == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }

        // num is not range-checked; values outside 0..num()-1 throw IndexOutOfRangeException.
        return _DataArray[num][num2];
    }

    public override int getInt(int num, string typeName)
    {
        string ss = get(num, typeName);
        return int.Parse(ss);
    }
    /// <summary>
    /// Parses get's text as float; getFloat(10, "left_maxNum") gives 10f.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string ss = get(num, typeName);
        return float.Parse(ss);
    }
}
