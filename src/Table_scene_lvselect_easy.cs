/*
 * Holds a fixed table of five rows, each a distance followed by three lv columns. The rows are
 * split once from pipe-separated strings in the private constructor and reached through the lazily
 * created Instance(). In every row the three lv values add up to 100, and the distance column
 * rises from 600 to 8400.
 */
using UnityEngine;
using System;


public class Table_scene_lvselect_easy :csvDataParent 
{	
	/*============================================================================================*/
	/*===============================  private instance start ====================================*/
	//all fields
	private const string _csvAllKey = "distance|lv_1|lv_2|lv_3";//csv的field，存在所有的map,如果该map不同时生效，用-1填充
	private string[] _AllKey;//_csvAllKey.split('|')
	private string[][] _DataArray;//_csvDataArray.split('|'),2d array
	/// <summary>
	/// getInt(1, "lv_2") finds lv_2 at header index 2 and returns 60 from "3000|40|60|0".
	/// </summary>
	private string[] _csvDataArray = new string[]
	{
		"600|100|0|0",
		"3000|40|60|0",
		"4800|0|80|20",
		"6600|0|60|40",
		"8400|0|40|60"
	};//csv data

	private Table_scene_lvselect_easy()
	{
		_AllKey = _csvAllKey.Split('|');//将key从一行划分多列
		int size = _csvDataArray.Length;
		_DataArray = new string[size][];
		for (int i = 0; i < size; i++) 
		{
			_DataArray[i] = _csvDataArray[i].Split('|');//将data从一行划分多列
		}
	}
	/*===============================  instance end ==============================================*/
	/*============================================================================================*/

	private static volatile Table_scene_lvselect_easy _instance = null;
	private static readonly object lockHelper = new object();

	public static Table_scene_lvselect_easy Instance()
	{
		if (_instance == null)
		{
			lock (lockHelper)
			{
				if (_instance == null)
				{
					_instance = new Table_scene_lvselect_easy();
				}
			}
		}
		return _instance;
	}
	/// <summary>
	/// The column count comes from row 0, which holds for this table because each row splits into
	/// four fields.
	/// </summary>
	public override void print()
	{
		int rowNum = _DataArray.Length;
		int columnNum = _DataArray[0].Length;
		for (int i = 0; i < rowNum; i++)
		{
			string temp = i + "row: ";
			for (int n = 0; n < columnNum; n++)
			{
				temp = temp + _DataArray[i][n] + " ";
			}
			Debuger.Log(temp);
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
	int getTypeNum(string typeName)		//为了实现表头可以自由交换，每次查找需要遍历表头查找类型编号
	{
		for (int i = 0; i < this.keynum(); i++)
		{
			if (_AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Values are matched by string equality, so "0" is first met at row 0, column 2 and returns
	/// "lv_2", and "600" returns "distance".
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int rowNum = _DataArray.Length;
		int columnNum = _DataArray[0].Length;
		for (int i = 0; i < rowNum; i++)
		{
			for (int n = 0; n < columnNum; n++)
			{
				if (_DataArray[i][n].Equals(_data))
				{
					return _AllKey[n];
				}
			}
		}
		return String.Empty;
	}
	/// <summary>
	/// An unknown header logs through Debuger and yields "-1"; a row index outside 0 to 4 throws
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
		string str = get(num, typeName);
		return int.Parse(str);
	}
	/// <summary>
	/// float.Parse of "8400" from get(4, "distance") returns 8400f, and parsing follows the current
	/// culture.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string str = get(num, typeName);
		return float.Parse(str);
	}

}//class
