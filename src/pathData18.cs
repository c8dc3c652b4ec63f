/*
 * Keeps a fixed table of rows, each a distance then type, frequency, minNum and maxNum for left,
 * middle and right, and exposes it through the csvDataParent overrides. The private constructor
 * splits the header and each embedded row into a jagged string array once; Instance() creates the
 * one shared object on first use under a lock. get maps a key name to a column through getTypeNum
 * and indexes the given row, and getInt and getFloat parse that result. No method here writes to
 * the table after construction.
 */
using UnityEngine;
using System;

public class pathData18 : csvDataParent
{
	/// <summary>
	/// csv文件 枚举
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// Column names in header order; index i here is column i of every row.
	/// </summary>
	private string[] _AllKey ;
	
	/// <summary>
	/// Rows in source order, not sorted by distance: 230 and 400 each appear twice, 315 comes
	/// before 310, and after the 590 row the list restarts at 134.
	/// </summary>
	private string[][] _DataArray;

	// csv中 数值型 的数据.
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","50|-1|-1|-1|-1|1001|100|1|1|1010|100|1|1","70|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","90|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|33|100|1|1|32|100|1|1|40|100|4|4","150|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","160|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","170|-1|-1|-1|-1|33|100|1|1|32|100|1|1","190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","200|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","210|33|100|1|1|32|100|1|1|33|100|1|1","230|32|100|1|1|-1|-1|-1|-1|33|100|1|1","230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","255|33|100|1|1|41|100|1|1|33|100|1|1","260|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","280|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","285|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","305|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","315|-1|-1|-1|-1|32|100|1|1|33|100|1|1","310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","340|32|100|1|1|-1|-1|-1|-1|33|100|1|1","355|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","370|32|100|1|1|-1|-1|-1|-1|33|100|1|1","375|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1","390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","400|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1","400|-1|-1|-1|-1|1013|100|3|3|-1|-1|-1|-1","410|33|100|1|1|-1|-1|-1|-1|1014|100|1|1","415|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","420|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1","430|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","440|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","450|33|100|1|1|-1|-1|-1|-1|40|100|4|4","460|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","495|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","520|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","530|32|100|1|1|32|100|1|1|41|100|1|1","550|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","570|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","575|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","580|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1","590|-1|-1|-1|-1|32|100|1|1|32|100|1|1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	//构造函数
	private pathData18()
	{
		
		// Field initializers, including the row strings, run before this body.
		_AllKey = _csvAllKey.Split('|');
		
		int i =_csvDataArray.Length;
		
		_DataArray = new string[i][];
		
		for(int ii=0;ii<i;ii++)
		{
			_DataArray[ii] = _csvDataArray[ii].Split('|');
		}
	}
	private static volatile pathData18 _instance=null;
	private static readonly object lockHelper=new object();
	public static pathData18 Instance ()
	{
		
		// The unlocked check avoids locking after creation; the locked recheck stops a waiting
		// thread from constructing again, and volatile publishes the finished object.
		if (_instance==null)
		{
			lock(lockHelper)
			{
				if (_instance==null)
				{
					_instance=new pathData18();
				}
			}
		}
		return _instance;
	}
	
	/// <summary>
	/// 打印
	/// </summary>
	public override void print()
	{
		int row = _DataArray.Length;
		// Column count is taken from row 0 and assumed for every row.
		int column = _DataArray[0].Length;
		for(int i=0;i<row;i++)
		{
			string s = ""+i+"row: ";
			for(int j=0;j<column;j++)
			{
				s+=_DataArray[i][j]+" ";
			}
			Debuger.Log(s);
		}
	}

	public override string[] getKeyArray()
	{
		// Returns the internal array, not a copy.
		return _AllKey;
	}
	public override string[][] getDataArray()
	{
		// The live table; writes through it affect every later read.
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
	/// 获取key的type
	/// </summary>
	/// <param name="typeName">Key.</param>
	private int getTypeNum(string typeName)
	{
		for(int i=0;i<keynum();i++)
		{
			// Case-sensitive match; no match returns -1.
			if(_AllKey[i] == typeName)
				return i;
		}
		
		return -1;
	}

	/// <summary>
	/// 根据value查key
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int row = _DataArray.Length;
		int column = _DataArray[0].Length;
		for(int i=0;i<row;i++)
		{
			for(int j=0;j<column;j++)
			{
				// Row-major scan, first hit wins: "4" is absent from rows 0 to 4 and first appears
				// in row 5, "130|33|100|1|1|32|100|1|1|40|100|4|4", at column 11, so the result is
				// "right_minNum". Not found returns string.Empty.
				if(_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// 返回表中数据 string
	/// </summary>
	/// <param name="num">number.</param>返回的行
	/// <param name="typeName">Type name.</param>对应的key
	
	public override string get(int num,string typeName)
	{
		int c = getTypeNum(typeName);
		if(c == -1)
		{
			Debuger.Log(""+typeName+"   "+num+"  error");
			// "-1" for an unknown key matches the "-1" cells by value; only the log tells them
			// apart.
			return "-1";
		}
		// num is unchecked and throws IndexOutOfRangeException outside 0 to num()-1.
		return _DataArray[num][c];
	}
	
	/// <summary>
	/// 返回表中数据 int
	/// </summary>
	/// <param name="num">number.</param>返回的行
	/// <param name="typeName">Type name.</param>对应的key
	
	public override int getInt(int num,string typeName)
	{
		string res = get(num,typeName);
		// Example: getInt(5, "right_minNum") reads column 11 of row 5, giving 4.
		return int.Parse(res);
	}
	
	/// <summary>
	/// 返回表中数据 float
	/// </summary>
	/// <param name="num">number.</param>返回的行
	/// <param name="typeName">Type name.</param>对应的key
	
	public override float getFloat(int num,string typeName)
	{
		string res = get(num,typeName);
		// Current-culture parse; whole-number cells such as "100" give 100f.
		return float.Parse(res);
	}

}
