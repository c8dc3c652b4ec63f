/*
 * Three classes each hold a fixed table of lane spawn rows as pipe-delimited strings and expose it
 * through the csvDataParent overrides. Each class is a lazily created singleton: the first
 * Instance() call runs the private constructor, which splits the header into column keys and every
 * row into a string array, and later calls share that parsed table. Readers address a cell by row
 * index and column key. get finds the key's position by linear search, and getInt and getFloat
 * parse the returned text. The three tables share one header and differ only in their rows.
 */
using UnityEngine;


//3.0部分关卡
public class pathData30 : csvDataParent
{
    //------------------游戏部分关卡对照表-----------------------//
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    
    /// <summary>
    /// Column names from _csvAllKey in header order. A name's position here is the index used into
    /// every row of _DataArray, so rows must list their fields in the same order.
    /// </summary>
    private string[] _AllKey;

    /// <summary>
    /// Parsed table, one string array per entry of _csvDataArray in the same order. Rows are
    /// addressed by this index, not by their distance value, which repeats (310 appears three
    /// times) and is not sorted.
    /// </summary>
    private string[][] _DataArray;

    /// <summary>
    /// Each entry must carry one field per header key, 13 in all, and values stay text until getInt
    /// or getFloat parses them. Row 0 matters most, because it fixes the column count that print
    /// and getKeyFromData apply to every row.
    /// </summary>
    private string[] _csvDataArray =
{"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"60|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"70|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"90|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"100|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"110|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|40|100|6|6|21|100|1|1|-1|-1|-1|-1",
"160|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
"170|-1|-1|-1|-1|1001|100|1|1|40|100|6|6",
"190|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
"210|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
"220|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"230|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"270|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"290|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"310|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
"310|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
"310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"325|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"327|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1",
"368|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"381|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"394|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"407|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
"340|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"350|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"380|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"390|-1|-1|-1|-1|1007|100|1|1|1016|100|1|1",
"410|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"420|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"464|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
"470|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
"490|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|1016|100|1|1|-1|-1|-1|-1|41|100|1|1",
"520|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"530|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"534|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"550|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
"560|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"580|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"590|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"600|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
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
"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
"350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
"400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
"430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
"470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
"500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
"540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
"590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
    };

