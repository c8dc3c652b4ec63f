/*
 * Holds eight rows, each a cityNum followed by four outcityNum columns of 0 or 1, parsed once from
 * inline strings. The shared instance splits the header and each row on '|'; get resolves a column
 * name with getTypeNum and reads the cell, getInt and getFloat parse it, and getKeyFromData maps a
 * value back to the first column holding it.
 */
using UnityEngine;

public class PatchesRandomizerList: csvDataParent
{
    #region
    private const string _csvAllKey = "cityNum|outcityNum1|outcityNum2|outcityNum3|outcityNum4";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"1|0|0|0|1",
"1|1|0|0|0",
"1|0|0|1|0",
"1|0|1|0|0",
"2|1|0|0|0",
"2|0|1|0|0",
"2|0|0|1|0",
"2|0|0|0|1",

};

    #endregion
    private PatchesRandomizerList() 
    {
        // Each row string splits into five cells lined up with the five header names.
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
 
    }
    private static volatile PatchesRandomizerList _instance = null;
    private static readonly object lockHelper = new object();


	/// <summary>
	/// Double-checked locking: the outer check skips the lock once built, the inner one keeps a
	/// racing thread from building a second instance.
	/// </summary>
	public static PatchesRandomizerList Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new PatchesRandomizerList();  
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
    /// "0" returns outcityNum1 from row 0 and "2" returns cityNum from row 4, since rows are
    /// scanned before columns.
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
        // Rows run 0 to 7; get(5, "outcityNum2") returns "1".
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // An unknown column reaches here as "-1" and comes back as -1.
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
        // Uses the current culture; the cells are whole numbers.
        return float.Parse(s);
		
	}
}
