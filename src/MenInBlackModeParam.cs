/*
 * Holds one row of 25 tuning values, parsed once from an inline string, and returns them by column
 * name. The shared instance splits the header into names and the row into cells; get finds the
 * column with getTypeNum and reads the cell, getInt and getFloat parse it, and getKeyFromData
 * reports the name of the first column holding a given value.
 */
using UnityEngine;

public class MenInBlackModeParam: csvDataParent
{
    #region
    /// <summary>
    /// Each name's position must match its cell's position in the row string below; the 25 names
    /// pair with 25 cells.
    /// </summary>
    private const string _csvAllKey = "bananaDestroyDis|playerBulletDestroyDis|dogDestroyDis|dogCDTime|dogRunningSpeed|dogAttackSpeed|gunnerForwardSpeed|motoriderForwardSpeed|motoriderAtkAcceleratedSpeed|propCD|propUISpeed|bulletFrequency|bananaFrequency|dogFrequency|gunnerCatchDeltaSpeed|motoriderCatchDeltaSpeed|gunnerKeepDistance|motoriderKeepDistance|enemyRelativeBornPosX|gunnerAIProbability|motoriderAiProbability|bananaBackwardSpeed|bananaAccleration|bananaUpwardVelocity|bananaMaxPush";
    private string[] _AllKey;
    private string[][] _DataArray;

    /// <summary>
    /// 储存表所有字段
    /// </summary>
    private string[] _csvDataArray = new string [] {
"70|50|70|0.1|7|60|700|700|100|1|150|60|20|20|40|40|40|40|90|50|50|0|30|13|30",

};

    #endregion
    private MenInBlackModeParam() 
    {
        _AllKey = _csvAllKey.Split('|');
        int row = _csvDataArray.Length;
        _DataArray = new string[row][];
        for (int i = 0; i < row; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
 
    }
    /// <summary>
    /// Built on the first Instance call; volatile lets lock-free readers see it fully constructed.
    /// </summary>
    private static volatile MenInBlackModeParam _instance = null;
    private static readonly object lockHelper = new object();


	public static MenInBlackModeParam Instance()  
	{  
		if(_instance == null){
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new MenInBlackModeParam();  
			}  
		} 
		return _instance;
	}  
	
	/// <summary>
	/// 测试数据是否已储存。
	/// </summary>
	public override void print()
	    {
        int row = _DataArray.Length;
	    int coln = _DataArray[0].Length;
		for(int i = 0; i < row; i++)
		{
			string info = i + "row: ";
			for(int j = 0; j < coln; j++)
			{
				info += _DataArray[i][j] + " ";
			}
			Debuger.Log(info);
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

    
    /// <summary>
    /// Linear, case-sensitive search, so motoriderAiProbability must be asked for with that casing,
    /// unlike gunnerAIProbability.
    /// </summary>
    private int getTypeNum(string typeName)
    {
        for (int i = 0; i < keynum(); ++i)
        {
            if (_AllKey[i] == typeName)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// With a single row, "70" returns bananaDestroyDis though dogDestroyDis holds it too.
    /// </summary>
    public override string getKeyFromData(string _data)
    {
        int row = _DataArray.Length;
        int coln = _DataArray[0].Length;
        for (int i = 0; i < row; ++i)
        {
            for (int j = 0; j < coln; ++j)
            {
                if (_DataArray[i][j].Equals(_data))
                {
                    return _AllKey[j];
                }
            }
        }
        return string.Empty;
    }

    public override string get(int num, string typeName)
    {
        int typenum = getTypeNum(typeName);
        if (typenum == -1)
        {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
        // num must be 0, the only row; any other index throws IndexOutOfRangeException.
        return _DataArray[num][typenum];
    }

    public override int getInt(int num, string typeName)
    {
        string s= get(num, typeName);
        // The "0.1" under dogCDTime makes int.Parse throw FormatException; that column reads only
        // through getFloat.
        return int.Parse(s);
    }  

    /// <summary>
    /// Gets the float.
    /// </summary>
    /// <returns>浮点数</returns>
    /// <param name="typeName">字段名</param>
    /// <param name="num">行号</param>
	public override float getFloat(int num, string typeName)
	{
        string s = get(num, typeName);
        // Invariant culture keeps getFloat(0, "dogCDTime") at 0.1 whatever the locale.
        return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
		
	}
}
