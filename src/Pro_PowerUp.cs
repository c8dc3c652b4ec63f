/*
 * Holds one row of seven power-up numbers, parsed once from an inline string, and returns them by
 * column name. The shared instance splits the header into names and the row into cells; get finds
 * the column with getTypeNum and reads row num, getInt and getFloat parse that text, and
 * getKeyFromData names the first column holding a value.
 */
using UnityEngine;

public class Pro_PowerUp: csvDataParent
{
    #region
    /// <summary>
    /// The seven names line up with the seven cells of the single row below.
    /// </summary>
    private const string _csvAllKey = "Time_Magnetism|Time_Ghost|Time_DoubleCoin|Time_Shield|Count_Shield|CoinNum_Default|Time_Sprint";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"6|6|10|2|2|1|10",

};

    #endregion
    private Pro_PowerUp() 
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
    /// volatile plus the lock in Instance keep construction to one instance visible to all threads.
    /// </summary>
    private static volatile Pro_PowerUp _instance = null;
    private static readonly object lockHelper = new object();


	public static Pro_PowerUp Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new Pro_PowerUp();  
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
    /// "6" returns Time_Magnetism though Time_Ghost also holds 6; "2" returns Time_Shield before
    /// Count_Shield.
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
        // Only row 0 exists, so num must be 0; getInt(0, "Time_Sprint") gives 10.
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // An unknown name reaches here as "-1" and returns -1.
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
        // Current culture; every cell here is a whole number.
        return float.Parse(s);
		
	}
}
