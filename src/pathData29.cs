/*
 * Keeps a constant path table written as pipe-separated strings and offers it to csvDataParent
 * callers as text cells, looked up by row index and column name. The private constructor splits
 * the header and each row into _DataArray a single time, and all later reads use that grid. Access
 * goes through Instance(), which creates the single object on first use. get() locates a column
 * through getTypeNum() and returns the raw cell, getInt() and getFloat() parse it, and
 * getKeyFromData() searches the cells for a value and reports the column it sits in.
 */
using UnityEngine;

public class pathData29 : csvDataParent
{
    /// <summary>
    /// Thirteen names whose positions match the thirteen fields of each row; reordering them
    /// relabels every cell.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// Rows with -1 in unused cells. Distances repeat (450 and 485 appear twice) and are not in
    /// ascending order, so a row is identified only by its index; the rows after the blank lines
    /// are part of the same sequence.
    /// </summary>
    private string[] _csvDataArray = new string[] {
        "10|26|100|1|1|26|100|1|1|26|100|1|1", 
        "40|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
        "60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "80|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6", 
        "100|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1", 
        "130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "150|40|100|4|4|-1|-1|-1|-1|1001|100|1|1", 
        "180|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "190|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", 
        "210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "240|40|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1", 
        "265|1016|100|1|1|40|100|4|4|-1|-1|-1|-1", 
        "270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "305|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "330|-1|-1|-1|-1|1013|100|1|1|1016|100|1|1", 
        "355|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
        "370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "380|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1", 
        "390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "410|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "420|40|100|6|6|-1|-1|-1|-1|40|100|10|10", 
        "430|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1", 
        "450|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1", 
        "450|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1", 
        "475|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", 
        "470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "482|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "485|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "485|-1|-1|-1|-1|40|100|10|10|-1|-1|-1|-1", 
        "493|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", 
        "503|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "515|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "523|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", 
        "525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "528|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "543|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "555|-1|-1|-1|-1|-1|-1|-1|-1|40|100|10|10", 
        "563|40|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1", 
        "565|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "568|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", 
        "580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "590|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 

        "134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 

        "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", 
        "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", 
        "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", 
        "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", 
        "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", 
        "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", 
        "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", 
        "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", 
        "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", 
        "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", 
        "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", 
        "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", 
        "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", 
        "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", 
        "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
     }; 


    private pathData29()
    {
        // Parsed once, at construction, so each get() is only an index lookup afterward.
        _AllKey = _csvAllKey.Split('|');
        int num1 = _csvDataArray.Length;
        _DataArray = new string[num1][];
        
        for (int i = 0; i < num1; i++)
        { 			
			// Fields keep their string form; numbers are parsed only when getInt() or getFloat()
			// asks.
			_DataArray[i] = _csvDataArray[i].Split('|');
        }
	}
	
    
    /// <summary>
    /// volatile keeps other threads from seeing the reference before construction finishes.
    /// </summary>
    static volatile pathData29 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData29 Instance()
    {
        // The first null test avoids locking on every call; the second, inside the lock, keeps two
        // racing threads from both constructing.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData29();
            }
        }
        return _instance;
    } 
    
    public override void print()
    {
        int num1 = _DataArray.Length;
        // Field count is taken from row 0 and used for every row, and each logged line starts with
        // the row index, e.g. "3row: 80 ...".
        int num2 = _DataArray[0].Length;
        
        for (int i = 0; i < num1; i++)
        {
            string temp = i + "row: ";
            for (int j = 0; j < num2; j++)
            {
                temp += _DataArray[i][j] + " ";
            }
            Debuger.Log(temp);
        }
    }
    
    /// <summary>
    /// Returns the internal array, not a copy; writes to it are seen by later lookups.
    /// </summary>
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
		// Compares each name exactly; "right_type" yields 9, and an unmatched name yields -1.
		for (int i = 0; i < keynum(); i++)
		{
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}

		return -1;
	}	
	
	//根据表里面的数据返回key
	public override string getKeyFromData(string _data)
	{
		int num1 = _DataArray.Length;
        int num2 = _DataArray[0].Length;

        // Stops at the first matching cell in row-major order, so a value found in several columns
        // reports only the earliest: "100" matches row 0 field 2, giving "left_frequency". No
        // match returns an empty string.
        for (int i = 0; i < num1; i++)
        {
            for (int j = 0; j < num2; j++)
            {
				if(_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
            }
        }
		
		return string.Empty;
	}
	
	//暴露接口 存表
	public override string get(int num ,string typeName)
	{
		int typeNum = getTypeNum(typeName); 
		// A missing column is logged together with the row number and answered with "-1",
		// indistinguishable by value from an unused cell. An out-of-range row index is not caught
		// and throws IndexOutOfRangeException.
		if(typeNum == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		
		return _DataArray[num][typeNum];
	}
	
	public override int getInt(int num ,string typeName)
	{
	    string data = get(num , typeName);
		
		// An unknown column yields -1 through get(); non-numeric cell text throws FormatException.
		return int.Parse(data);
	}	
	
	public override float getFloat(int num ,string typeName)
	{
	    string data = get(num , typeName);
		
		// A cell such as "6" becomes 6f.
		return float.Parse(data);
	}
	
}
