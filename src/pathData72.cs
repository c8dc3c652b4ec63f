/*
 * Keeps a fixed path table, one row per entry: a distance followed by type, frequency, minimum and
 * maximum count for each of three lanes. The table is made available through the csvDataParent
 * overrides. Instance lazily creates one shared object; the constructor turns the pipe-separated
 * header and rows into string arrays. get looks up a column position by name through getTypeNum
 * and reads that cell of the given row. getInt and getFloat parse what get returns.
 */
using UnityEngine;
using System;

public class pathData72 : csvDataParent
{
	/// <summary>
	/// Every row in _csvDataArray must follow this column order, because lookups match a name to a
	/// field position.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Some distances occur more than once (420 three times), so callers pick rows by index rather
	/// than by distance.
	/// </summary>
	private string[] _csvDataArray = new string[]{
    "10|26|100|1|1|26|100|1|1|26|100|1|1",
    "30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "40|1015|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "50|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
    "70|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
    "100|41|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
    "125|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "130|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "160|-1|-1|-1|-1|41|100|8|8|-1|-1|-1|-1",
    "170|1001|100|1|1|103|100|1|1|1010|100|1|1",
    "200|41|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1",
    "210|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
    "230|-1|-1|-1|-1|-1|-1|-1|-1|40|100|6|6",
    "250|1007|100|1|1|1016|100|1|1|-1|-1|-1|-1",
    "270|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
    "280|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
    "290|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
    "320|-1|-1|-1|-1|41|100|6|6|-1|-1|-1|-1",
    "330|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
    "330|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
    "333|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "340|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
    "365|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "420|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1",
    "420|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
    "420|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
    "439|-1|-1|-1|-1|1018|100|1|1|-1|-1|-1|-1",
    "445|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
    "445|-1|-1|-1|-1|1014|100|3|3|-1|-1|-1|-1",
    "465|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
    "493|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
    "505|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
    "517|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
    "530|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
    "543|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1",
    "556|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "569|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
    "510|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "510|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
    "503|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
    "525|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
    "247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
    "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
    "464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
	// Use this for initialization
	private pathData72()
	{
		// Produces 13 keys, with "middle_minNum" at index 7.
		_AllKey = _csvAllKey.Split('|');
		int pathLen = _csvDataArray.Length;
		_DataArray=new string[pathLen][];
		for (int i = 0; i < pathLen; i++)
		{
			// Keeps row i's fields aligned with the keys: _DataArray[i][j] belongs to column
			// _AllKey[j].
			_DataArray[i]=_csvDataArray[i].Split('|');
		}
	}
	
	//非mono脚本单例模式：两个if，加锁
	private static volatile pathData72 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData72 Instance()
	{
		// Only the first calls contend for the lock. The second null check inside it ensures just
		// one constructor run even under concurrent first calls.
		if (_instance == null)
		{
			lock (lockHelper)
			{
				if (_instance == null)
					_instance = new pathData72();
			}
		}
		return _instance;
	}
	
	public override void print()
	{
		int len = _DataArray.Length;
		// Uses row 0's length for every row, valid since all rows here have 13 fields.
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
		// Hands out the internal array, so edits by a caller affect the shared table.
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
		// Returns the first position whose key equals typeName exactly, or -1.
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
		// Walks the rows in order and returns the column name of the first cell equal to _data.
		// "1015" first appears in row 2, column 1, giving "left_type". An absent value gives an
		// empty string.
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
		// An unknown column name is logged and answered with "-1"; getInt then returns -1.
		if(typeNum == -1)
		{
			Debuger.Log(typeName+"   "+ num+"  error");
			return "-1";
		}
		// get(4, "middle_minNum") reads "70|-1|-1|-1|-1|40|100|3|3|..." at column 7 and returns
		// "3". An out-of-range num throws.
		return _DataArray[num][typeNum];
	}
	public override int getInt(int num,string typeName)
	{
		string str = this.get(num,typeName);
		// Throws if the text is not an integer.
		return int.Parse(str);
	}
	public override float getFloat(int num, string typeName)
	{
		string str = this.get(num, typeName);
		return float.Parse(str);
	}
	
}
