/*
 * Holds a fixed table of pipe-delimited rows and serves it through the csvDataParent overrides.
 * Each row is a distance followed by type, frequency, minNum and maxNum for a left, a middle and a
 * right group. The private constructor splits the header and every row once, and Instance() lazily
 * creates the one shared object, so code outside the class can only reach the table through
 * Instance(). Reads turn a column name into its index with getTypeNum and then index the row by
 * position; getInt and getFloat parse the string that get returns. Rows keep their declared order,
 * which is not sorted by distance and repeats some distances, so callers address rows by index.
 */
using UnityEngine;

public class pathData42 : csvDataParent
{
    /// <summary>
    /// The split order of this header fixes each column's index: distance is 0, left_type 1,
    /// middle_type 5, right_type 9 and right_maxNum 12.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

    /// <summary>
    /// Column names in header order, filled by the constructor; getTypeNum and getKeyFromData map
    /// between names and positions through it.
    /// </summary>
    private string[] _AllKey;
    /// <summary>
    /// One string array per row, with fields in header order; values stay strings until getInt or
    /// getFloat parses them.
    /// </summary>
    private string[][] _DataArray;

    /// <summary>
    /// Each raw row must split into as many fields as the header, or get and print can index past
    /// the end of a shorter row.
    /// </summary>
    string[] _csvDataArray = new string[] { 
    "10|26|100|1|1|26|100|1|1|26|100|1|1", //10
    "50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //50
    "70|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1", //70
    "90|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //90
    "110|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1", //110
    "95|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", //95
    "130|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1", //130
    "130|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", //130
    "140|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //140
    "150|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", //150
    "160|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1", //160
    "190|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //190
    "200|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //200
    "205|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1", //205
    "215|33|100|1|1|-1|-1|-1|-1|33|100|1|1", //215
    "230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //230
    "235|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1", //235
    "250|1012|100|1|1|33|100|1|1|1030|100|1|1", //250
    "250|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //250
    "260|1013|100|1|1|-1|-1|-1|-1|32|100|1|1", //260
    "270|1014|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", //270
    "280|40|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", //280
    "297|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //297
    "305|40|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", //305
    "305|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|2|2", //305
    "315|-1|-1|-1|-1|-1|-1|-1|-1|40|100|2|2", //315
    "325|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", //325
    "330|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", //330
    "335|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //335
    "370|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1", //370
    "390|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2", //390
    "410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //410
    "430|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //430
    "440|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", //440
    "450|-1|-1|-1|-1|32|100|1|1|1007|100|1|1", //450
    "470|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //470
    "490|-1|-1|-1|-1|33|100|1|1|1008|100|1|1", //490
    "498|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2", //498
    "500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //500
    "510|33|100|1|1|40|100|4|4|-1|-1|-1|-1", //510
    "530|-1|-1|-1|-1|32|100|1|1|40|100|4|4", //530
    "542|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1", //542
    "550|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //550
    "565|41|100|1|1|-1|-1|-1|-1|1014|100|2|2", //565
    "570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", //570
    "580|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", //580
    "590|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", //590
    "600|-1|-1|-1|-1|1015|100|1|1|-1|-1|-1|-1", //600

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

    private pathData42()
    {
        // Splitting on '|' yields the 13 column names.
        _AllKey = _csvAllKey.Split('|');
        int num = _csvDataArray.Length;

        // Sized to the row count; each entry gets its own split below, so the first row becomes
        // {"10","26","100","1","1","26",...}.
        _DataArray = new string[num][];
        for (int i = 0; i < num; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }
    /// <summary>
    /// volatile keeps the unlocked first read in Instance() from seeing a stale or half-published
    /// reference.
    /// </summary>
    private static volatile pathData42 _instance = null;
    /// <summary>
    /// Private lock object that guards creation of the single instance.
    /// </summary>
    private static readonly object lockHelper = new object();
    public static pathData42 Instance()
    {
        // Fast path: once the instance exists, calls return without taking the lock.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // Checked again inside the lock because another thread may have created the
                // instance while this one waited, so the constructor runs at most once.
                if (_instance == null)
                    _instance = new pathData42();
            }
        }
        return _instance;
    }
    public override void print()
    {
        int row = _DataArray.Length;
        // The column count comes from row 0 and is used for every row, so the table must not be
        // empty and no row may be shorter than the first.
        int col = _DataArray[0].Length;

        for (int r = 0; r < row; r++)
        {
            // Each logged line reads like "0row: 10 26 100 1 1 ..." with a trailing space after
            // the last field.
            string s = r + "row: ";
            for (int c = 0; c < col; c++)
            {
                s += _DataArray[r][c] + " ";
            }
            Debuger.Log(s);
        }
    }
    public override string[] getKeyArray()
    {
        // Returns the internal array itself, so a caller that writes into it changes the header
        // for every other user of the shared instance.
        return _AllKey;
    }
    public override string[][] getDataArray()
    {
        // Returns the internal rows, not a copy, so a caller's edits change what get returns to
        // everyone.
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
    int getTypeNum(string typeName)
    {

        // Ordinal comparison against each name in turn; the first match wins, so "middle_type"
        // gives 5, while a misspelt or differently cased name gives -1.
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    public override string getKeyFromData(string _data)
    {
        int row = _DataArray.Length;
        int col = _DataArray[0].Length;

        // Scans row by row, left to right, and returns the header name of the first equal cell;
        // "26" first matches row 0, column 1, giving "left_type", and "-1" first matches row 1,
        // column 1, also giving "left_type".
        for (int r = 0; r < row; r++)
        {
            for (int c = 0; c < col; c++)
            {
                if (_DataArray[r][c].Equals(_data))
                {
                    return _AllKey[c];
                }
            }
        }
        // No cell matched, so the result is the empty string.
        return System.String.Empty;
    }

    public override string get(int num, string typeName)
    {
        int type = getTypeNum(typeName);
        // An unknown column name is logged with the row index and answered with "-1" instead of an
        // exception; getInt and getFloat then turn that into -1.
        if (type == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        // The row index is not range-checked, so one outside 0..num()-1 throws
        // IndexOutOfRangeException; get(4, "middle_type") returns "1012".
        return _DataArray[num][type];
    }

    public override int getInt(int num, string typeName)
    {
        string temp = get(num, typeName);
        // int.Parse throws FormatException on non-integer text; every shown field is an integer
        // string, such as "-1" or "600".
        return int.Parse(temp);
    }

    public override float getFloat(int num, string typeName)
    {
        string temp = get(num, typeName);
        // float.Parse uses the current culture, but integer strings such as "100" parse to 100f
        // under any culture.
        return float.Parse(temp);
    }
}
