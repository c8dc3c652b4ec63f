/*
 * Holds four fixed tables, pathData45 to pathData48, each a lazily created singleton derived from
 * csvDataParent. Every table stores pipe-separated rows under the same 13-column header, which
 * runs from distance through right_maxNum. The private constructor splits the header and every row
 * once, so later reads work on a jagged string array. Callers get the shared object from
 * Instance(), then read a cell by row position and column name through get, getInt or getFloat.
 * getKeyFromData goes the other way, from a cell's text to its column name, and print sends each
 * row to Debuger.Log.
 */
using System;
using UnityEngine;


/// <summary>
/// Table whose rows all carry a distance followed by type, frequency, minNum and maxNum for the
/// left, middle and right columns, matching the 13 header keys.
/// </summary>
public class pathData45 :csvDataParent {

    //---- key: 表头的key（一般用不到，只求key的时候才用）
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    //----key: 配置表的Key
    private string[] _AllKey;
	
    //----配置表数据
    private string[][] _DataArray;
    /// <summary>
    /// Each string is one row and must split into the same 13 fields as the header, because print
    /// and getKeyFromData size their inner loops from row 0. Rows are addressed by their position
    /// in this array, not by distance, so two rows with the same distance (for example the two 275
    /// rows) remain separate entries.
    /// </summary>
    private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","37|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","70|1010|100|1|1|1010|100|1|1|-1|-1|-1|-1","90|1009|100|1|1|-1|-1|-1|-1|1010|100|1|1","110|1007|100|1|1|1010|100|1|1|1010|100|1|1","128|-1|-1|-1|-1|40|100|4|5|-1|-1|-1|-1","130|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","150|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1","160|1013|100|7|7|-1|-1|-1|-1|40|100|3|3","190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","230|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","245|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","255|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","260|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","275|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","290|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","305|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","270|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|6|6","275|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1","310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","330|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","345|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","355|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","360|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","375|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","390|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","375|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1","380|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","396|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","400|1013|100|16|16|-1|-1|-1|-1|-1|-1|-1|-1","410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","460|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","475|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","490|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","505|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","520|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","535|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","550|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","565|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","580|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","595|1017|100|1|1|-1|-1|-1|-1|33|100|1|1","610|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","577|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

    /// <summary>
    /// 初始化二维数组
    /// </summary>
    private pathData45()
    {
        // Splitting the header yields 13 keys, and a key's index here is the column index used by
        // every lookup.
        _AllKey = _csvAllKey.Split('|');
        int tempDataNum = _csvDataArray.Length;
        // Builds the jagged array once, so get and its callers never re-split strings; each inner
        // array is the Split result for one row.
        _DataArray = new string[tempDataNum][];
        for (int i = 0; i < tempDataNum; i++)
        {
            // A row is split as-is, without checking its field count; a short row would only fail
            // later, when it is indexed.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// 定义全局静态对象
    /// </summary>
    private static volatile pathData45 _instance = null;

    /// <summary>
    /// Dedicated lock object for Instance(), kept separate from the instance so that locking never
    /// depends on whether the instance exists yet.
    /// </summary>
    private static readonly object lockHelper = new object();
    /// <summary>
    /// The constructor is private, so this is the only way to get the table; every caller receives
    /// the same object and shares its arrays.
    /// </summary>
    public static pathData45 Instance()
    {
        // The first check lets calls after construction skip the lock; _instance is volatile, so a
        // thread that sees it non-null also sees the finished constructor's arrays.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // The second check, inside the lock, stops two threads that both passed the first
                // check from building two tables.
                if (_instance == null)
                    _instance = new pathData45();
            }
        }
        return _instance;
    }

    /// <summary>
    /// debug打印部分
    /// </summary>
    public override void print()
    {
        // The column count is taken from row 0 and reused for every row, so this assumes a
        // non-empty table whose rows are all at least that wide.
        int tempNum = _DataArray.Length;
        int tempTypeNum = _DataArray[0].Length;

        for (int i = 0; i < tempNum; i++)
        {
            // Each log line starts with the row position, so row 0 of this table comes out as
            // "0row: 10 26 100 1 1 26 100 1 1 26 100 1 1 ", with a space after every cell.
            string str = i + "row: ";
            for (int j = 0; j < tempTypeNum; j++)
            {
                str += _DataArray[i][j] + " ";
            }
            // One log call per row, so a table with N rows produces N separate entries.
            Debuger.Log(str);
        }
    }