    /// <summary>
    /// Private, so Instance() is the only way to get a table. Parsing happens once here, and no
    /// method of this class modifies the arrays afterwards.
    /// </summary>
    private pathData30() 
    {

        // Splitting on '|' gives the 13 keys in order: distance at 0, the left_ fields at 1 to 4,
        // the middle_ fields at 5 to 8 and the right_ fields at 9 to 12.
        _AllKey = _csvAllKey.Split('|');

        int numberOfRows = _csvDataArray.Length;
        _DataArray = new string[numberOfRows][];
        for (int i = 0; i < numberOfRows; ++i)
        {
            // Split keeps empty fields, so "a||b" still yields three entries. A row with fewer
            // than 13 fields yields a shorter array, and get then throws IndexOutOfRangeException
            // for its missing columns.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// volatile ensures that another thread reading a non-null _instance in the unlocked first
    /// check sees a fully constructed table.
    /// </summary>
    private static volatile pathData30 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// Double-checked locking: the outer test skips the lock once the table exists. The inner test
    /// under lockHelper stops two threads that both saw null from building it twice.
    /// </summary>
    public static pathData30 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new pathData30();
                }
            }
        }
        return _instance;
    }

    public override void print()
    {
        int numberOfRows = _DataArray.Length;
        // The column count is taken from row 0 and applied to every row, and an empty table would
        // throw here.
        int colsOfRows = _DataArray[0].Length;
        for (int i = 0; i < numberOfRows; ++i)
        {
            
            // For row 0 this logs "0row: 10 26 100 1 1 26 100 1 1 26 100 1 1 " with a trailing
            // space.
            string str = i.ToString() + "row: ";
            for (int j = 0; j < colsOfRows; ++j)
            {
                str += _DataArray[i][j] +  " ";
            }
            Debuger.Log(str);
        }
    }

    public override string[] getKeyArray()
    {
        return _AllKey;
    }

    /// <summary>
    /// Returns the live arrays, not copies, so a caller that writes into them changes what every
    /// later get on the shared singleton returns. The same holds for getKeyArray.
    /// </summary>
    public override string[][] getDataArray()
    {
        return _DataArray;
    }

    /// <summary>
    /// Counts rows including duplicate distances, so it is the exclusive upper bound for get's num
    /// argument.
    /// </summary>
    public override int num()
    {
        return _DataArray.Length;
    }
        
    /// <summary>
    /// Always 13 for this header.
    /// </summary>
    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// Linear, case-sensitive search over the header that returns the first matching position or
    /// -1. For example, "middle_type" gives 5 and "right_maxNum" gives 12.
    /// </summary>
    private int getTypeNum(string typeName)
    {
        for(int i = 0; i < keynum(); i ++)
        {
            if(_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Reverse lookup: scans rows top to bottom and columns left to right, and returns the header
    /// key of the first cell whose text equals _data. For "100" the first hit is row 0, column 2,
    /// so the result is "left_frequency", even though that text appears in many other columns.
    /// string.Empty means no cell matched.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int numberOfRows = _DataArray.Length;
        int colsOfRows = _DataArray[0].Length;
        for (int i = 0; i < numberOfRows; ++i)
        {
            for (int j = 0; j < colsOfRows; ++j)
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
    /// Row num is used directly as an index, so a value outside 0 to num()-1 throws rather than
    /// returning the "-1" sentinel.
    /// </summary>
    public override string get(int num,string typeName)
    {
        int i = getTypeNum(typeName);
        // An unknown key is logged together with the row and answered with "-1". That is the same
        // text the table stores in its unset fields, so getInt returns -1 in both cases and
        // callers cannot tell them apart.
        if(i == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][i];
    }

    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // int.Parse throws FormatException on text that is not an integer. Every field in these
        // tables is integer text; for example, get(0, "left_type") is "26" and becomes 26.
        return int.Parse(str);
    }

    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        // Plain digit strings such as "100" parse to 100f.
        return float.Parse(str);
    }

};


//3.1部分关卡
public class pathData31 : csvDataParent
{
    //------------------游戏部分关卡对照表-----------------------//
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    
    /// <summary>
    /// Same header and layout as pathData30, with only the rows in _csvDataArray differing, so the
    /// key positions and the column-index examples from that class hold here too.
    /// </summary>
    private string[] _AllKey;

    private string[][] _DataArray;
    /// <summary>
    /// As in pathData30, rows repeat distances (310 and 470 three times each) and drop back to
    /// smaller distances partway through, such as 335 followed by 327, so callers iterate by index.
    /// </summary>
    private string[] _csvDataArray =
{"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
"60|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"70|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
"90|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"100|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"110|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|-1|-1|-1|-1|40|100|4|4|21|100|1|1",
"170|40|100|4|4|-1|-1|-1|-1|1001|100|1|1",
"190|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"210|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"220|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
"230|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"244|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
"270|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"290|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"310|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
"310|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3",
"310|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
"335|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
"327|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|1014|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
"368|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"381|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"394|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"407|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"340|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"350|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"380|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"390|1016|100|1|1|-1|-1|-1|-1|1007|100|1|1",
"410|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"450|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"470|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"470|1017|100|1|1|-1|-1|-1|-1|33|100|1|1",
"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"510|41|100|1|1|1016|100|1|1|-1|-1|-1|-1",
"520|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"530|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"534|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"540|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
"550|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"560|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
"580|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"590|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"600|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
    };

    /// <summary>
    /// Parses the header and rows once, the same way as the pathData30 constructor.
    /// </summary>
    private pathData31() 
    {

        _AllKey = _csvAllKey.Split('|');

        int numberOfRows = _csvDataArray.Length;
        _DataArray = new string[numberOfRows][];
        for (int i = 0; i < numberOfRows; ++i)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    private static volatile pathData31 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// Each class keeps its own _instance and lockHelper, so the three singletons are created
    /// independently, and creating one never parses the others.
    /// </summary>
    public static pathData31 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new pathData31();
                }
            }
        }
        return _instance;
    }

    public override void print()
    {
        int numberOfRows = _DataArray.Length;
        int colsOfRows = _DataArray[0].Length;
        for (int i = 0; i < numberOfRows; ++i)
        {
            
            string str = i.ToString() + "row: ";
            for (int j = 0; j < colsOfRows; ++j)
            {
                str += _DataArray[i][j] +  " ";
            }
            Debuger.Log(str);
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
        for(int i = 0; i < keynum(); i ++)
        {
            if(_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// The first match in row-major order wins. Row 0 is identical to pathData30's, so a lookup of
    /// "100" gives the same "left_frequency" result here.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int numberOfRows = _DataArray.Length;
        int colsOfRows = _DataArray[0].Length;
        for (int i = 0; i < numberOfRows; ++i)
        {
            for (int j = 0; j < colsOfRows; ++j)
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
    /// A negative num also throws. The only miss that does not throw is an unknown typeName.
    /// </summary>
    public override string get(int num,string typeName)
    {
        int i = getTypeNum(typeName);
        if(i == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][i];
    }

    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        return int.Parse(str);
    }

    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        return float.Parse(str);
    }

};

//3.2部分关卡
public class pathData32 : csvDataParent
{
    //------------------游戏部分关卡对照表-----------------------//
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    
    /// <summary>
    /// Same 13 column keys as the other two classes, so code written against one table's keys reads
    /// this one unchanged.
    /// </summary>
    private string[] _AllKey;

    private string[][] _DataArray;
    /// <summary>
    /// Rows also hold duplicate and out-of-order distances (400 three times, and 406 twice around a
    /// 401), so num() and get walk rows in index order, not distance order.
    /// </summary>
    private string[] _csvDataArray =
{"10|26|100|1|1|26|100|1|1|26|100|1|1",
"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"50|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
"70|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|40|100|3|3|35|100|1|1",
"100|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"110|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"150|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
"170|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1",
"175|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
"190|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"240|-1|-1|-1|-1|41|100|1|1|30|100|1|1",
"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"270|-1|-1|-1|-1|1016|100|1|1|33|100|1|1",
"290|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"310|1001|100|1|1|25|100|1|1|1001|100|1|1",
"310|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"362|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1",
"370|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"373|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"378|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"383|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"388|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
"400|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
"412|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
"424|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
"436|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"400|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
"406|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
"401|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"406|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"411|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"430|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1",
"450|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"490|-1|-1|-1|-1|25|100|1|1|1001|100|1|1",
"495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"530|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
"540|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"550|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"560|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"580|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
"585|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"595|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
    };

    /// <summary>
    /// Row 0's field count, 13 here, becomes the column count for print and getKeyFromData.
    /// </summary>
    private pathData32() 
    {

        _AllKey = _csvAllKey.Split('|');

        int numberOfRows = _csvDataArray.Length;
        _DataArray = new string[numberOfRows][];
        for (int i = 0; i < numberOfRows; ++i)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    private static volatile pathData32 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// Every caller receives this one instance, so the tables returned by getDataArray and
    /// getKeyArray are state shared by all users.
    /// </summary>
    public static pathData32 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new pathData32();
                }
            }
        }
        return _instance;
    }

    public override void print()
    {
        int numberOfRows = _DataArray.Length;
        int colsOfRows = _DataArray[0].Length;
        for (int i = 0; i < numberOfRows; ++i)
        {
            
            string str = i.ToString() + "row: ";
            for (int j = 0; j < colsOfRows; ++j)
            {
                str += _DataArray[i][j] +  " ";
            }
            Debuger.Log(str);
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
        for(int i = 0; i < keynum(); i ++)
        {
            if(_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// A null _data matches nothing, because string.Equals(null) is false, so the method falls
    /// through to string.Empty.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int numberOfRows = _DataArray.Length;
        int colsOfRows = _DataArray[0].Length;
        for (int i = 0; i < numberOfRows; ++i)
        {
            for (int j = 0; j < colsOfRows; ++j)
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
    /// get(2, "middle_type") reads row 2, column 5, and returns "1001" in this table.
    /// </summary>
    public override string get(int num,string typeName)
    {
        int i = getTypeNum(typeName);
        if(i == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][i];
    }

    public override int getInt(int num, string typeName)
    {
        string str = get(num, typeName);
        // get(1, "left_type") is "-1" here, so this returns -1 for an unset field just as it would
        // for an unknown key.
        return int.Parse(str);
    }

    public override float getFloat(int num, string typeName)
    {
        string str = get(num, typeName);
        // Same lookup as getInt but returns a float, so "-1" becomes -1f.
        return float.Parse(str);
    }

};
