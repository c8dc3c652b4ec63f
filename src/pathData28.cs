/*
 * Holds a fixed path table as pipe-separated row strings and serves it through the csvDataParent
 * overrides as a grid of text cells, addressed by row index and column name. The constructor
 * splits the thirteen column names and every row once, and every read after that goes through the
 * resulting _DataArray. Instance() lazily builds the one shared object that callers reach the
 * table through. get() turns a column name into an index with getTypeNum(), getInt() and
 * getFloat() parse that cell's text, and getKeyFromData() runs the reverse lookup from a cell
 * value to the column name holding it.
 */
using UnityEngine;

public class pathData28 : csvDataParent
{
    /// <summary>
    /// Column names in cell order: name i labels field i of every row, so each row string must keep
    /// exactly this order and count of fields.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// Source rows; -1 fills unused cells. Distances are neither sorted nor unique (475 and 485
    /// each appear twice), so rows are only reachable by position, and the rows after each blank
    /// line simply continue the same array.
    /// </summary>
    private string[] _csvDataArray = new string[] {
        "10|26|100|1|1|26|100|1|1|26|100|1|1", 
        "40|40|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1", 
        "60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "80|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1", 
        "100|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "150|-1|-1|-1|-1|1001|100|1|1|40|100|6|6", 
        "180|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "190|1001|100|1|1|40|100|6|6|-1|-1|-1|-1", 
        "220|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "245|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "240|-1|-1|-1|-1|-1|-1|-1|-1|40|100|8|8", 
        "265|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1", 
        "270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "305|25|100|1|1|40|100|6|6|-1|-1|-1|-1", 
        "330|1013|100|1|1|1016|100|1|1|-1|-1|-1|-1", 
        "350|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "355|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
        "370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "380|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "390|-1|-1|-1|-1|-1|-1|-1|-1|40|100|8|8", 
        "410|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", 
        "420|-1|-1|-1|-1|40|100|10|10|-1|-1|-1|-1", 
        "430|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1", 
        "450|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "475|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "475|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "482|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", 
        "485|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1", 
        "485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "493|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "503|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", 
        "515|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "523|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", 
        "525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "528|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "543|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1", 
        "555|-1|-1|-1|-1|40|100|10|10|-1|-1|-1|-1", 
        "563|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "565|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "568|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "590|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", 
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


    private pathData28()
    {
        // Splitting once here means later lookups never re-parse strings, and the row split below
        // keeps each field at the same index as its name.
        _AllKey = _csvAllKey.Split('|');
        int num1 = _csvDataArray.Length;
        _DataArray = new string[num1][];
        
        for (int i = 0; i < num1; i++)
        { 			
			// Each row gets its own array, so a row with fewer fields than columns goes unnoticed
			// here and only fails later when a missing index is read.
			_DataArray[i] = _csvDataArray[i].Split('|');
        }
	}
	
    
    /// <summary>
    /// volatile lets a thread that sees a non-null reference also see the instance as fully built.
    /// </summary>
    static volatile pathData28 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData28 Instance()
    {
        // Double-checked locking: the outer test skips the lock once the instance exists, and the
        // inner test stops a thread that waited on the lock from building a second copy.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData28();
            }
        }
        return _instance;
    } 
    
    public override void print()
    {
        int num1 = _DataArray.Length;
        // Every row is printed with the width of row 0, which relies on all rows having its field
        // count; the first line reads "0row: 10 26 100 1 1 ..." with a trailing space.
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
    /// Hands back the stored array itself, so a caller writing into it changes what get() returns
    /// from then on.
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
		// Linear, exact and case-sensitive match over the names; "middle_type" returns 5, and any
		// other spelling returns -1.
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

        // Walks rows top to bottom and fields left to right, returning on the first equal cell, so
        // the answer depends on where the value first appears: "100" first matches row 0 field 2
        // and gives "left_frequency", "10" gives "distance". An empty string means no cell
        // matched.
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
		// An unknown column is logged with its row number and answered with "-1", the same text
		// the table stores in unused cells, so getInt() reads it as -1. The row index is not
		// checked: anything outside 0 to num()-1 throws IndexOutOfRangeException.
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
		
		// "-1" parses to -1; text that is not an integer throws FormatException.
		return int.Parse(data);
	}	
	
	public override float getFloat(int num ,string typeName)
	{
	    string data = get(num , typeName);
		
		// Integer cells such as "100" parse to 100f.
		return float.Parse(data);
	}
	
}