    /// <summary>
    /// 获得字段
    /// </summary>
    public override string[] getKeyArray()
    {
        // Returns the array itself rather than a copy, so a caller that writes into it changes the
        // keys that getTypeNum searches.
        return _AllKey;
    }

    /// <summary>
    /// 获得所有数据
    /// </summary>
    public override string[][] getDataArray()
    {
        // The live jagged array is returned, so changes made through it are visible to get, getInt
        // and getFloat on this shared singleton.
        return _DataArray;
    }

    /// <summary>
    /// 获得所有数据数量
    /// </summary>
    public override int num()
    {
        // The row count is the number of row strings in _csvDataArray, and valid num arguments for
        // get run from 0 to this value minus one.
        return _DataArray.Length;
    }

    /// <summary>
    /// 获得字段数量
    /// </summary>
    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// 获得某属性所在列的标号
    /// </summary>
    private int getTypeNum(string typeName)
    {
        // Linear search by exact, case-sensitive string equality; because the header keys are
        // distinct, the first match is the only match.
        for (int i = 0; i < keynum(); i++)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        // -1 tells get that the name is not a header key.
        return -1;
    }

    /// <summary>
    /// Reverse lookup from a cell's text to the name of its column. The scan goes row by row, left
    /// to right, and stops at the first equal cell, so the answer depends on which column holds the
    /// value first. Here "100" first appears in row 0 at index 2, which gives "left_frequency".
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int DataNum = _DataArray.Length;//length
        // The width comes from row 0, like in print, so every row needs at least that many fields.
        int DataLength = _DataArray[0].Length;
        for (int i = 0; i < DataNum; i++)
        {
            for (int j = 0; j < DataLength; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        // Returned when no cell matches, including when _data is null, since string.Equals(null)
        // is false.
        return string.Empty;
    }
    /// <summary>
    /// 获得某属性值
    /// </summary>
    public override string get(int num, string typeName)
    {
        // The column name is resolved on every call; row num is not range-checked, so a value
        // outside 0..num()-1 throws IndexOutOfRangeException.
        int typeNum = getTypeNum(typeName);
        if (typeNum == -1)
        {
            // An unknown column is logged with the name and row and does not throw; callers get
            // the text "-1".
            Debuger.Log(typeName + "   " + num+"  error");
            return "-1";
        } 
        // Example: get(5, "middle_minNum") finds column 7 in row "128|-1|-1|-1|-1|40|100|4|5|...",
        // giving "4".
        return _DataArray[num][typeNum];
    }

    /// <summary>
    /// 获得整型属性值
    /// </summary>
    public override int getInt(int num, string typeName)
    {
    
        // Because get returns "-1" for an unknown column name, getInt returns -1 in that case and
        // does not throw.
        string tempStr = get(num, typeName);
        // int.Parse throws a FormatException on text that is not an integer; every cell in this
        // table is an integer string.
        return int.Parse(tempStr);
    }

    /// <summary>
    /// 获得浮点型属性值
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        // Shares get's lookup and unknown-column result, so a bad name gives -1.0f.
        string tempStr = get(num, typeName);
        return float.Parse(tempStr);
    }

}

/// <summary>
/// Same 13-column layout and access methods as pathData45, holding its own rows in its own
/// singleton.
/// </summary>
public class pathData46 :csvDataParent {

    //---- key: 表头的key（一般用不到，只求key的时候才用）
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    //----key: 配置表的Key
    private string[] _AllKey;
	
    //----配置表数据
    private string[][] _DataArray;
    /// <summary>
    /// The row strings differ from pathData45 after the first row; row 1 here has left_type 40, so
    /// get(1, "left_type") returns "40".
    /// </summary>
    private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","37|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","70|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1","90|1010|100|1|1|1001|100|1|1|1009|100|1|1","110|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1","128|-1|-1|-1|-1|40|100|4|5|-1|-1|-1|-1","130|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1","150|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|40|100|3|3|-1|-1|-1|-1|1013|100|7|7","190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","230|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","245|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","255|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","260|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","275|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","290|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","305|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","260|1013|100|7|7|-1|-1|-1|-1|-1|-1|-1|-1","275|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1","310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","330|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","345|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","355|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","360|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","375|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","390|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","380|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","375|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","396|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1","400|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|16|16","410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","460|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","475|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","490|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","505|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","520|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","535|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","550|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","565|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","580|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","595|-1|-1|-1|-1|33|100|1|1|1017|100|1|1","610|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","577|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

