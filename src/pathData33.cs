/*
 * Holds a fixed table of 13-column rows and serves it through the csvDataParent overrides. The
 * header and rows are split on '|' once, when Instance first builds the object, and stored as
 * jagged string arrays. A lookup turns a column name into its header index, then reads that cell
 * of a row chosen by position; getInt and getFloat parse that cell's text. The constructor is
 * private, so callers must use Instance, and rows are addressed only by their index in the list.
 */
using UnityEngine;
using System;

public class pathData33:csvDataParent
{
   /// <summary>
   /// Header names in column order. After the split, a name's position here is the index get reads,
   /// from distance at 0 to right_maxNum at 12.
   /// </summary>
   private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Each string is one row with 13 pipe-separated fields in header order. Rows keep the order
	/// written here, which is not sorted by the first field, and some first-field values repeat
	/// (310 appears twice), so the row index is the only key.
	/// </summary>
	private string[] _csvDataArray = new string[]{ 
"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"70|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"90|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"110|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"128|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
"150|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"170|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"175|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"190|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
"210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"240|41|100|1|1|30|100|1|1|-1|-1|-1|-1",
"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"270|1016|100|1|1|33|100|1|1|-1|-1|-1|-1",
"290|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"310|25|100|1|1|1001|100|1|1|1001|100|1|1",
"310|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",
"340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"370|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"373|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"378|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"383|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"388|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"400|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"412|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
"424|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"436|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"400|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"406|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"401|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"406|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"411|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"430|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"490|28|100|1|1|1001|100|1|1|-1|-1|-1|-1",
"495|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1",
"530|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"550|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
"560|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"580|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"585|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"595|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",

"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
    /// <summary>
    /// Splits the header and every row once, so later lookups do no parsing.
    /// </summary>
    private pathData33()
    {
        _AllKey = _csvAllKey.Split ('|');
        int Num = _csvDataArray.Length;
        _DataArray = new string[Num][];
        for (int i = 0; i < Num; i++) {
            _DataArray [i] = _csvDataArray [i].Split ('|');
        }
    }

    private static volatile pathData33 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData33 Instance()
    {
        if (_instance == null)
        {
            lock(lockHelper)
            {
                // Checked again inside the lock because another thread may have created the
                // instance between the first check and taking the lock.
                if (_instance == null)
                    _instance = new pathData33();
            }
        }
        return _instance;
    }

    public override void print ()
	{
        int Num = _DataArray.Length;
        // The column count comes from row 0, so every row is assumed to have that many fields.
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
    /// Linear, case-sensitive scan of the header that returns the column index, or -1 when the name
    /// is absent.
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
    /// Scans rows in order and each row's cells left to right, and returns the header name of the
    /// first exact match. For example, "10" matches row 0 column 0 and gives distance, and "-1"
    /// first appears in row 1 column 1 and gives left_type. No match gives an empty string.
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
    /// For example, get(3, "middle_type") resolves to index 5 and reads "40" from row
    /// "70|-1|-1|-1|-1|40|...". num is not range-checked, so a value outside 0..num()-1 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typelistNum = getTypeNum(typeName);
        if (typelistNum == -1)
        {
            // An unknown column is logged and answered with "-1", the same text many cells hold,
            // so callers cannot tell the two apart.
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][typelistNum];
    }
    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // int.Parse throws on non-integer text; an unknown column parses as -1.
        return int.Parse(str);
    }
    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        return float.Parse(str);
    }
}
