/*
 * Holds a six-row grid of small integers under five columns, type1 to type5, parsed once from
 * inline strings. The shared instance splits the header and each row on '|'; get maps a column
 * name to an index with getTypeNum and reads that cell in the requested row, getInt and getFloat
 * parse it, and getKeyFromData returns the column of the first cell equal to a value.
 */
using UnityEngine;

public class MenInBlackStrategy: csvDataParent
{
    #region
    private const string _csvAllKey = "type1|type2|type3|type4|type5";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"1|2|2|1|1",
"1|1|1|2|2",
"2|3|3|3|3",
"-1|-1|2|2|2",
"-1|-1|-1|1|1",
"-1|-1|-1|-1|2",

};

    #endregion
    /// <summary>
    /// Rows keep every cell, including the "-1" entries, so all six rows split into five cells.
    /// </summary>
    private MenInBlackStrategy() 
    {
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
 
    }
    private static volatile MenInBlackStrategy _instance = null;
    private static readonly object lockHelper = new object();


	public static MenInBlackStrategy Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new MenInBlackStrategy();  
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
    /// Searches row by row: "3" first appears in row 2 under type2, and "-1" in row 3 under type1.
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
            // Also "-1" for an unknown name, so getInt returns -1 both here and for a stored "-1"
            // cell, such as row 3 of type1.
            return "-1";
        }
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // getInt(2, "type3") reads "3" and returns 3; a row index outside 0 to 5 throws in get.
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
        // Parses with the current culture; every cell here is a whole number.
        return float.Parse(s);
		
	}
}
