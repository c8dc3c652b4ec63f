/*
 * Holds a fixed 26-row table, each row splitting into 13 fields named by the header, and exposes
 * it through one lazily created instance. The private constructor splits header and rows once; get
 * finds a column by name with getTypeNum and reads the cell, getInt and getFloat parse that cell,
 * and getKeyFromData maps a value back to the first column holding it.
 */
using UnityEngine;
//this file is created by tools,don't edit it unless you know what you are doing.

public class pathData7 : csvDataParent
{
	////////这个变量保存一个csv的文件数据，目前在这里设置，以后通过加载csv文件【目前加载的方法是在编辑器运行阶段通过工具生成这个文件】
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;	//保存每一个城堡的路线
	/// <summary>
	/// Here the minNum and maxNum fields can differ, as 3 and 9 in the first row; they are stored
	/// as text and only parsed when read through getInt or getFloat.
	/// </summary>
	private string[] _csvDataArray = new string[]{
"50|-1|-1|-1|-1|40|100|3|9|40|100|4|4",
"70|41|100|1|1|21|100|1|1|-1|-1|-1|-1",
"80|40|100|3|9|-1|-1|-1|-1|-1|-1|-1|-1",
"90|-1|-1|-1|-1|101|100|1|1|-1|-1|-1|-1",
"110|41|100|1|1|-1|-1|-1|-1|102|100|1|1",
"130|40|100|5|9|40|100|3|9|-1|-1|-1|-1",
"130|-1|-1|-1|-1|-1|-1|-1|-1|41|100|3|8",
"145|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"170|40|100|5|5|41|100|1|1|-1|-1|-1|-1",
"200|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"295|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
"420|-1|-1|-1|-1|40|100|3|9|-1|-1|-1|-1",
"450|22|100|1|1|-1|-1|-1|-1|40|100|5|5",
"470|40|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
"480|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"510|41|100|1|1|41|100|1|1|-1|-1|-1|-1",
"530|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
"570|40|100|6|6|41|100|1|1|-1|-1|-1|-1",
"590|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};
    ///////////////////////////////////////////////////////////////////////////
    private pathData7()
    {
        _AllKey = _csvAllKey.Split('|');
        int arrayNum = _csvDataArray.Length;
        _DataArray = new string[arrayNum][];
     	for(int i = 0; i < arrayNum; i++)
        {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    #region 保证单实例
    private static volatile pathData7 _instance = null;
    private static readonly object lockHelper = new object();
    /// <summary>
    /// The first caller builds the instance under lockHelper; the repeated null check stops a
    /// second build when two threads arrive together.
    /// </summary>
    public static pathData7 Instance()
    {
        if (_instance == null)
        {
            lock (lockHelper)
            {
                if (_instance == null)
                    _instance = new pathData7();
            }
        }
        return _instance;
    }
    #endregion

   public override void print()
    {
    	int arrayRow = _DataArray.Length;
        int arrayCol = _DataArray[0].Length;
    	for(int i=0; i<arrayRow; i++)
        {
            string str = i+"row: ";
            for(int j = 0; j<arrayCol; j++)
            {
                str = str + _DataArray[i][j] + " ";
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
        // 26 here, so valid row indexes are 0 to 25.
        return _DataArray.Length;
    }

    public override int keynum()
    {
        return _AllKey.Length;
    }

    private int getTypeNum(string typeName)
    {
        for(int i=0; i<keynum(); i++)
        {
            if(_AllKey[i]==typeName)
            {
                return i;
            }
        }
        return -1;
    }
	/// <summary>
	/// First whole-field match wins, scanning by row then field: "9" first appears at field 8 of
	/// row 0, giving middle_maxNum; a missing value gives an empty string.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int arrayRow = _DataArray.Length;
        int arrayCol = _DataArray[0].Length;
    	for(int i=0; i<arrayRow; i++)
        {
            for(int j = 0; j<arrayCol; j++)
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
    /// get(0, "middle_maxNum") resolves the name to position 8 and returns "9"; an unknown name is
    /// logged and returns "-1", and a row index outside 0 to 25 throws IndexOutOfRangeException.
    /// </summary>
    public override string get(int num, string typeName)
    {
        int typeNum = getTypeNum(typeName);
        if(typeNum == -1)
        {
            Debuger.Log(typeName+"   "+num+"  error");
            return "-1";
        }
        return _DataArray[num][typeNum];
    }

    public override int getInt(int num,string typeName)
    {
        string str = get(num, typeName);
        // int.Parse throws FormatException if the cell is not integer text.
        return int.Parse(str);
    }

    public override float getFloat(int num,string typeName)
    {
        string str = get(num, typeName);
        return float.Parse(str);
    }

}
