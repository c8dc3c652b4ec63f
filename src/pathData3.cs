/*
 * Stores a hard-coded path table as pipe-delimited text and exposes it, via the csvDataParent
 * overrides, as cells found by row position and column name. Construction splits the header into
 * thirteen names and every row into an array of fields, filling _DataArray, which all getters then
 * read. The object is created lazily by Instance(), which keeps one shared copy. get() resolves
 * the column through getTypeNum() before indexing the row, getInt() and getFloat() parse the
 * returned text, and getKeyFromData() scans the grid for a value to report the column that holds
 * it.
 */
using UnityEngine;

public class pathData3 : csvDataParent
{
    /// <summary>
    /// Names for fields 0 to 12 of each row; a cell's meaning comes only from its position matching
    /// a name here.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// Rows with -1 in unused cells. Distances repeat (310, 388, 401 and 406 each appear twice) and
    /// go back down after 449, so rows are reached by index only; the rows after the blank lines
    /// extend the same list.
    /// </summary>
    private string[] _csvDataArray = new string[] {
        "10|26|100|1|1|26|100|1|1|26|100|1|1", 
        "30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "50|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", 
        "70|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", 
        "90|35|100|1|1|-1|-1|-1|-1|40|100|3|3", 
        "100|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", 
        "110|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", 
        "130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "150|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1", 
        "170|1030|100|1|1|-1|-1|-1|-1|1013|100|3|3", 
        "175|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", 
        "190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "240|30|100|1|1|-1|-1|-1|-1|41|100|1|1", 
        "250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "270|33|100|1|1|-1|-1|-1|-1|1016|100|1|1", 
        "290|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", 
        "310|1001|100|1|1|-1|-1|-1|-1|25|100|1|1", 
        "310|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1", 
        "340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "370|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "373|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", 
        "378|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", 
        "383|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", 
        "388|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "388|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1", 
        "401|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1", 
        "413|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1", 
        "425|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1", 
        "437|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", 
        "449|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", 
        "400|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
        "406|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "401|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", 
        "406|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", 
        "411|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", 
        "430|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", 
        "450|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", 
        "470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "490|1001|100|1|1|-1|-1|-1|-1|27|100|1|1", 
        "495|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1", 
        "530|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1", 
        "540|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1", 
        "550|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", 
        "560|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "580|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", 
        "585|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", 
        "590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
        "595|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1", 
        "610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 

        "134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", 
        "247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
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


    private pathData3()
    {
        // Done once per instance; since Instance() builds only one, the strings are split a single
        // time.
        _AllKey = _csvAllKey.Split('|');
        int num1 = _csvDataArray.Length;
        _DataArray = new string[num1][];
        
        for (int i = 0; i < num1; i++)
        { 			
			// Splitting keeps field order, so field j of a row lines up with name j of _AllKey.
			_DataArray[i] = _csvDataArray[i].Split('|');
        }
	}
	
    
    /// <summary>
    /// volatile ensures a non-null reference read by another thread points at a finished object.
    /// </summary>
    static volatile pathData3 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData3 Instance()
    {
        // Lock only while the instance is still missing; the inner check covers a thread that was
        // blocked while another finished creating it.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData3();
            }
        }
        return _instance;
    } 
    
    public override void print()
    {
        int num1 = _DataArray.Length;
        // Width comes from row 0 and is applied to every row; each line is the row index, "row: "
        // and the fields separated by spaces.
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
    /// The caller receives the live array, so modifying it alters later results of get().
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
		// Case-sensitive exact comparison against each name in order; "left_maxNum" returns 4, and
		// unknown names return -1.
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

        // First match wins in row-major order, so a value present in several columns reports the
        // earliest: "100" hits row 0 field 2 and returns "left_frequency", while "1001" first
        // appears in row 2 field 9 and returns "right_type". Nothing found gives an empty string.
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
		// On an unknown column the name and row are logged and "-1" is returned, matching the
		// filler of unused cells. The row index has no bounds check, so values outside 0 to
		// num()-1 throw IndexOutOfRangeException.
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
		
		// "-1" becomes -1, and non-integer text throws FormatException.
		return int.Parse(data);
	}	
	
	public override float getFloat(int num ,string typeName)
	{
	    string data = get(num , typeName);
		
		// Whole-number cells parse directly, e.g. "3" to 3f.
		return float.Parse(data);
	}
	
}
