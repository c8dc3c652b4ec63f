/*
 * Keeps a fixed table of path rows as pipe-separated text and serves it through one lazily built
 * instance. The private constructor splits the header into column names and each row into a field
 * array; every lookup then reads those two arrays, which this class never changes. Callers take
 * the instance from Instance() and read cells by row position and column name through get, getInt
 * or getFloat, all resolving the name with the same linear search.
 */
using UnityEngine;

public class pathData19 : csvDataParent
{
    /// <summary>
    /// Column names in field order; field i of every row belongs to name i, so the header and the
    /// rows must keep the same order and count.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Row index is position in this list, not distance: distances are not ascending across it and
    /// some repeat (470, 510), with each copy staying its own row.
    /// </summary>
    private string[] _csvDataArray = new string[] {
            "10|26|100|1|1|26|100|1|1|26|100|1|1",
"50|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"80|32|100|1|1|25|100|1|1|1010|100|1|1",
"90|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"120|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"130|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"145|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
"150|-1|-1|-1|-1|1013|100|1|1|30|100|1|1",
"160|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"170|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"180|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"200|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"227|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"230|40|100|4|4|-1|-1|-1|-1|1017|100|1|1",
"250|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"270|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"290|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"293|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"310|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
"330|1001|100|1|1|1015|100|2|2|-1|-1|-1|-1",
"350|40|100|4|4|-1|-1|-1|-1|27|100|1|1",
"370|1007|100|1|1|-1|-1|-1|-1|32|100|1|1",
"390|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"410|1017|100|1|1|-1|-1|-1|-1|30|100|1|1",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"465|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"470|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"470|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
"480|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
"490|-1|-1|-1|-1|1014|100|2|2|40|100|4|4",
"510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|1013|100|1|1|-1|-1|-1|-1|1016|100|1|1",
"516|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"519|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1",
"570|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"590|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"600|-1|-1|-1|-1|32|100|1|1|32|100|1|1",
"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",

			"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
    private pathData19()
    {
        _AllKey = _csvAllKey.Split('|');

        //第一维数组或列表要创建长度
        int num = _csvDataArray.Length;

        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    private static volatile pathData19 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Builds the instance on the first call and returns it afterwards; the second null check,
    /// under the lock, stops two threads that both saw null from each constructing one.
    /// </summary>
    public static pathData19 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData19();
            }
        }
        return _instance;
    }
    #endregion Singleton

    /// <summary>
    /// Logs each row as e.g. "0row: 10 26 100 ...", using row 0's field count as the width for
    /// every row.
    /// </summary>
    public override void print()
    {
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
    /// <summary>
    /// Returns the live arrays rather than copies, so a caller writing into them changes what every
    /// later get sees.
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
        for (int i = 0; i < keynum() ; i++)
        {
            if (_AllKey[i] == typeName)
                return i;
        }
        return -1;
    }
    /// <summary>
    /// Returns the column name of the first cell equal to _data, scanning rows then fields, or
    /// string.Empty if no cell matches. The distance column counts too: "1001" is first met in row
    /// 1 at index 5, giving "middle_type".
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
    /// Example: get(3, "right_type") maps the name to column 9 and returns "1010". An unknown name
    /// is logged and answered with "-1"; a row outside 0..num()-1 throws IndexOutOfRangeException.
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
    /// Parses get's text, so get(0, "left_type") gives 26 and an unknown column gives -1.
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