    /// <summary>
    /// 初始化二维数组
    /// </summary>
    private pathData46()
    {
        // Header split into 13 keys, where each index is a column position for getTypeNum.
        _AllKey = _csvAllKey.Split('|');
        int tempDataNum = _csvDataArray.Length;
        _DataArray = new string[tempDataNum][];
        for (int i = 0; i < tempDataNum; i++)
        {
            // Each row becomes its own string array, in the same order as _csvDataArray, so row
            // positions stay fixed.
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// 定义全局静态对象
    /// </summary>
    private static volatile pathData46 _instance = null;

    /// <summary>
    /// This lock is per class, so building pathData46 does not wait on any other table's
    /// Instance().
    /// </summary>
    private static readonly object lockHelper = new object();
    public static pathData46 Instance()
    {
        // Unlocked fast path once the volatile field holds the built table.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // Checked again under the lock, so at most one pathData46 is ever constructed.
                if (_instance == null)
                    _instance = new pathData46();
            }
        }
        return _instance;
    }

    /// <summary>
    /// debug打印部分
    /// </summary>
    public override void print()
    {
        int tempNum = _DataArray.Length;
        // Row 0's width is used for every printed row.
        int tempTypeNum = _DataArray[0].Length;

        for (int i = 0; i < tempNum; i++)
        {
            // The row number prefix is the array position, not the distance column.
            string str = i + "row: ";
            for (int j = 0; j < tempTypeNum; j++)
            {
                str += _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
        }
    }

    /// <summary>
    /// 获得字段
    /// </summary>
    public override string[] getKeyArray()
    {
        // The shared key array, not a copy.
        return _AllKey;
    }

    /// <summary>
    /// 获得所有数据
    /// </summary>
    public override string[][] getDataArray()
    {
        // The shared row arrays; writing to them affects every later read through Instance().
        return _DataArray;
    }

    /// <summary>
    /// 获得所有数据数量
    /// </summary>
    public override int num()
    {
        return _DataArray.Length;
    }

    /// <summary>
    /// 获得字段数量
    /// </summary>
    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// 获得某属性所在列的标号
    /// </summary>
    private int getTypeNum(string typeName)
    {
        // Exact comparison against each of the 13 keys, returning the first index that matches.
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
    /// getKeyFromData("37") matches row 1 at index 0 and returns "distance"; if nothing matches, it
    /// returns an empty string.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int DataNum = _DataArray.Length;//length
        int DataLength = _DataArray[0].Length;
        for (int i = 0; i < DataNum; i++)
        {
            for (int j = 0; j < DataLength; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// 获得某属性值
    /// </summary>
    public override string get(int num, string typeName)
    {
        // Unknown names lead to the logged "-1" path below.
        int typeNum = getTypeNum(typeName);
        if (typeNum == -1)
        {
            Debuger.Log(typeName + "   " + num+"  error");
            return "-1";
        } 
        // Both indexes must be in range; typeNum always is here, because getTypeNum only returns
        // positions within _AllKey.
        return _DataArray[num][typeNum];
    }

    /// <summary>
    /// 获得整型属性值
    /// </summary>
    public override int getInt(int num, string typeName)
    {
    
        string tempStr = get(num, typeName);
        // Parses the cell text, so a column name that is not found yields -1.
        return int.Parse(tempStr);
    }

    /// <summary>
    /// 获得浮点型属性值
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string tempStr = get(num, typeName);
        // float.Parse is applied to the same text that getInt would parse.
        return float.Parse(tempStr);
    }

}

/// <summary>
/// Third table with the same header and methods, holding fewer rows than the other three.
/// </summary>
public class pathData47 :csvDataParent {

    //---- key: 表头的key（一般用不到，只求key的时候才用）
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    //----key: 配置表的Key
    private string[] _AllKey;
	
    //----配置表数据
    private string[][] _DataArray;
    /// <summary>
    /// Holds 24 rows, so num() returns 24 and valid row positions are 0 to 23. Row 0 has
    /// middle_minNum and middle_maxNum both 4.
    /// </summary>
    private string[] _csvDataArray = new string[]{"50|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","70|21|100|1|1|-1|-1|-1|-1|41|100|1|1","80|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","90|103|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","110|-1|-1|-1|-1|102|100|1|1|41|100|1|1","130|40|100|6|6|-1|-1|-1|-1|40|100|5|5","130|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","145|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","170|41|100|1|1|-1|-1|-1|-1|40|100|5|5","200|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","295|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","420|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","450|-1|-1|-1|-1|40|100|5|5|22|100|1|1","480|-1|-1|-1|-1|-1|-1|-1|-1|40|100|10|10","510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","540|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","570|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};

    /// <summary>
    /// 初始化二维数组
    /// </summary>
    private pathData47()
    {
        // Header split to give the column positions used by get and getKeyFromData.
        _AllKey = _csvAllKey.Split('|');
        int tempDataNum = _csvDataArray.Length;
        _DataArray = new string[tempDataNum][];
        // One Split per row, done once for the life of the singleton.
        for (int i = 0; i < tempDataNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// 定义全局静态对象
    /// </summary>
    private static volatile pathData47 _instance = null;

    /// <summary>
    /// Per-class lock guarding the one-time construction.
    /// </summary>
    private static readonly object lockHelper = new object();
    public static pathData47 Instance()
    {
        // After construction, this read alone returns the table without locking.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // The re-check under the lock prevents a second construction when two threads
                // race.
                if (_instance == null)
                    _instance = new pathData47();
            }
        }
        return _instance;
    }

    /// <summary>
    /// debug打印部分
    /// </summary>
    public override void print()
    {
        int tempNum = _DataArray.Length;
        // print assumes the table has a row 0 and that every row is at least as wide as it.
        int tempTypeNum = _DataArray[0].Length;

        for (int i = 0; i < tempNum; i++)
        {
            string str = i + "row: ";
            for (int j = 0; j < tempTypeNum; j++)
            {
                // Cells are joined with trailing spaces into one string per row.
                str += _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
        }
    }

    /// <summary>
    /// 获得字段
    /// </summary>
    public override string[] getKeyArray()
    {
        // Returns the internal keys by reference.
        return _AllKey;
    }

    /// <summary>
    /// 获得所有数据
    /// </summary>
    public override string[][] getDataArray()
    {
        // Returns the internal rows by reference.
        return _DataArray;
    }

    /// <summary>
    /// 获得所有数据数量
    /// </summary>
    public override int num()
    {
        // Row count of this table.
        return _DataArray.Length;
    }

    /// <summary>
    /// 获得字段数量
    /// </summary>
    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// 获得某属性所在列的标号
    /// </summary>
    private int getTypeNum(string typeName)
    {
        // A column name that matches no key falls through to -1.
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
    /// Here the first "100" sits in row 0 at index 6, so getKeyFromData("100") returns
    /// "middle_frequency", while pathData45 returns "left_frequency" for the same text. Likewise
    /// "-1" first appears at index 1 and returns "left_type".
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int DataNum = _DataArray.Length;//length
        int DataLength = _DataArray[0].Length;
        for (int i = 0; i < DataNum; i++)
        {
            for (int j = 0; j < DataLength; j++)
            {
                // Compares the whole cell text, so "10" does not match a cell holding "100".
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// 获得某属性值
    /// </summary>
    public override string get(int num, string typeName)
    {
        // The column name is resolved the same way as in the other tables.
        int typeNum = getTypeNum(typeName);
        if (typeNum == -1)
        {
            Debuger.Log(typeName + "   " + num+"  error");
            return "-1";
        } 
        // Example: get(0, "middle_maxNum") reads index 8 of row 0 and returns "4".
        return _DataArray[num][typeNum];
    }

    /// <summary>
    /// 获得整型属性值
    /// </summary>
    public override int getInt(int num, string typeName)
    {
    
        string tempStr = get(num, typeName);
        // Integer parse of the text returned by get.
        return int.Parse(tempStr);
    }

    /// <summary>
    /// 获得浮点型属性值
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string tempStr = get(num, typeName);
        // Float parse of the same cell text.
        return float.Parse(tempStr);
    }

}

/// <summary>
/// Fourth table, with the same header and access methods; several of its distances repeat, such as
/// 170, 530 and 590.
/// </summary>
public class pathData48 :csvDataParent {

    //---- key: 表头的key（一般用不到，只求key的时候才用）
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    //----key: 配置表的Key
    private string[] _AllKey;
	
    //----配置表数据
    private string[][] _DataArray;
    /// <summary>
    /// Row 1 holds right_type 1030, so getInt(1, "right_type") returns 1030. Row 2 holds
    /// middle_minNum 3, so getInt(2, "middle_minNum") returns 3.
    /// </summary>
    private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","50|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1","70|-1|-1|-1|-1|1013|100|3|3|40|100|3|3","80|41|100|1|1|-1|-1|-1|-1|1016|100|1|1","90|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","110|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1","120|-1|-1|-1|-1|40|100|3|3|1013|100|1|1","125|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1","145|-1|-1|-1|-1|1015|100|2|2|-1|-1|-1|-1","150|1013|100|2|2|-1|-1|-1|-1|40|100|5|5","170|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1","170|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2","170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","230|1013|100|3|3|30|100|1|1|-1|-1|-1|-1","235|40|100|4|4|30|100|1|1|-1|-1|-1|-1","240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","250|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","255|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","270|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","275|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","280|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1","300|-1|-1|-1|-1|30|100|1|1|1015|100|3|3","305|-1|-1|-1|-1|30|100|1|1|40|100|4|4","310|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","325|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","330|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","332|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|3|3","340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","345|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","350|1001|100|1|1|30|100|1|1|-1|-1|-1|-1","348|-1|-1|-1|-1|1014|100|2|2|-1|-1|-1|-1","355|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1","360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","370|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1","375|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1","390|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","410|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1","415|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","435|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1","440|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1","455|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1","460|-1|-1|-1|-1|1013|100|3|3|30|100|1|1","465|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","485|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","490|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","505|30|100|1|1|-1|-1|-1|-1|1015|100|1|1","510|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","520|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","530|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","530|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","538|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","555|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","575|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","580|1015|100|1|1|33|100|1|1|40|100|5|5","590|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1","590|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1","598|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1","610|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};

    /// <summary>
    /// 初始化二维数组
    /// </summary>
    private pathData48()
    {
        // The split header gives the 13 column positions.
        _AllKey = _csvAllKey.Split('|');
        int tempDataNum = _csvDataArray.Length;
        _DataArray = new string[tempDataNum][];
        // Rows are split in order, so repeated distances stay as separate rows at their own
        // positions.
        for (int i = 0; i < tempDataNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// 定义全局静态对象
    /// </summary>
    private static volatile pathData48 _instance = null;

    /// <summary>
    /// Lock object used only by pathData48.Instance().
    /// </summary>
    private static readonly object lockHelper = new object();
    public static pathData48 Instance()
    {
        // Lock-free read once the table exists.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                // The second null check inside the lock means the constructor runs at most once.
                if (_instance == null)
                    _instance = new pathData48();
            }
        }
        return _instance;
    }

    /// <summary>
    /// debug打印部分
    /// </summary>
    public override void print()
    {
        int tempNum = _DataArray.Length;
        // The column count comes from row 0, as in the other print methods.
        int tempTypeNum = _DataArray[0].Length;

        for (int i = 0; i < tempNum; i++)
        {
            // Prefixes each logged line with the row position.
            string str = i + "row: ";
            for (int j = 0; j < tempTypeNum; j++)
            {
                str += _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
        }
    }

    /// <summary>
    /// 获得字段
    /// </summary>
    public override string[] getKeyArray()
    {
        // The key array shared with getTypeNum.
        return _AllKey;
    }

    /// <summary>
    /// 获得所有数据
    /// </summary>
    public override string[][] getDataArray()
    {
        // The row data shared by all readers of this singleton.
        return _DataArray;
    }

    /// <summary>
    /// 获得所有数据数量
    /// </summary>
    public override int num()
    {
        // Number of row strings in _csvDataArray.
        return _DataArray.Length;
    }

    /// <summary>
    /// 获得字段数量
    /// </summary>
    public override int keynum()
    {
        return _AllKey.Length;
    }

    /// <summary>
    /// 获得某属性所在列的标号
    /// </summary>
    private int getTypeNum(string typeName)
    {
        // Linear search over the header keys.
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
    /// Returns the column name of the first cell, in row order, whose text equals _data; row 0 here
    /// starts with "10" and "26", so "26" gives "left_type".
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int DataNum = _DataArray.Length;//length
        int DataLength = _DataArray[0].Length;
        for (int i = 0; i < DataNum; i++)
        {
            for (int j = 0; j < DataLength; j++)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// 获得某属性值
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typeNum = getTypeNum(typeName);
        if (typeNum == -1)
        {
            // Logs the name and row of a failed lookup, then returns "-1" so the numeric getters
            // still return a value.
            Debuger.Log(typeName + "   " + num+"  error");
            return "-1";
        } 
        // Throws if num is negative or not below num().
        return _DataArray[num][typeNum];
    }

    /// <summary>
    /// 获得整型属性值
    /// </summary>
    public override int getInt(int num, string typeName)
    {
    
        string tempStr = get(num, typeName);
        // "-1" from an unknown column parses to -1.
        return int.Parse(tempStr);
    }

    /// <summary>
    /// 获得浮点型属性值
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string tempStr = get(num, typeName);
        // Same lookup as getInt, parsed as a float instead.
        return float.Parse(tempStr);
    }

}
