/// <summary>
/// Supplies a constant thirteen-column table through the csvDataParent overrides, where each row
/// starts with a distance and then holds type, frequency, minNum and maxNum for left, middle and
/// right. Instance() creates one shared object on first use, and its constructor splits the header
/// and each row on '|' into arrays indexed as [row][column]. Lookups by header name go through
/// getTypeNum and get, with getInt and getFloat parsing the resulting text. getKeyFromData finds
/// the header of the first cell holding a given value.
/// </summary>
public class pathData24 : csvDataParent {
    /// <summary>
    /// Column names in order. getTypeNum returns an index into these, with "left_frequency" giving
    /// 2.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// Thirteen fields per row. The order is not by distance (415 comes before 410), and some
    /// distances recur (475, 485 and 600 twice each), so rows are addressed by position.
    /// </summary>
    private string[] _csvDataArray = new string[] {
         "10|26|100|1|1|26|100|1|1|26|100|1|1", "30|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", "50|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
        "70|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1", "90|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "110|-1|-1|-1|-1|40|100|8|8|-1|-1|-1|-1",
        "130|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "138|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "150|-1|-1|-1|-1|-1|-1|-1|-1|21|100|1|1",
        "180|41|100|8|8|40|100|7|7|40|100|7|7", "190|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "220|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "230|-1|-1|-1|-1|-1|-1|-1|-1|40|100|10|10", "250|-1|-1|-1|-1|29|100|1|1|1007|100|1|1", "270|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "300|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
        "310|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", "330|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", "360|41|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1",
        "370|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "390|25|100|1|1|25|100|1|1|25|100|1|1", "415|1029|100|1|1|1029|100|1|1|1029|100|1|1", "428|-1|-1|-1|-1|1029|100|1|1|1029|100|1|1",
        "441|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1", "454|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1", "410|-1|-1|-1|-1|40|100|10|10|29|100|1|1", "430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "475|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "475|1013|100|2|2|-1|-1|-1|-1|32|100|1|1", "470|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
        "482|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "485|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
        "488|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6", "503|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", "515|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "533|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "528|40|100|6|6|-1|-1|-1|-1|1007|100|1|1",
        "543|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", "555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "563|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "565|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "568|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", "580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
        "590|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",     "134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"
       };

    /// <summary>
    /// Private, and run once via Instance(). Afterwards _DataArray[r][c] is the cell under header
    /// _AllKey[c].
    /// </summary>
    pathData24()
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
    /// volatile so a reference published inside the lock is seen by the unlocked null check on
    /// other threads.
    /// </summary>
    private static volatile pathData24 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// Checks for null before and after taking the lock, so creation happens once even when several
    /// threads make the first call together.
    /// </summary>
    public static pathData24 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData24();
            }
        }
        return _instance;
    }
    /// <summary>
    /// Logs one line per row, such as "2row: 50 40 100 3 3 -1 -1 -1 -1 -1 -1 -1 -1 ", with width
    /// taken from row 0.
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
    /// Returns the live header array, so caller changes persist in the shared instance.
    /// </summary>
    public override string[] getKeyArray()
    {
        return _AllKey;
    }
    /// <summary>
    /// Returns the live row arrays, so caller changes persist in the shared instance.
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
    /// Exact, case-sensitive header search, returning -1 when the name is absent.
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
    /// Searches rows in order, and columns left to right within a row. "1007" first appears at row
    /// 1, column 9, so the result is "right_type". No match returns an empty string.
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
    /// num must be from 0 to num() - 1. For an unknown header it logs and returns "-1". For
    /// example, get(1, "right_type") returns "1007".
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
    /// Parses get's text as an integer, so row 5 "110|-1|-1|-1|-1|40|100|8|8|…" with
    /// "middle_maxNum" gives 8.
    /// </summary>
    public override int getInt(int num, string typeName)
    {
        string temp = get(num, typeName);
        return int.Parse(temp);
    }
    /// <summary>
    /// Parses get's text as a float, so "100" gives 100f.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string temp = get(num, typeName);
        return float.Parse(temp);
    }
}
