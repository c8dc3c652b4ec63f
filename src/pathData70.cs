/*
 * Holds a fixed table of path rows and serves it through the csvDataParent accessors. Each row
 * gives a distance, then a type, frequency, minimum and maximum count for the left, middle and
 * right lanes. The private constructor splits the header and every row once. Instance builds that
 * single shared object on first use. Callers read a cell with get, getInt or getFloat by row index
 * and column name, and getTypeNum turns the name into a column position.
 */
using UnityEngine;
using System;

public class pathData70 : csvDataParent
{
	/// <summary>
	/// Cells are found by position, so this column order must match the field order of every row
	/// below.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows keep this order, and several share a distance (310 appears three times), so a row is
	/// addressed by its index, never by its distance.
	/// </summary>
	private string[] _csvDataArray = new string[]{
    "10|26|100|1|1|26|100|1|1|26|100|1|1",
    "30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "50|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
    "60|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
    "70|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
    "90|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
    "100|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
    "110|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "130|101|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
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
	// Use this for initialization
	private pathData70()
	{
		// Yields 13 keys, from "distance" at index 0 to "right_maxNum" at index 12.
		_AllKey = _csvAllKey.Split('|');
		int pathLen = _csvDataArray.Length;
		_DataArray=new string[pathLen][];
		for (int i = 0; i < pathLen; i++)
		{
			// Each row splits into 13 strings, so _DataArray[i][j] holds the value of column
			// _AllKey[j]. Values stay as text until getInt or getFloat parses them.
			_DataArray[i]=_csvDataArray[i].Split('|');
		}
	}
	
	//非mono脚本单例模式：两个if，加锁
	private static volatile pathData70 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData70 Instance()
	{
		// The outer check skips the lock once the table exists. The inner check stops two threads
		// that both saw null from building it twice. Volatile makes the finished object visible to
		// other threads.
		if (_instance == null)
		{
			lock (lockHelper)
			{
				if (_instance == null)
					_instance = new pathData70();
			}
		}
		return _instance;
	}
	
	public override void print()
	{
		int len = _DataArray.Length;
		// The first row's width is used for every row, which holds because all rows have 13
		// fields; output looks like "0row: 10 26 100 1 1 ...".
		int len2 = _DataArray[0].Length;
		for(int i = 0 ; i < len ; i++)
		{
			string dataRowLine = i + "row: ";
			for (int j = 0; j < len2; j++)
			{
				dataRowLine += _DataArray[i][j] + " ";
			}
			Debuger.Log(dataRowLine);
		}
	}
	public override string[] getKeyArray()
	{
		// Returns the stored array itself, so a change made by a caller is seen by every user of
		// the singleton.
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

	//获得title中某一项类型的编号
	private int getTypeNum(string typeName)
	{
		// Exact, case-sensitive comparison; the first matching position wins, otherwise -1.
		for(int i = 0;i < keynum(); i++)
		{
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}
	
	/************************************************************************/
	/*搜数字返title                                                                     */
	/************************************************************************/
	public override string getKeyFromData(string _data)
	{
		// Scans row by row, left to right, and returns the column name of the first equal cell.
		// "100" first matches row 0, column 2, giving "left_frequency". A value that is never
		// found gives an empty string.
		int len = _DataArray.Length;
		int len2 = _DataArray[0].Length;
		for(int i = 0 ; i < len ; i++)
		{
			for (int j = 0; j < len2; j++)
			{
				if(_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	
	/***************************************************************************/
	/*搜title和num返数字                                                                    */
	/***************************************************************************/
	public override string get(int num,string typeName)
	{
		//找类型偏移量
		int typeNum = this.getTypeNum(typeName);
		// An unknown name is logged and answered with "-1", so getInt returns -1 both here and for
		// a cell holding "-1".
		if(typeNum == -1)
		{
			Debuger.Log(typeName+"   "+ num+"  error");
			return "-1";
		}
		// get(2, "middle_type") reads "50|-1|-1|-1|-1|1007|..." at column 5 and returns "1007". An
		// out-of-range num throws IndexOutOfRangeException.
		return _DataArray[num][typeNum];
	}
	public override int getInt(int num,string typeName)
	{
		string str = this.get(num,typeName);
		// int.Parse throws on text that is not an integer.
		return int.Parse(str);
	}
	public override float getFloat(int num, string typeName)
	{
		string str = this.get(num, typeName);
		return float.Parse(str);
	}
	
}
