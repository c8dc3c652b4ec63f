/*
 * Holds a fixed table of pipe-separated rows and serves it through the csvDataParent overrides.
 * Each row is a distance followed by a type, frequency, minNum and maxNum for each of the slots
 * named left, middle and right. The private constructor splits the key string and every row once,
 * and Instance builds that single object on first use and returns it afterwards. Callers then read
 * cells by row index and column name through get, getInt or getFloat, which find the column with
 * getTypeNum. Rows keep their written order, so distances do not rise across the table and some
 * repeat, such as the two rows at 560.
 */
using System;

/// <summary>
/// csvデータを返すクラス
/// </summary>
public class pathData54 : csvDataParent
{
    //csvColumn名
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    //csvのcolumn名一覧
    private string[] _AllKey;
    //CSVのデータ
    private string[][] _DataArray;
    /// <summary>
    /// Each row must split into the same 13 fields as _csvAllKey, because get indexes a row by the
    /// column position found in the key list.
    /// </summary>
    private string[] _csvDataArray = new string[]{
    "10|26|100|1|1|26|100|1|1|26|100|1|1",
"50|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|-1|-1|-1|-1|41|100|3|3",
"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"300|1007|100|1|1|22|100|1|1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8",
"340|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"360|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"380|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1",
"400|29|100|1|1|1007|100|1|1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
"450|41|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
"460|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"480|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"510|1017|100|1|1|-1|-1|-1|-1|41|100|8|8",
"520|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"560|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"560|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"175|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
"175|-1|-1|-1|-1|32|100|1|1|1013|100|2|2",
"170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"182|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
"185|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"185|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
"188|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"203|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"215|1013|100|1|1|1007|100|1|1|-1|-1|-1|-1",
"223|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"225|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
"228|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"243|-1|-1|-1|-1|-1|-1|-1|-1|1018|100|1|1",
"255|-1|-1|-1|-1|1007|100|1|1|1013|100|1|1",
"263|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
"265|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
"268|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"280|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"290|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
};

    //コンストラクタ
    private pathData54()
    {
        // The key order fixes the column positions: "distance" is 0, "left_type" is 1 and
        // "right_maxNum" is 12.
        _AllKey = _csvAllKey.Split('|');
        int listsize = _csvDataArray.Length;
        _DataArray = new string[listsize][];
        for (int num = 0; num < listsize; num++)
        {
            // Splitting happens only here, so later reads just index arrays; a row with fewer
            // fields would make get throw for the missing columns.
            _DataArray[num] = _csvDataArray[num].Split('|');
        }
    }
    //スレッドセーフなシングルトンパターン
    private static volatile pathData54 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    ///     シングルトン
    /// </summary>
    /// <returns></returns>
    public static pathData54 Instance()
    {
        // This is double-checked locking: the outer test skips the lock once the instance exists,
        // and volatile on _instance makes the finished object visible to other threads.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // The test is repeated inside the lock so that two threads which both saw null
                // build only one instance.
                if (_instance == null)
                    _instance = new pathData54();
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
        // The column count is taken from row 0 alone, which holds because every row has 13 fields.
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
        // This returns the instance's own array, so a caller's writes change what getTypeNum
        // matches for every later call.
        return _AllKey;
    }
    public override string[][] getDataArray()
    {
        // The rows are shared, not copied, so any change made through this array is seen by get
        // and by all other callers.
        return _DataArray;
    }
    public override int num()
    {
        // There are 65 rows in this table, and valid row indices for get run from 0 to num() minus
        // 1.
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
            // The match is exact and case-sensitive, and the first matching column wins.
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
        // The scan goes row by row, then column by column, and returns the key of the first equal
        // cell, so "100" first matches in row 0 at position 2 and gives "left_frequency".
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

        // An empty string means no cell matched.
        return string.Empty;
    }

    public override string get(int num, string typeName)
    {
        int typenum = getTypeNum(typeName);
        // An unknown name is logged and gives "-1", the same text that fills unused slots, so
        // getInt returns -1 in both cases.
        if (typenum == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        // The row index is not checked, so a value outside 0 to num() minus 1 throws
        // IndexOutOfRangeException. For example, get(1, "middle_minNum") reads row
        // "50|-1|-1|-1|-1|40|100|3|3|..." at position 7 and returns "3".
        return _DataArray[num][typenum];
    }
    
    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // int.Parse throws FormatException on text that is not an integer; every cell in this
        // table is an integer string.
        return int.Parse(str);
    }

    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        // The cell is parsed as a float, so "100" gives 100f.
        return float.Parse(str);
    }

}
