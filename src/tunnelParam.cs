/// <summary>
/// Holds a one-row table of twelve named tuning values, built once from pipe-delimited literals
/// behind a lazily created singleton. Every valid read uses row 0. Values are stored as strings and
/// parsed only when getInt or getFloat is called.
/// </summary>
public class tunnelParam : csvDataParent
{
    private tunnelParam()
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
    /// These twelve names line up with the twelve cells of the single row, so keynum returns 12 and
    /// num returns 1.
    /// </summary>
    private const string _csvAllKey = "maxRadianSpeed|pendulumDuration|playerForwardSpeed|aSpeed|coinGap|maxAngle|tunnelRadius|accelerationSpeed|roateSpeed|roateCount|catchRadius|angleWaterSpot";

    /// <summary>
    /// catchRadius holds "0.3", the only non-integer cell. getInt(0, "catchRadius") throws
    /// FormatException, while getFloat(0, "catchRadius") returns 0.3.
    /// </summary>
    private string[] _csvDataArray = new string[] {
        "3|3|30|3|2|35|4|2|175|2|0.3|35",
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

    private static volatile tunnelParam _instance = null;
    public static tunnelParam Instance()
    {

        if (_instance == null)
        {
            lock (lockHelper)
            {
                // The check is repeated under the lock so that two threads that both found no
                // instance create only one.
                if (_instance == null)
                {
                    _instance = new tunnelParam();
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
                // The first match wins. getKeyFromData("3") returns "maxRadianSpeed" from column
                // 0, although pendulumDuration and aSpeed also hold 3.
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
        // An unknown name logs and returns "-1", so getInt gives -1 and getFloat gives -1 rather
        // than throwing. Any num other than 0 throws IndexOutOfRangeException.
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
        // int.Parse here uses the current culture, which is fine for the integer cells but fails
        // on "0.3".
        return int.Parse(_data);
    }

    /// <summary>
    /// float.Parse uses the invariant culture, so "0.3" is read the same whatever the
    /// device's decimal separator is.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        var _data = get(num, typeName);
        return float.Parse(_data, System.Globalization.CultureInfo.InvariantCulture);
    }




    
}
