/*
 * Stores a fixed table of 13-column rows and answers csvDataParent queries from it. Instance
 * creates the single object on first use, and the constructor splits the header and every row on
 * '|'. A lookup finds the column index from its header name and reads that cell of the row at the
 * given position; getInt and getFloat parse the result. Row position, not the distance field,
 * selects a row.
 */
using UnityEngine;
using System;

public class pathData35:csvDataParent
{
   /// <summary>
   /// The position of each name after splitting is its column index, for example left_type at 1 and
   /// right_type at 9.
   /// </summary>
   private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Each string holds 13 pipe-separated fields in header order. The list is unsorted by the
	/// first field and repeats some values (330, 420, 445, 510), so rows are told apart only by
	/// index.
	/// </summary>
	private string[] _csvDataArray = new string[]{ 
"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"40|1015|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"70|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"100|41|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"125|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"130|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"160|-1|-1|-1|-1|41|100|8|8|-1|-1|-1|-1",
"170|1001|100|1|1|-1|-1|-1|-1|1010|100|1|1",
"200|41|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1",
"210|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
"230|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6",
"250|1007|100|1|1|1016|100|1|1|-1|-1|-1|-1",
"270|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"280|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"290|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
"320|-1|-1|-1|-1|41|100|6|6|-1|-1|-1|-1",
"330|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
"333|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"340|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"365|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
"420|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"439|-1|-1|-1|-1|1018|100|1|1|-1|-1|-1|-1",
"445|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"445|-1|-1|-1|-1|1014|100|3|3|-1|-1|-1|-1",
"465|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
"493|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"505|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
"517|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"530|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
"543|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
"556|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"569|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"510|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
"503|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"525|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",


"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"559|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",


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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
    /// <summary>
    /// The constructor is private, so Instance is the only way in; all parsing happens here, once.
    /// </summary>
    private pathData35()
    {
        _AllKey = _csvAllKey.Split ('|');
        int Num = _csvDataArray.Length;
        _DataArray = new string[Num][];
        for (int i = 0; i < Num; i++) {
            _DataArray [i] = _csvDataArray [i].Split ('|');
        }
    }

    private static volatile pathData35 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData35 Instance()
    {
        if (_instance == null)
        {
            lock(lockHelper)
            {
                // Rechecked under the lock so concurrent first calls still create only one
                // instance.
                if (_instance == null)
                    _instance = new pathData35();
            }
        }
        return _instance;
    }

    public override void print ()
	{
        int Num = _DataArray.Length;
        // The field count of row 0 is used for all rows.
        int KeyNum = _DataArray[0].Length;

        for(int i = 0;i<Num;i++)
        {
            string valstr = (i) + "row: ";
            for (int j = 0; j < KeyNum; j++)
            {
                valstr += _DataArray[i][j] + " ";
            }
            Debuger.Log(valstr);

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
    public override int num()//the length of csvDataArray
    {
        return _DataArray.Length;
    }
    public override int keynum()//the length of csv AllKey
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// Exact, case-sensitive linear search of the header that returns the index, or -1 when not
    /// found.
    /// </summary>
    private int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i] == typeName)
                return i;
        }
        return -1;
    }
    /// <summary>
    /// Returns the header name for the first cell equal to _data, scanning rows in order and cells
    /// left to right. For example, "1015" first occurs in row 2 at index 1 and yields left_type. No
    /// match yields an empty string.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int Num = _DataArray.Length;
        int KeyNum = _DataArray[0].Length;
        for (int i = 0; i < Num; i++)
        {
            for (int j = 0; j < KeyNum; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                    return _AllKey[j];
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// For example, get(3, "right_type") resolves to index 9 and returns "40" from row
    /// "50|-1|...|40|100|3|3". An out-of-range num throws because the row is not checked.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typelistNum = getTypeNum(typeName);
        if (typelistNum == -1)
        {
            // An unknown name is logged and gives "-1", the same text as the many -1 cells.
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][typelistNum];
    }
    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // Throws if the cell is not an integer; an unknown column gives -1.
        return int.Parse(str);
    }
    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        // Parses the same cell text as a float, so "100" becomes 100.
        return float.Parse(str);
    }
}
