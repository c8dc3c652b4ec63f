/// <summary>
/// Holds a second fixed 35-row table under the same 13 lane column names as pathData98. It is built
/// once from pipe-delimited literals and reached through a lazily created singleton. A cell is
/// found by turning a column name into an index and then indexing the row. The returned key and
/// data arrays are the stored ones, not copies made here.
/// </summary>
public class pathData99 : csvDataParent
{
    private pathData99()
    {

        _AllKey = _csvAllKey.Split('|');
        // _csvDataArray is filled by its field initializer before this body runs. That is why its
        // length is available here.
        var _dataNum = _csvDataArray.Length;

        _DataArray = new string[_dataNum][];

        for (var i = 0; i < _dataNum; i++)
        {
            // Each row is split independently. Every row must keep the 13-cell layout of
            // _csvAllKey, because get indexes a row by the header's column position without
            // checking the row's length.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
        }



    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

    private string[] _csvDataArray = new string[] {
        "40|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
        "60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "70|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
        "80|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
        "100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "110|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
        "120|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
        "150|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
        "160|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
        "180|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
        "200|-1|-1|-1|-1|40|100|5|5|1010|100|1|1",
        "220|1009|100|1|1|1009|100|1|1|-1|-1|-1|-1",
        "240|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
        "260|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
        "270|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
        "280|1010|100|1|1|-1|-1|-1|-1|1009|100|1|1",
        "300|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "320|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
        "340|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
        "350|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
        "360|1002|100|1|1|1002|100|1|1|-1|-1|-1|-1",
        "380|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
        "400|-1|-1|-1|-1|-1|-1|-1|-1|1009|100|1|1",
        "420|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "440|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
        "460|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
        "480|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "510|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
        "520|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "540|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "550|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "570|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "580|1002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    };

    public override void print()
    {
        int dataNum = _DataArray.Length;
        // The cell count per row comes from row 0, so an empty table would make print throw here.
        int keyNum = _DataArray[0].Length;
        for (int i = 0; i < dataNum; i++)
        {
            string str = (i + "row: ");
            for (int j = 0; j < keyNum; j++) str += _DataArray[i][j] + " ";
            Debuger.Log(str);
        }

    }
    private static readonly object lockHelper = new object();
    private string[] _AllKey;
    private string[][] _DataArray;

    private static volatile pathData99 _instance = null;
    public static pathData99 Instance()
    {

        if (_instance == null)
        {
            lock (lockHelper)
            {
                // This is rechecked under the lock so that threads racing past the first test
                // create only one table. The volatile field lets later unlocked reads see the
                // fully built object.
                if (_instance == null)
                {
                    _instance = new pathData99();
                }
            }
        }
        return _instance;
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

    private int getTypeNum(string typeName)
    {
        int _keyLine = keynum();
        for (int i = 0; i < _keyLine; i++)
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
        int _num = _DataArray.Length;
        int _col = _DataArray[0].Length;
        for (int i = 0; i < _num; i++)
        {
            for (int j = 0; j < _col; j++)
            {
                // The first equal cell in row-major order decides the result. For example, "41"
                // first appears in row 2, column 9, so getKeyFromData("41") returns "right_type"
                // even though later rows hold 41 in other columns.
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
        int typeNum = getTypeNum(typeName);
        // An unknown column logs and returns "-1" instead of throwing, and num is not
        // range-checked. For example, get(10, "middle_minNum") reads row 10, column 7 and gives
        // "5", while get(35, "distance") throws IndexOutOfRangeException.
        if (typeNum == -1)
        {
            Debuger.Log(typeName+"   " + num + "  error");
            return "-1";

        }
        return _DataArray[num][typeNum];
    }

    public override int getInt(int num, string typeName)
    {
        var _data = get(num, typeName);
        return int.Parse(_data);
    }

    public override float getFloat(int num, string typeName)
    {
        var _data = get(num, typeName);
        // float.Parse here uses the current culture. That only matters for cells containing a
        // decimal point, and this table has none.
        return float.Parse(_data);
    }




    
}
