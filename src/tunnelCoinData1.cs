/// <summary>
/// Holds a 13-row table with distance, type, angle and amount columns plus a fifth column whose
/// name is the literal "-1". It is built once from pipe-delimited literals behind a lazily created
/// singleton. Reads turn a column name into an index and index the split row, and type 3 rows carry
/// -1 as amount.
/// </summary>
public class tunnelCoinData1 : csvDataParent
{
    private tunnelCoinData1()
    {

        _AllKey = _csvAllKey.Split('|');
        var _dataNum = _csvDataArray.Length;

        _DataArray = new string[_dataNum][];

        for (var i = 0; i < _dataNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
        }



    /// <summary>
    /// The fifth name is "-1", the same text get returns for an unknown column, so a result of "-1"
    /// from get does not by itself show whether the column exists. For example,
    /// getKeyFromData("-1") returns "-1" from row 0, column 4.
    /// </summary>
    private const string _csvAllKey = "distance|type|angle|amount|-1";

    /// <summary>
    /// Angle cells can be negative, such as "-15". int.Parse accepts these, so getInt(1, "angle")
    /// gives -15.
    /// </summary>
    private string[] _csvDataArray = new string[] {
        "10|2|15|5|-1",
        "30|2|-15|5|-1",
        "50|2|0|13|-1",
        "60|2|15|2|-1",
        "80|2|-15|3|-1",
        "140|3|0|-1|-1",
        "340|3|-15|-1|-1",
        "540|3|0|-1|-1",
        "640|3|15|-1|-1",
        "740|3|0|-1|-1",
        "1000|2|0|5|-1",
        "1100|2|0|5|-1",
        "1200|2|0|5|-1",
    };

    public override void print()
    {
        int dataNum = _DataArray.Length;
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

    private static volatile tunnelCoinData1 _instance = null;
    public static tunnelCoinData1 Instance()
    {

        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new tunnelCoinData1();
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
                if (_DataArray[i][j].Equals(_data))
                {
                    // The first match wins. getKeyFromData("2") returns "type" from row 0, column
                    // 1, because the distance cell in that row is "10".
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }
    public override string get(int num, string typeName)
    {
        int typeNum = getTypeNum(typeName);
        if (typeNum == -1)
        {
            Debuger.Log(typeName+"   " + num + "  error");
            return "-1";

        }
        // num must be between 0 and 12, and anything else throws IndexOutOfRangeException.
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
        return float.Parse(_data);
    }




    
}
