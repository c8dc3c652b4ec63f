/// <summary>
/// Holds a fixed table of 35 rows by 13 columns, built from pipe-delimited string literals and
/// reached through a lazily created singleton. The private constructor splits the header into
/// column names and each row into cells, once. Readers turn a column name into an index and then
/// index the row array. Reads take no lock. getKeyArray and getDataArray return the arrays
/// themselves, so a write through them changes what every later read sees.
/// </summary>
public class pathData98 : csvDataParent
{
    private pathData98()
    {

        _AllKey = _csvAllKey.Split('|');
        // The field initializer for _csvDataArray runs before this constructor body, so the row
        // literals are already assigned here.
        var _dataNum = _csvDataArray.Length;

        _DataArray = new string[_dataNum][];

        for (var i = 0; i < _dataNum; i++)
        {
            // Split keeps every segment and trims nothing. A row with fewer cells than the 13
            // header names makes get throw for its missing columns.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
        }



    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

    private string[] _csvDataArray = new string[] {
        "40|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
        "70|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
        "80|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
        "100|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
        "120|1010|100|1|1|1009|100|1|1|-1|-1|-1|-1",
        "140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "150|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
        "170|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
        "180|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
        "200|-1|-1|-1|-1|1009|100|1|1|-1|-1|-1|-1",
        "210|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
        "220|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "240|-1|-1|-1|-1|1009|100|1|1|1002|100|1|1",
        "260|-1|-1|-1|-1|-1|-1|-1|-1|21|100|1|1",
        "280|40|100|8|8|40|100|8|8|-1|-1|-1|-1",
        "290|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
        "300|-1|-1|-1|-1|-1|-1|-1|-1|1009|100|1|1",
        "320|-1|-1|-1|-1|1009|100|1|1|-1|-1|-1|-1",
        "340|1010|100|1|1|-1|-1|-1|-1|1016|100|1|1",
        "360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "390|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "400|1002|100|1|1|1002|100|1|1|1002|100|1|1",
        "420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "440|-1|-1|-1|-1|-1|-1|-1|-1|1009|100|1|1",
        "460|1010|100|1|1|1002|100|1|1|40|100|4|4",
        "470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "480|40|100|6|6|-1|-1|-1|-1|1016|100|1|1",
        "500|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "510|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
        "520|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1",
        "540|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1",
        "560|1010|100|1|1|1009|100|1|1|-1|-1|-1|-1",
        "580|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
        "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    };

    public override void print()
    {
        int dataNum = _DataArray.Length;
        // The width is taken from row 0, so print needs at least one row.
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

    private static volatile pathData98 _instance = null;
    public static pathData98 Instance()
    {

        if (_instance == null)
        {
            lock (lockHelper)
            {
                // This second check inside the lock means two threads that both saw null above
                // still construct only once. volatile makes the finished object visible to threads
                // that skip the lock.
                if (_instance == null)
                {
                    _instance = new pathData98();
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
                // The scan goes row by row, left to right, and returns the column name of the
                // first equal cell. For example, getKeyFromData("40") returns "distance" from row
                // 0, column 0, before any later lane column holding 40 is reached. A null or
                // unmatched value returns string.Empty.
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
        // Only the column name is checked. An unknown name logs and returns "-1", which getInt
        // turns into -1, while any num outside 0 to 34 throws IndexOutOfRangeException. For
        // example, get(4, "left_type") reads row 4, column 1 and gives "1010".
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
        // This parses with the current culture. Every cell here is an integer literal, so "-1" and
        // "1002" parse directly.
        return int.Parse(_data);
    }

    public override float getFloat(int num, string typeName)
    {
        var _data = get(num, typeName);
        return float.Parse(_data);
    }




    
}
