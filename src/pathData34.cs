/*
 * Keeps a built-in table of 13-column rows and exposes it through the csvDataParent overrides. The
 * first call to Instance creates the object, which splits the header and each row on '|' into
 * string arrays. Reads map a column name to its header position and then index a row by its place
 * in the list; getInt and getFloat parse the text they get back. No row is found by its distance
 * value.
 */
using UnityEngine;
using System;

public class pathData34:csvDataParent
{
   /// <summary>
   /// Split into _AllKey at construction. The order here fixes each column's index, for example
   /// middle_type at 5 and right_type at 9.
   /// </summary>
   private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// One row per string, 13 fields each, in header order. Rows are not sorted by the first field,
	/// and values repeat (330 twice, 420 three times, 445 twice), so each is a separate row reached
	/// by index.
	/// </summary>
	private string[] _csvDataArray = new string[]{ 
"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"40|-1|-1|-1|-1|1015|100|1|1|-1|-1|-1|-1",
"50|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"70|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"100|-1|-1|-1|-1|41|100|3|3|-1|-1|-1|-1",
"125|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1",
"160|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8",
"170|1010|100|1|1|1001|100|1|1|-1|-1|-1|-1",
"200|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8",
"210|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"230|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6",
"250|-1|-1|-1|-1|1007|100|1|1|1016|100|1|1",
"270|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"280|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"290|1001|100|1|1|1007|100|1|1|1007|100|1|1",
"320|-1|-1|-1|-1|-1|-1|-1|-1|41|100|6|6",
"330|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
"333|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"340|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
"365|-1|-1|-1|-1|1020|100|1|1|-1|-1|-1|-1",
"410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
"420|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
"420|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"439|-1|-1|-1|-1|-1|-1|-1|-1|1018|100|1|1",
"445|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
"445|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|3|3",
"465|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
"460|1010|100|1|1|-1|-1|-1|-1|29|100|1|1",
"493|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"505|1010|100|1|1|-1|-1|-1|-1|1032|100|1|1",
"517|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
"530|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"543|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"556|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
"569|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
"510|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"510|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
"503|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
    /// Only Instance calls this private constructor; it parses all text up front.
    /// </summary>
    private pathData34()
    {
        _AllKey = _csvAllKey.Split ('|');
        int Num = _csvDataArray.Length;
        _DataArray = new string[Num][];
        for (int i = 0; i < Num; i++) {
            _DataArray [i] = _csvDataArray [i].Split ('|');
        }
    }

    private static volatile pathData34 _instance = null;
    private static readonly object lockHelper = new object();
    public static pathData34 Instance()
    {
        if (_instance == null)
        {
            lock(lockHelper)
            {
                // A second check under the lock stops two threads that both passed the outer check
                // from each creating an instance.
                if (_instance == null)
                    _instance = new pathData34();
            }
        }
        return _instance;
    }

    public override void print ()
	{
        int Num = _DataArray.Length;
        // Uses row 0's field count for every row.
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
    /// Returns the first header index equal to typeName by exact, case-sensitive comparison, or -1.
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
    /// Searches row by row, left to right, and returns the column name of the first cell equal to
    /// _data. For example, "1015" first appears in row 2 at index 5 and gives middle_type. An
    /// unmatched value returns an empty string.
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
    /// For example, get(2, "middle_type") maps to column 5 and returns "1015". num is used
    /// unchecked, so an out-of-range row throws.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typelistNum = getTypeNum(typeName);
        if (typelistNum == -1)
        {
            // Logs and returns "-1" for an unknown name, which matches the many cells that already
            // hold -1.
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][typelistNum];
    }
    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // For example, getInt(4, "right_maxNum") reads "3" from row "70|...|40|100|3|3" and
        // returns 3; non-numeric text makes int.Parse throw.
        return int.Parse(str);
    }
    public override float getFloat(int num, string typeName)
    {
        // float.Parse turns "100" into 100; an unknown column gives -1.
        string str = get(num, typeName);
        return float.Parse(str);
    }
}
