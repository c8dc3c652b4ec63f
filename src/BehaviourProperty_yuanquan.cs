/*
 * Holds a small behaviour table written into the code and serves it through the csvDataParent
 * lookup methods. The private constructor splits the header string and each row string on '|', so
 * column j of any row belongs to header key j. Instance() builds that object once. Lookups by key
 * name go through getTypeNum to find the column, then get, getInt and getFloat read one cell by
 * row index and column.
 */
using UnityEngine;

public class BehaviourProperty_yuanquan : csvDataParent {

    private const string _csvAllKey = @"Id|name|motto|shopid|specialFunction|lvName|sex";

    private string[] _AllKey;

    private string[][] _DataArray;
    
    /// <summary>
    /// Each string is one row, with fields in the same order as _csvAllKey; row index 0 is the
    /// first string.
    /// </summary>
    private string[] _csvDataArray = {
  "1|yuanquan_b1_name|yuanquan_b2_motto|60|1|zhoudongyu_lv_1|female"    };
    
    private BehaviourProperty_yuanquan()
    {
       _AllKey = _csvAllKey.Split('|');
       int n = _csvDataArray.Length;
       _DataArray = new string[n][];
       for (int i = 0; i < n; ++i)
       {    
          _DataArray[i] =  _csvDataArray[i].Split('|');
       }
    }
    
     /// <summary>
     /// Marked volatile so a thread that reads _instance without taking the lock sees a fully
     /// constructed object.
     /// </summary>
     private static volatile BehaviourProperty_yuanquan _instance = null;
     private static readonly object lockHelper = new object();
     public static BehaviourProperty_yuanquan Instance()
     {
         if (_instance == null)
            {
                lock (lockHelper)
                {
                    // The second check inside the lock stops two threads that both passed the
                    // outer check from each building a table.
                    if (_instance == null)
                        _instance = new BehaviourProperty_yuanquan();
                }
            }
        return _instance;
     }
     

    public override void print()
    {
        int n = _DataArray.Length;
        int m = _DataArray[0].Length;
        for (int i = 0; i < n; ++i)
        {
            string temStr = i + "row: ";
            for (int j = 0; j < m; ++j)
            {
				temStr = temStr + _DataArray[i][j] + " ";
            }
            Debuger.Log(temStr);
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

    /// <summary>
    /// Exact, case-sensitive match on the header name, giving -1 when it is absent; for example
    /// "shopid" gives 3.
    /// </summary>
    int getTypeNum(string typeName)
    {
        int num = keynum();
        for (int i = 0; i < num; ++i)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }
	
	//通过数据 搜索属性的 key
    public override string getKeyFromData(string _data)
    {
        int n,m;
		n = _DataArray.Length;
		m = _DataArray[0].Length;
        for (int i = 0; i < n; ++i)
        {
            for (int j = 0; j < m; ++j)
            {
                if (_DataArray[i][j].Equals(_data))                 
                {
                    return _AllKey[j];
                }
            }
        }
        return System.String.Empty;
    }
	
	/// <summary>
    ///返回特定属性 数据 and not is null
    /// </summary>
    public override string get(int num, string typeName)
    {
        int tn = getTypeNum(typeName);
		if(tn == -1)
		{
			Debuger.Log(typeName + "   "  + num + "  error");
            // Returning "-1" makes getInt turn an unknown key into -1 rather than failing. A row
            // index outside the table still throws IndexOutOfRangeException at the read below.
            return "-1";
		}
		return _DataArray[num][tn];
    }
	
	/// <summary>
    ///返回特定属性 数据 int
    /// </summary>
    public override int getInt(int num, string typeName)
    {
        string temStr = get(num,typeName);
		// int.Parse throws FormatException on text cells such as the name column.
		return int.Parse(temStr);
    }
	
	/// <summary>
    ///返回特定属性 数据 float
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string temStr = get(num,typeName);
		return float.Parse(temStr);
    }
    
}
