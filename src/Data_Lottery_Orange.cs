/*
 * Holds the twelve-row prize table whose last row is the Orange prize, with the same six columns
 * and lookup methods as the normal lottery table. Instance builds one object on first use, guarded
 * by lockHelper and a second null check. The constructor splits each literal row on '|' into
 * _DataArray. Column names are resolved to positions by getTypeNum before any cell is read.
 */
using System;

public class Data_Lottery_Orange : csvDataParent
{    
    /// <summary>
    /// getTypeNum compares names with ==, so a name must match exactly, including case: "Prob"
    /// finds nothing.
    /// </summary>
    private const string _csvAllKey ="index|name|param|prob|content|description";

    private string[] _AllKey;

    private string[][] _DataArray;
    /// <summary>
    /// Rows 0–10 match the normal table; only row 11 differs. The prob weights total 200, so the
    /// Orange row carries weight 100.
    /// </summary>
    private string[] _csvDataArray = new string[]{"0|Gold|800|25|金币|800金币","1|Car|1|3|汽车道具|1个汽车道具","2|Gold|1200|10|金币|1200金币","3|Magent|1|10|磁铁道具|1个磁铁道具","4|Gold|5000|1|金币|5000金币","5|Motor|1|6|摩托道具|1个摩托道具","6|Gold|2000|2|金币|2000金币","7|Dash|1|5|冲刺道具|1个冲刺道具","8|Gold|500|30|金币|500金币","9|Diamond|10|5|坏猴币|10坏猴币","10|Gold|1500|3|金币|1500金币","11|Orange|1|100|桔子|1个桔子",};
    private Data_Lottery_Orange()
    {
        _AllKey = _csvAllKey.Split('|');
        int nn = _csvDataArray.Length;
        _DataArray = new string[nn][];
        for (int i = 0; i < nn; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    private static volatile Data_Lottery_Orange _instance = null;
    private static readonly object lockHelper = new object();
    public static Data_Lottery_Orange Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new Data_Lottery_Orange();
            }
        }
        return _instance;
    }

    public override void print()
    {
        // Each row is logged as its position, then "row: ", then every field followed by a space,
        // so row 11 starts "11row: 11 Orange 1 100 ". At least one row is needed, since the column
        // count is read from _DataArray[0].
        int nRow = _DataArray.Length;//Array【行数，列数】
        int nCol = _DataArray[0].Length;
        for (int i = 0; i < nRow; i++)
        {
            string rowInfo = i + "row: ";
            for (int j = 0; j < nCol; j++)
            {
                rowInfo += _DataArray[i][j] + " ";
            }
            Debuger.Log(rowInfo);
        }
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
	//获取 typeName在 _AllKey[]数组中的 索引
    private int getTypeNum(string typeName)
    {
		
        // Returns the first position whose name equals typeName, or -1, which get treats as a
        // missing column.
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i]==typeName)
            {
                return i;
            }
        }
        return -1;
    }
    public override string getKeyFromData(string _data)
    {
        int nRow = _DataArray.Length;//Array【行数，列数】
        int nCol = _DataArray[0].Length;

        for (int  i = 0; i < nRow ; i++)
        {
            for (int j = 0; j < nCol; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }
    /// 获取 第num行 typeName列
    /// <param name="num">Number.</param>
    /// <param name="typeName">Type name.</param>
    public override string get(int num, string typeName)
    {
        int nn = getTypeNum(typeName);
        // 列不存在
        if (nn==-1)
        {
            // A missing column is logged and reported as the string "-1", so getInt and getFloat
            // return -1 rather than throwing; for example, getInt(11, "weight") gives -1.
            Debuger.Log(typeName +"   "+num+"  error");
            return "-1";
        }
        return _DataArray[num][nn];
    }
    /// 获取第num行，typeName对应的int
    /// <returns>The int.</returns>
    /// <param name="num">Number.</param>
    /// <param name="typeName">Type name.</param>
    public override int getInt(int num, string typeName)
    {
        // int.Parse throws FormatException on non-numeric cells such as name or content, while
        // getInt(11, "prob") parses "100" to 100.
        string data = get(num, typeName);
        return int.Parse(data);
    }

    public override float getFloat(int num, string typeName)
    {
        string data = get(num, typeName);
        return float.Parse(data);
    }
}
