/// <summary>
/// Holds a fixed table of thirteen-column records and serves its cells as strings or parsed numbers
/// through the csvDataParent overrides. Each record has a leading distance value followed by type,
/// frequency, minNum and maxNum fields for each of the left, middle and right groups. The first
/// call to Instance() runs the private constructor, which splits the header string and every row
/// string on '|' into parallel arrays shared by all callers. From then on, get, getInt and getFloat
/// turn a header name into a column index with getTypeNum and read that column from the requested
/// row. getKeyFromData works the other way, from a cell value back to its header.
/// </summary>
public class pathData22 : csvDataParent
{
    /// <summary>
    /// Header names in column order. After splitting, index 0 is "distance" and index 12 is
    /// "right_maxNum", and these positions are what getTypeNum returns.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Raw rows, each carrying the same 13 '|'-separated fields as the header. Rows are not kept in
    /// distance order, and a distance can repeat (120 appears in two rows), so every lookup here
    /// addresses a row by its position rather than by its distance.
    /// </summary>
    private string[] _csvDataArray = new string[] { "10|26|100|1|1|26|100|1|1|26|100|1|1", "20|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "40|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", "50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "60|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "75|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", "80|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "90|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "110|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "120|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "130|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "120|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "125|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "130|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "122|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "127|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "132|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "140|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "150|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", "182|40|100|4|4|40|100|4|4|40|100|4|4", "180|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "188|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "196|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "204|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "235|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", "200|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "205|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "210|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "202|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "207|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "212|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "265|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", "280|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "285|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "290|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "295|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", "322|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1", "340|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", "368|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3", "397|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", "433|-1|-1|-1|-1|40|100|6|6|40|100|6|6", "505|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1", "282|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "287|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "292|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "300|1013|100|1|1|1013|100|1|1|-1|-1|-1|-1", "320|1013|100|1|1|-1|-1|-1|-1|1013|100|1|1", "340|-1|-1|-1|-1|1013|100|1|1|1013|100|1|1", "355|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "370|1013|100|1|1|1013|100|1|1|-1|-1|-1|-1", "385|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "400|-1|-1|-1|-1|1013|100|1|1|1013|100|1|1", "415|1000|100|1|1|-1|-1|-1|-1|1013|100|1|1", "430|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "445|1013|100|1|1|-1|-1|-1|-1|1000|100|1|1", "460|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "465|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "475|-1|-1|-1|-1|1013|100|1|1|1013|100|1|1", "490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "505|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "510|1001|100|1|1|-1|-1|-1|-1|1001|100|1|1", "510|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "552|40|100|5|5|40|100|5|5|40|100|5|5", "515|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "523|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "525|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "533|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "535|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "543|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "550|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "555|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "560|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
        "565|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "570|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "575|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "595|1010|100|1|1|-1|-1|-1|-1|1010|100|1|1",
    "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1" };

    /// <summary>
    /// Private, so Instance() is the only way to build the table. Every row is split once up front,
    /// so later reads index arrays instead of re-parsing strings, and _DataArray[r][c] lines up
    /// with _AllKey[c].
    /// </summary>
    pathData22()
    {
        _AllKey = _csvAllKey.Split('|');
        int num = _csvDataArray.Length;
        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            // For example, "10|26|100|1|1|26|100|1|1|26|100|1|1" becomes 13 strings, with "10" at
            // column 0 and "1" at column 12.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    /// <summary>
    /// volatile makes the reference written inside the lock visible to threads that read it in the
    /// unlocked first check.
    /// </summary>
    private static volatile pathData22 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Double-checked locking. The outer null test skips the lock once the table exists. The inner
    /// test stops two threads that both saw null from each building its own table.
    /// </summary>
    public static pathData22 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData22();
            }
        }
        return _instance;
    }
    /// <summary>
    /// Logs one line per row, such as "0row: 10 26 100 1 1 26 100 1 1 26 100 1 1 ", using row 0's
    /// column count for every row.
    /// </summary>
    public override void print()
    {
        int num1 = _DataArray.Length; ;
        int num2 = _DataArray[0].Length;
        for (int h = 0; h < num1; h++)
        {
            string s = h + "row: ";
            for (int v = 0; v < num2; v++)
            {
                s += _DataArray[h][v] + " ";
            }
            Debuger.Log(s);
        }
    }
    /// <summary>
    /// Returns the internal header array itself, so a change a caller makes to it is seen by every
    /// later lookup on the shared instance.
    /// </summary>
    public override string[] getKeyArray()
    {
        return _AllKey;
    }
    /// <summary>
    /// Returns the internal jagged array itself rather than a copy, with the same sharing as
    /// getKeyArray.
    /// </summary>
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
    /// Linear, case-sensitive search of the headers. "middle_type" gives 5, while a name not in the
    /// header, such as "Distance", gives -1.
    /// </summary>
    int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }
    /// <summary>
    /// Scans row by row, then left to right within a row, and returns the header of the first cell
    /// whose text equals _data, or an empty string when nothing matches. For "26" the first hit is
    /// row 0, column 1, giving "left_type". For "10" the same row gives "distance".
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int num1 = _DataArray.Length; ;
        int num2 = _DataArray[0].Length;
        for (int h = 0; h < num1; h++)
        {
            for (int v = 0; v < num2; v++)
            {
                if (_DataArray[h][v].Equals(_data))
                {
                    return _AllKey[v];
                }
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// num must be a row position from 0 to num() - 1. An unknown header name is logged and yields
    /// the text "-1", which is the same text many cells hold. For example, get(0, "left_type")
    /// returns "26".
    /// </summary>
    public override string get(int num, string typeName)
    {
        int allkeynum = getTypeNum(typeName);
        if (allkeynum == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][allkeynum];
    }
    /// <summary>
    /// Parses whatever get returns. Row 2 "40|-1|-1|-1|-1|40|100|4|4|…" with "middle_minNum"
    /// (column 7) gives "4", then 4. An unknown header name ends as -1 through get's "-1" fallback.
    /// </summary>
    public override int getInt(int num, string typeName)
    {
        string temp = get(num, typeName);
        return int.Parse(temp);
    }
    /// <summary>
    /// Same path as getInt but parsed as float, so "100" becomes 100f.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string temp = get(num, typeName);
        return float.Parse(temp);
    }
}
