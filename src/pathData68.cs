/*
 * Serves a fixed 68-row, 13-column table from one lazily built singleton. Instance creates the
 * object on first use, and its private constructor splits the header into column names and each
 * row literal into fields. get, getInt and getFloat read one cell by row index and column name,
 * getKeyFromData searches values back to a column name, and print, num and keynum report the
 * table's contents and size.
 */
using UnityEngine;
//this file is created by tools,don't edit it unless you know what you are doing.

public class pathData68 : csvDataParent
{
	////////这个变量保存一个csv的文件数据，目前在这里设置，以后通过加载csv文件【目前加载的方法是在编辑器运行阶段通过工具生成这个文件】
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;	//保存每一个城堡的路线
	/// <summary>
	/// Rows stay in listed order and are addressed by that position; two rows may share a distance,
	/// as the two rows at 410 do, and each keeps its own index.
	/// </summary>
	private string[] _csvDataArray = new string[]{
"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"80|-1|-1|-1|-1|102|100|1|1|41|100|3|3",
"90|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"110|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"130|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1",
"160|40|100|10|10|40|100|10|10|-1|-1|-1|-1",
"180|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8",
"190|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"210|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"215|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
"230|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1",
"250|29|100|1|1|1007|100|1|1|-1|-1|-1|-1",
"270|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
"300|41|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
"310|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"360|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
"410|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"475|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
"475|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
"470|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"482|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"488|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1",
"503|29|100|1|1|1007|100|1|1|-1|-1|-1|-1",
"515|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"523|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"533|41|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
"528|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"543|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"563|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"565|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
"568|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"590|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
"593|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
"300|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
"350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
"400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
"430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
"470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
"500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
"540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
"590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};
    ///////////////////////////////////////////////////////////////////////////
    private pathData68()
    {
        _AllKey = _csvAllKey.Split('|');
        int arrayNum = _csvDataArray.Length;
        _DataArray = new string[arrayNum][];
     	for(int i = 0; i < arrayNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    #region 保证单实例
    private static volatile pathData68 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Returns the one shared instance, building it under lockHelper on the first call; the second
    /// null test inside the lock keeps threads that raced past the first test from making a second
    /// copy.
    /// </summary>
    public static pathData68 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData68();
            }
        }
        return _instance;
    }
    #endregion

   public override void print()
    {
    	int arrayRow = _DataArray.Length;
        int arrayCol = _DataArray[0].Length;
    	for(int i=0; i<arrayRow; i++)
        {
            string str = i+"row: ";
            for(int j = 0; j<arrayCol; j++)
            {
                str = str + _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
        }
    }

    public override string[] getKeyArray()
    {
        return _AllKey;
    }

    /// <summary>
    /// Returns the internal jagged array, not a copy, so changes a caller makes are seen by every
    /// later get on this singleton.
    /// </summary>
    public override string[][] getDataArray()
    {
        return _DataArray;
    }

    /// <summary>
    /// Row count, 68 here, so valid row indexes run 0 to 67.
    /// </summary>
    public override int num()
    {
        return _DataArray.Length;
    }

    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// Returns the first index whose name equals typeName exactly, or -1; with these unique names
    /// right_type maps to 9.
    /// </summary>
    private int getTypeNum(string typeName)
    {
        for(int i=0; i<keynum(); i++)
        {
            if(_AllKey[i]==typeName)
            {
                return i;
            }
        }
        return -1;
    }
	/// <summary>
	/// Only whole fields match and the earliest occurrence decides: "10" is first met as the
	/// distance of row 0, so it returns distance rather than left_minNum; "41" returns right_type
	/// from row 3; a value found nowhere returns an empty string.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int arrayRow = _DataArray.Length;
        int arrayCol = _DataArray[0].Length;
    	for(int i=0; i<arrayRow; i++)
        {
            for(int j = 0; j<arrayCol; j++)
            {
                if(_DataArray[i][j].Equals(_data))
                {
                	return _AllKey[j];
                }
            }
        }
        return string.Empty;
	}
    /// <summary>
    /// A name that is not a column is logged with the row index and yields the text "-1"; a known
    /// name reads the cell directly, so get(3, "middle_type") returns "102" from the row at
    /// distance 80.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typeNum = getTypeNum(typeName);
        if(typeNum == -1)
        {
            Debuger.Log(typeName+"   "+num+"  error");
            return "-1";
        }
        return _DataArray[num][typeNum];
    }

    public override int getInt(int num,string typeName)
    {
        string str = get(num, typeName);
        // getInt(8, "left_minNum") reads "10" from the row at distance 160 and returns 10;
        // non-integer text makes int.Parse throw FormatException.
        return int.Parse(str);
    }

    public override float getFloat(int num,string typeName)
    {
        string str = get(num, typeName);
        // float.Parse follows the current culture's number format.
        return float.Parse(str);
    }

}
