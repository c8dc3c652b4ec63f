/*
 * Holds a fixed table of 46 rows by five columns as pipe-separated strings and splits them once,
 * in the private constructor, into a header array and a jagged data array. Callers get the single
 * instance through Instance() and read cells by row index and header name through get, getInt and
 * getFloat, or look up the header of a value with getKeyFromData. Only the first three columns
 * carry values, and the last two hold -1 in every row and in the header.
 */
using UnityEngine;
using System;


public class Table_map_0 :csvDataParent 
{	
	/*============================================================================================*/
	/*===============================  private instance start ====================================*/
	//all fields
	private const string _csvAllKey = "lv_1|lv_2|lv_3|-1|-1";//csv的field，存在所有的map,如果该map不同时生效，用-1填充
	/// <summary>
	/// Header names in column order; both trailing entries are "-1", so getTypeNum("-1") stops at
	/// the first one and returns index 3.
	/// </summary>
	private string[] _AllKey;//_csvAllKey.split('|')
	private string[][] _DataArray;//_csvDataArray.split('|'),2d array
	/// <summary>
	/// Each entry must split into as many fields as the header has; lv_1 has values only in the
	/// first 9 rows and lv_2 only in the first 32, with -1 elsewhere.
	/// </summary>
	private string[] _csvDataArray = new string[]
	{
		"26|2|10|-1|-1",
		"24|3|11|-1|-1",
		"25|4|6|-1|-1",
		"27|5|44|-1|-1",
		"51|6|19|-1|-1",
		"52|8|46|-1|-1",
		"53|9|45|-1|-1",
		"28|30|61|-1|-1",
		"29|32|42|-1|-1",
		"-1|34|43|-1|-1",
		"-1|36|30|-1|-1",
		"-1|38|32|-1|-1",
		"-1|40|34|-1|-1",
		"-1|31|78|-1|-1",
		"-1|33|79|-1|-1",
		"-1|35|80|-1|-1",
		"-1|37|81|-1|-1",
		"-1|39|82|-1|-1",
		"-1|41|83|-1|-1",
		"-1|70|84|-1|-1",
		"-1|71|85|-1|-1",
		"-1|72|86|-1|-1",
		"-1|74|87|-1|-1",
		"-1|75|88|-1|-1",
		"-1|54|89|-1|-1",
		"-1|55|90|-1|-1",
		"-1|58|91|-1|-1",
		"-1|1|92|-1|-1",
		"-1|77|93|-1|-1",
		"-1|68|94|-1|-1",
		"-1|69|95|-1|-1",
		"-1|76|102|-1|-1",
		"-1|-1|103|-1|-1",
		"-1|-1|104|-1|-1",
		"-1|-1|12|-1|-1",
		"-1|-1|15|-1|-1",
		"-1|-1|16|-1|-1",
		"-1|-1|17|-1|-1",
		"-1|-1|18|-1|-1",
		"-1|-1|19|-1|-1",
		"-1|-1|20|-1|-1",
		"-1|-1|22|-1|-1",
		"-1|-1|23|-1|-1",
		"-1|-1|50|-1|-1",
		"-1|-1|63|-1|-1",
		"-1|-1|64|-1|-1"
	};//csv data

	private Table_map_0()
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

	private static volatile Table_map_0 _instance = null;
	private static readonly object lockHelper = new object();

	/// <summary>
	/// Double-checked lock: the outer test skips locking once the instance exists, and the inner
	/// test stops a thread that waited on the lock from building a second copy.
	/// </summary>
	public static Table_map_0 Instance()
	{
		if (_instance == null)
		{
			lock (lockHelper)
			{
				if (_instance == null)
				{
					_instance = new Table_map_0();
				}
			}
		}
		return _instance;
	}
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
	/// Scans row by row, then column by column, and returns the header of the first cell equal to
	/// _data: "10" is met at row 0, column 2, giving "lv_3", while "-1" gives the header "-1".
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
	/// get(0, "lv_1") returns "26"; an unknown header logs and returns "-1", and a num outside 0 to
	/// 45 throws IndexOutOfRangeException.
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
	public override float getFloat(int num, string typeName)
	{
		string str = get(num, typeName);
		return float.Parse(str);
	}

}//class
