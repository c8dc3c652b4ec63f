/*
 * Stores one fixed path table in which each row holds a distance and, for the left, middle and
 * right lanes, a type, frequency, minimum and maximum count. The table is exposed through the
 * csvDataParent methods. Instance creates the only object on first call, and its private
 * constructor splits the header and rows into arrays. Reads go through get, which maps a column
 * name to a position with getTypeNum and then indexes the row; getInt and getFloat parse that
 * string.
 */
using UnityEngine;
using System;

public class pathData71 : csvDataParent
{
	/// <summary>
	/// Column positions come from this order, so each data row must list its fields in the same
	/// order.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Distances repeat (310 and 400 each appear twice) and are not kept in order, so rows are
	/// identified only by index.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"50|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"90|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
		"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"110|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"128|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
		"150|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"170|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"175|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"190|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
		"210|102|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"240|41|100|1|1|30|100|1|1|-1|-1|-1|-1",
		"250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"270|1016|100|1|1|33|100|1|1|-1|-1|-1|-1",
		"290|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"310|25|100|1|1|1001|100|1|1|1001|100|1|1",
		"310|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",
		"340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"350|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"370|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"373|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"378|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"383|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"388|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"400|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"412|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
		"424|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"436|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
		"400|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"406|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
		"401|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"406|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"411|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"430|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"450|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"490|28|100|1|1|1001|100|1|1|-1|-1|-1|-1",
		"495|-1|-1|-1|-1|-1|-1|-1|-1|30|100|1|1",
		"530|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"540|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"550|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
		"560|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"580|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"585|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"595|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
		"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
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
	// Use this for initialization
	private pathData71()
	{
		// Gives 13 keys; "left_type" lands at index 1 and "middle_type" at index 5.
		_AllKey = _csvAllKey.Split('|');
		int pathLen = _csvDataArray.Length;
		_DataArray=new string[pathLen][];
		for (int i = 0; i < pathLen; i++)
		{
			// Column j of each split row pairs with _AllKey[j]; all values are kept as strings.
			_DataArray[i]=_csvDataArray[i].Split('|');
		}
	}
	
	//非mono脚本单例模式：两个if，加锁
	private static volatile pathData71 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData71 Instance()
	{
		// Double-checked locking: the lock is taken only while no instance exists, and the
		// repeated check inside it stops a second construction.
		if (_instance == null)
		{
			lock (lockHelper)
			{
				if (_instance == null)
					_instance = new pathData71();
			}
		}
		return _instance;
	}
	
	public override void print()
	{
		int len = _DataArray.Length;
		// All rows have 13 fields, so the first row's length bounds every inner loop.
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
		// The live array is returned, not a copy, so callers share and can alter it.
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
		// Linear search over the keys with exact string equality; -1 means the name is not a
		// column.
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
		// Row-major search returning the header of the first cell equal to _data. "1001" first
		// appears in row 2, column 1, so the result is "left_type". No match returns an empty
		// string.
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
		// An unknown name logs the name and row and yields "-1", which getInt turns into -1.
		if(typeNum == -1)
		{
			Debuger.Log(typeName+"   "+ num+"  error");
			return "-1";
		}
		// get(2, "left_type") reads "50|1001|100|1|1|..." and returns "1001". A num past the last
		// row throws.
		return _DataArray[num][typeNum];
	}
	public override int getInt(int num,string typeName)
	{
		string str = this.get(num,typeName);
		// Throws if the cell text is not an integer.
		return int.Parse(str);
	}
	public override float getFloat(int num, string typeName)
	{
		string str = this.get(num, typeName);
		return float.Parse(str);
	}
	
}
