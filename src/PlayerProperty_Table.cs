/*
 * Maps six ids to behaviour table names, parsed once from inline strings, and serves cells by row
 * index and column name. The shared instance splits the header and each row on '|'; get finds a
 * column through getTypeNum and reads the cell, getInt and getFloat parse it, and getKeyFromData
 * names the first column holding a value.
 */
using UnityEngine;

public class PlayerProperty_Table: csvDataParent
{
    #region
    /// <summary>
    /// Three columns share the name "-1", so getTypeNum can reach only the first of them, index 2.
    /// </summary>
    private const string _csvAllKey = "id|behaviour_table|-1|-1|-1";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"xuzheng|BehaviourProperty_xuzheng|-1|-1|-1",
"huangbo|BehaviourProperty_huangbo|-1|-1|-1",
"beautifulgirl|BehaviourProperty_beautifulgirl|-1|-1|-1",
"shenminv|BehaviourProperty_shenminv|-1|-1|-1",
"zhoudongyu|BehaviourProperty_zhoudongyu|-1|-1|-1",
"yuanquan|BehaviourProperty_yuanquan|-1|-1|-1",

};

    #endregion
    private PlayerProperty_Table() 
    {
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
 
    }
    private static volatile PlayerProperty_Table _instance = null;
    private static readonly object lockHelper = new object();


	/// <summary>
	/// Returns the one instance, building it under lockHelper on the first call.
	/// </summary>
	public static PlayerProperty_Table Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new PlayerProperty_Table();  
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
    /// "-1" returns the key "-1" from row 0, column 2; an id such as "huangbo" returns id.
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
        // get(4, "behaviour_table") returns "BehaviourProperty_zhoudongyu"; a row outside 0 to 5
        // throws.
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // The id and behaviour_table cells are not numbers, so int.Parse throws FormatException on
        // them; an unknown name gives -1.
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
        // Parses with the current culture; only the "-1" cells hold numbers.
        return float.Parse(s);
		
	}
}
