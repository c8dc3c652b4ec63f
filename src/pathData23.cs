/// <summary>
/// Provides a fixed thirteen-column table in which each row pairs a distance with type, frequency,
/// minNum and maxNum fields for left, middle and right, exposed through the csvDataParent
/// overrides. A lazily created single instance splits the header and all row strings on '|' when
/// first requested. Reads then go through get, which finds the column for a header name and indexes
/// the chosen row, and getInt and getFloat parse that text. getKeyFromData maps a cell's text back
/// to the header of the first column where it occurs.
/// </summary>
public class pathData23 : csvDataParent
{
    /// <summary>
    /// Header names in column order, from "distance" at index 0 to "right_maxNum" at index 12.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Raw rows with 13 '|'-separated fields each. Rows are not sorted by distance and 130 occurs
    /// in two rows, so rows are reached by position only.
    /// </summary>
    private string[] _csvDataArray = new string[] { "10|26|100|1|1|26|100|1|1|26|100|1|1","40|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","80|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","100|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","120|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","125|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","130|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","122|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","127|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","132|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","205|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","140|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","175|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","180|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","172|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","177|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","182|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","220|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","225|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","230|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","222|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","227|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","232|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","240|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","270|40|100|4|4|1001|100|1|1|-1|-1|-1|-1","280|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","290|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","310|-1|-1|-1|-1|1001|100|1|1|33|100|1|1","315|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","320|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","330|-1|-1|-1|-1|1001|100|1|1|33|100|1|1","340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","350|33|100|1|1|1001|100|1|1|-1|-1|-1|-1","355|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","360|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","370|33|100|1|1|1001|100|1|1|-1|-1|-1|-1","380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","390|-1|-1|-1|-1|1001|100|1|1|33|100|1|1","395|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","400|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","410|-1|-1|-1|-1|1001|100|1|1|33|100|1|1","430|33|100|1|1|1001|100|1|1|-1|-1|-1|-1","435|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","440|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","450|33|100|1|1|1001|100|1|1|-1|-1|-1|-1","460|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","470|-1|-1|-1|-1|1000|100|1|1|33|100|1|1","490|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","500|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","532|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","550|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","555|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","560|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","552|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","557|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","562|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","580|1017|100|1|1|-1|-1|-1|-1|33|100|1|1","585|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","590|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","582|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","587|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","592|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"   };

    /// <summary>
    /// Only reachable through Instance(). It fills _DataArray so that cell [r][c] belongs to header
    /// _AllKey[c].
    /// </summary>
    pathData23()
    {
        _AllKey = _csvAllKey.Split('|');
        int num = _csvDataArray.Length;
        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    /// <summary>
    /// Marked volatile so the unlocked read in Instance() sees a reference assigned under the lock
    /// by another thread.
    /// </summary>
    private static volatile pathData23 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// The first null test avoids locking after creation. The second, made under lockHelper, keeps
    /// two racing first callers from each constructing a table.
    /// </summary>
    public static pathData23 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData23();
            }
        }
        return _instance;
    }
    /// <summary>
    /// Writes one log line per row, such as "1row: 40 -1 -1 -1 -1 40 100 3 3 -1 -1 -1 -1 ", with
    /// the field count taken from row 0.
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
    /// Hands out the internal header array, not a copy, so edits by a caller affect this shared
    /// instance.
    /// </summary>
    public override string[] getKeyArray()
    {
        return _AllKey;
    }
    /// <summary>
    /// Hands out the internal row arrays, not copies, with the same sharing as getKeyArray.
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
    /// Returns the header's index by exact, case-sensitive match, or -1 when no header matches.
    /// "right_type" gives 9.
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
    /// The first match in row-major order decides the header. "40" is not in row 0 but is column 0
    /// of row 1, so the result is "distance", even though "40" also sits in type columns further
    /// down. An unmatched value returns an empty string.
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
    /// Expects num between 0 and num() - 1. An unknown name logs the name and row and returns "-1".
    /// For example, get(4, "middle_type") returns "1000" from row "100|-1|-1|-1|-1|1000|…".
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
    /// get(1, "middle_maxNum") gives "3", which parses to 3.
    /// </summary>
    public override int getInt(int num, string typeName)
    {
        string temp = get(num, typeName);
        return int.Parse(temp);
    }
    /// <summary>
    /// Parses get's text as a float, so "100" gives 100f, and an unknown header gives -1f.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string temp = get(num, typeName);
        return float.Parse(temp);
    }
}
