/*
 * Holds five distance and speed pairs, parsed once from inline strings, and returns cells by row
 * index and column name. The shared instance splits the header and each row on '|'; get maps
 * distance or speed to column 0 or 1 via getTypeNum and reads that cell, getInt and getFloat parse
 * it, and getKeyFromData names the first column holding a value.
 */
using UnityEngine;

public class PlayerSpeed: csvDataParent
{
    #region
    private const string _csvAllKey = "distance|speed";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"0|25",
"1800|30",
"3600|35",
"5400|40",
"7200|45",

};

    #endregion
    private PlayerSpeed() 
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
    /// Built on the first Instance call and reused after; volatile publishes it to lock-free
    /// readers.
    /// </summary>
    private static volatile PlayerSpeed _instance = null;
    private static readonly object lockHelper = new object();


	public static PlayerSpeed Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new PlayerSpeed();  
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
	    // Width comes from row 0, so the table needs at least one row.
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
    /// "0" returns distance from row 0; "30" returns speed from row 1, since no distance cell is
    /// "30".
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
        // get(2, "speed") returns "35"; a row outside 0 to 4 throws.
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // getInt(3, "distance") gives 5400; an unknown name yields -1 through the "-1" text.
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
        // Current culture; all cells here are whole numbers.
        return float.Parse(s);
		
	}
}
