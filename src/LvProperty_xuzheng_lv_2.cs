/*
 * Builds a five-row level table from inline strings and returns cells by row index and column
 * name. The lazily created shared instance splits the header and each row on '|' once, in its
 * constructor. get maps a name to a column through getTypeNum and indexes the row; getInt and
 * getFloat parse that text, and getKeyFromData maps a cell value back to a column name.
 */
using UnityEngine;

public class LvProperty_xuzheng_lv_2: csvDataParent
{
    #region
    private const string _csvAllKey = "Lv|hp|doubleGoldPercentage|tranTimeGainPercentage|propTimeGainPercentage";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"1|1|0.2|0.2|0.2",
"2|2|0.4|0.4|0.4",
"3|3|0.6|0.6|0.6",
"4|4|0.8|0.8|0.8",
"5|5|1|1|1",

};

    #endregion
    private LvProperty_xuzheng_lv_2() 
    {
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
 
    }
    /// <summary>
    /// volatile lets other threads see the finished instance once the unlocked first null check
    /// passes.
    /// </summary>
    private static volatile LvProperty_xuzheng_lv_2 _instance = null;
    private static readonly object lockHelper = new object();


	public static LvProperty_xuzheng_lv_2 Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new LvProperty_xuzheng_lv_2();  
			}  
		} 
		return _instance;
	}  
	
	/// <summary>
	/// 测试数据是否已储存。
	/// </summary>
	public override void print()
	    {
        int row = _DataArray.Length;
	    // Width is read from row 0, so at least one row must exist, and the other rows are read to
	    // that same width.
	    int coln = _DataArray[0].Length;
		for(int i = 0; i < row; i++)
		{
			string info = i + "row: ";
			for(int j = 0; j < coln; j++)
			{
				info += _DataArray[i][j] + " ";
			}
			Debuger.Log(info);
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

    
    private int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum(); ++i)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns the column of the first equal cell in row-then-column order: "0.4" first occurs in
    /// row 1 under doubleGoldPercentage; no match gives an empty string.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int row = _DataArray.Length;
        int coln = _DataArray[0].Length;
        for (int i = 0; i < row; ++i)
        {
            for (int j = 0; j < coln; ++j)
            {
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
        int typenum = getTypeNum(typeName);
        if (typenum == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        // num is 0-based, so Lv 1 is row 0; a row outside 0 to 4 throws IndexOutOfRangeException.
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // Decimal cells such as "0.2" make int.Parse throw FormatException, so only Lv and hp
        // parse here.
        return int.Parse(s);
    }  

    /// <summary>
    /// Gets the float.
    /// </summary>
    /// <returns>浮点数</returns>
    /// <param name="typeName">字段名</param>
    /// <param name="num">行号</param>
	public override float getFloat(int num, string typeName)
	{
        string s = get(num, typeName);
        // Invariant culture keeps the dot separator in "0.2" valid whatever the device locale.
        return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		
	}
}
