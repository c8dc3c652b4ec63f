/*
 * Serves a fixed six-row, seven-column string table built from pipe-separated literals through the
 * csvDataParent accessors. Instance creates the single object on first call, using a double null
 * check around lockHelper. The private constructor splits the header into _AllKey and each row
 * into _DataArray at that point. get turns a column name into a position with getTypeNum, then
 * indexes the row. getInt and getFloat parse what get returns, and getKeyFromData maps a cell
 * value back to its column name.
 */
using System;

public class CurrencyTable : csvDataParent
{    
    /// <summary>
    /// Column names in order. A name's position is the column index used for every row, so each
    /// row's fields must follow this order.
    /// </summary>
    private const string _csvAllKey ="distance|index|frequency|Bullion|Three_Bullion|Star|Cup";

    private string[] _AllKey;

    private string[][] _DataArray;
    /// <summary>
    /// Each string is one row, and field j lands under key j: row 0 gives distance 1500 and index
    /// "2+1+1+1+1+1". Index values contain '+', so int.Parse in getInt throws FormatException on
    /// them, and they must be read with get.
    /// </summary>
    private string[] _csvDataArray = new string[]{"1500|2+1+1+1+1+1|5|1|1|2|1","2000|2+2+1+2+1+2|5|2|2|2|2","2500|2+2+1+1+3|5|2|2|2|2","3000|3+2+1+1+2+2|4|2|2|2|2","3500|3+2+4|5|2|2|2|2","4000|4+2+3+2+4|4|2|2|2|2",};
    private CurrencyTable()
    {
        _AllKey = _csvAllKey.Split('|');
        int nn = _csvDataArray.Length;
        _DataArray = new string[nn][];
        for (int i = 0; i < nn; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    /// <summary>
    /// volatile makes the reference written inside the lock visible to threads taking the unlocked
    /// first check.
    /// </summary>
    private static volatile CurrencyTable _instance = null;
    private static readonly object lockHelper = new object();
    public static CurrencyTable Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new CurrencyTable();
            }
        }
        return _instance;
    }

    public override void print()
    {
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

        // Scans row by row, then column by column, and returns the column name of the first equal
        // cell. For example, "5" first matches row 0, column 2, giving "frequency", and "2" first
        // matches row 0, column 5, giving "Star".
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
        string data = get(num, typeName);
        return int.Parse(data);
    }

    public override float getFloat(int num, string typeName)
    {
        string data = get(num, typeName);
        return float.Parse(data);
    }
}
