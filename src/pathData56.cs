/*
 * Holds a fixed table of pipe-separated rows with the 13 path columns and serves it through
 * csvDataParent. The constructor splits keys and rows once, and Instance keeps the single object.
 * get resolves a column name to a position with getTypeNum and indexes the requested row, while
 * getInt and getFloat parse the result. Here the distances rise from 40 to 600 without repeats.
 */
using System;

/// <summary>
/// csvデータを返すクラス
/// </summary>
public class pathData56 : csvDataParent
{
    //csvColumn名
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    //csvのcolumn名一覧
    private string[] _AllKey;
    //CSVのデータ
    private string[][] _DataArray;
    /// <summary>
    /// Every row must split into 13 fields in the order of _csvAllKey.
    /// </summary>
    private string[] _csvDataArray = new string[]{
    "40|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"70|-1|-1|-1|-1|-1|-1|-1|-1|41|100|5|5",
"80|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
"100|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"110|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"140|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
"160|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"185|1009|100|1|1|-1|-1|-1|-1|1016|100|1|1",
"200|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"215|1010|100|1|1|21|100|1|1|1002|100|1|1",
"230|40|100|10|10|40|100|6|6|40|100|10|10",
"245|1009|100|1|1|-1|-1|-1|-1|1009|100|1|1",
"270|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
"300|1010|100|1|1|40|100|5|5|1009|100|1|1",
"330|-1|-1|-1|-1|29|100|1|1|40|100|5|5",
"350|1009|100|1|1|1009|100|1|1|1009|100|1|1",
"380|1002|100|1|1|1010|100|1|1|-1|-1|-1|-1",
"390|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"400|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
"440|40|100|5|5|1009|100|1|1|-1|-1|-1|-1",
"460|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"490|41|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
"500|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"530|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
"540|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"570|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"585|40|100|4|4|1009|100|1|1|-1|-1|-1|-1",
"600|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1"
};

    //コンストラクタ
    private pathData56()
    {
        // Column positions follow this split, from "distance" at 0 to "right_maxNum" at 12.
        _AllKey = _csvAllKey.Split('|');
        int listsize = _csvDataArray.Length;
        _DataArray = new string[listsize][];
        for (int num = 0; num < listsize; num++)
        {
            // Rows are split only once, so later reads are plain array indexing.
            _DataArray[num] = _csvDataArray[num].Split('|');
        }
    }
    //スレッドセーフなシングルトンパターン
    private static volatile pathData56 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    ///     シングルトン
    /// </summary>
    /// <returns></returns>
    public static pathData56 Instance()
    {
        // This is double-checked locking: volatile plus the inner re-check yields one instance
        // even when threads race on the first call.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData56();
            }
        }
        return _instance;
    }

    /// <summary>
    ///     データを表示する関数
    /// </summary>
    public override void print()
    {
        int rownum = _DataArray.Length;
        // The width of row 0 is used for all rows, since each has 13 fields.
        int colnum = _DataArray[0].Length;
        for (int i = 0; i < rownum; i++)
        {
            string str = i + "row: ";
            for (int j = 0; j < colnum; j++)
            {
                str += _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
        }
    }

    public override string[] getKeyArray()
    {
        // The instance's own key array is returned, and a caller's changes to it affect
        // getTypeNum.
        return _AllKey;
    }
    public override string[][] getDataArray()
    {
        // The shared rows are returned, not a copy.
        return _DataArray;
    }
    public override int num()
    {
        // There are 31 rows in this table.
        return _DataArray.Length;
    }
    public override int keynum()
    {
        return _AllKey.Length;
    }

    //キーから対応した列番号を得る
    private int getTypeNum(string typeName)
    {
        int colnum = keynum();
        for (int i = 0; i < colnum; i++)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    public override string getKeyFromData(string _data)
    {
        int rownum = _DataArray.Length;
        int colnum = _DataArray[0].Length;
        // The scan is row-major, so "100" first matches in row 0 at position 10 and yields
        // "right_frequency".
        for (int i = 0; i < rownum; i++)
        {
            for (int j = 0; j < colnum; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }

        // An empty string means nothing matched.
        return string.Empty;
    }

    public override string get(int num, string typeName)
    {
        int typenum = getTypeNum(typeName);
        // An unknown name logs and returns "-1", the same text as an unused slot.
        if (typenum == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        // The row index is not checked; for example, get(0, "right_type") returns "1016".
        return _DataArray[num][typenum];
    }
    
    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // This throws FormatException if the cell is not an integer.
        return int.Parse(str);
    }

    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        // "1016" parses to 1016f.
        return float.Parse(str);
    }

}
