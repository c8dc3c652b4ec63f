/*
 * Keeps a built-in table of distance rows, each carrying type, frequency and min/max counts for
 * left, middle and right groups, and reads them back by row number and column name. On first use,
 * Instance creates the one object under a lock, and its constructor turns every pipe-separated
 * line into an array of fields. get maps a column name to an index through the split header, then
 * reads the requested row. getInt and getFloat parse that text, and getKeyFromData maps a cell
 * value back to the name of the column holding it.
 */
using UnityEngine;


public class pathData81 : csvDataParent
{
    /// <summary>
    /// Defines the thirteen column positions. get, getInt and getFloat need the exact spelling and
    /// case used here.
    /// </summary>
    private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;
    private string[][] _DataArray;
    /// <summary>
    /// One string per row, split on '|' into thirteen fields. Order is kept as written: 338 comes
    /// before 330, and 330, 300 and 600 each appear twice. Callers address rows by index, not by
    /// distance.
    /// </summary>
    private string[] _csvDataArray = new string[] {
		"10|26|100|1|1|26|100|1|1|26|100|1|1", 
		"30|-1|-1|-1|-1|1007|100|1|1|1001|100|1|1", 
		"45|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"60|-1|-1|-1|-1|40|100|6|6|1013|100|1|1", 
		"75|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1", 
		"90|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1", 
		"105|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"125|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"135|1001|100|1|1|-1|-1|-1|-1|1017|100|1|1", 
		"150|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1", 
		"165|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1", 
		"180|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
		"195|1001|100|1|1|1007|100|1|1|-1|-1|-1|-1", 
		"210|-1|-1|-1|-1|28|100|1|1|1001|100|1|1", 
		"225|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"230|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1", 
		"238|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", 
		"255|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", 
		"270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"285|40|100|4|4|1001|100|1|1|-1|-1|-1|-1", 
		"300|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1", 
		"315|33|100|1|1|-1|-1|-1|-1|40|100|4|4", 
		"338|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", 
		"330|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1", 
		"330|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1", 
		"340|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1", 
		"345|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"360|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1", 
		"375|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", 
		"390|-1|-1|-1|-1|1007|100|1|1|1016|100|1|1", 
		"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"420|1014|100|1|1|1010|100|1|1|1007|100|1|1", 
		"435|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"450|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1", 
		"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"480|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", 
		"485|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"495|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"510|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"530|-1|-1|-1|-1|27|100|1|1|-1|-1|-1|-1", 
		"540|-1|-1|-1|-1|32|100|1|1|40|100|8|8", 
		"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"570|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"585|-1|-1|-1|-1|41|100|1|1|1010|100|1|1", 
		"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", 
		"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", 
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
		"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
	};

    /// <summary>
    /// Runs once per process through Instance. After this, reads never split strings again.
    /// </summary>
    private pathData81()
    {
        _AllKey = _csvAllKey.Split('|');
        int iNum = _csvDataArray.Length;
        _DataArray = new string[iNum][];
        for (int i = 0; i < iNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    private static volatile pathData81 _instance = null;
    private static readonly object lockHelper = new object();

    public static pathData81 Instance()
    {
        // Double-checked locking. The first null test avoids locking on every call. The second,
        // inside the lock, keeps two racing threads from both constructing. The volatile field
        // lets an unlocked reader see a completed object.
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                {
                    _instance = new pathData81();
                }
            }
        }
        return _instance;
    }

    /// <summary>
    /// Writes each row as "&lt;index&gt;row: " followed by its fields and a space each. The width
    /// comes from row 0, and all rows share it.
    /// </summary>
    public override void print()
    {
        int iDataNum = _DataArray.Length;
        int ikeyNum = _DataArray[0].Length;
        for (int i = 0; i < iDataNum; i++)
        {
            string str = i + "row: ";
            for (int j = 0; j < ikeyNum; j++)
            {
                str += _DataArray[i][j] + " ";
            }
            Debuger.Log(str);
        }
    }

    /// <summary>
    /// Hands back the live header array. Writing into it would change which column get later finds.
    /// </summary>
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
    /// Row-major search returning the key of the first cell equal to _data. For "1007", row 0 has
    /// none, and row 1 has it at position 5, giving "middle_type". No match returns an empty
    /// string.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int datanum = _DataArray.Length;
        int keynum = _DataArray[0].Length;
        for (int i = 0; i < datanum; i++)
        {
            for (int j = 0; j < keynum; j++)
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
    /// Column names are resolved on every call by a linear scan. A missing name logs and returns
    /// "-1", matching the many stored "-1" cells. An out-of-range num throws
    /// IndexOutOfRangeException.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typeNum = getTypeNum(typeName);
        if (typeNum == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        return _DataArray[num][typeNum];
    }

    public override int getInt(int num, string typeName)
    {
        string dataline = get(num, typeName);
        return int.Parse(dataline);
    }

    /// <summary>
    /// Uses float.Parse with the current culture; cells such as "45" become 45f.
    /// </summary>
    public override float getFloat(int num, string typeName)
    {
        string dataline = get(num, typeName);
        return float.Parse(dataline);
    }
}
