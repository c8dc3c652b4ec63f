/*
 * Serves a fixed table of pipe-separated rows, each a distance followed by type, frequency, minNum
 * and maxNum for left, middle and right, through the csvDataParent overrides. The private
 * constructor splits the header and every embedded row once into a jagged string array, and
 * Instance() lazily creates the one shared object under a lock. Reads go through get, which
 * resolves a key name to a column with getTypeNum and indexes the requested row; getInt and
 * getFloat only parse what get returns. The table is never modified by this class after
 * construction.
 */
using UnityEngine;
using System;

public class pathData17 : csvDataParent
{
	/// <summary>
	/// csv文件 枚举
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// Header names split in order; a name's index here is the column it selects in every row, so
	/// rows must list their 13 fields in this same order.
	/// </summary>
	private string[] _AllKey ;
	
	/// <summary>
	/// Parsed rows kept in source order, which is not sorted by distance: 110 appears twice, 552
	/// comes before 544, and after the 600 row the list restarts at 134.
	/// </summary>
	private string[][] _DataArray;

	// csv中 数值型 的数据.
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","70|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","90|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1","110|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1","110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","115|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","118|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|1007|100|1|1|27|100|1|1|1007|100|1|1","140|1001|100|1|1|1001|100|1|1|1001|100|1|1","150|1007|100|1|1|1001|100|1|1|1007|100|1|1","160|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","170|28|100|1|1|1002|100|1|1|1001|100|1|1","180|1017|100|1|1|-1|-1|-1|-1|1001|100|1|1","190|1007|100|1|1|1001|100|1|1|1007|100|1|1","200|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","210|1010|100|1|1|1001|100|1|1|25|100|1|1","220|1001|100|1|1|-1|-1|-1|-1|1017|100|1|1","230|1007|100|1|1|1001|100|1|1|1007|100|1|1","240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","260|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1","265|1007|100|1|1|1007|100|1|1|1007|100|1|1","270|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","280|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","305|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","310|1007|100|1|1|-1|-1|-1|-1|1007|100|1|1","315|1001|100|1|1|28|100|1|1|1001|100|1|1","320|1007|100|1|1|1001|100|1|1|1007|100|1|1","330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","335|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","340|1007|100|1|1|1007|100|1|1|1007|100|1|1","345|1017|100|1|1|-1|-1|-1|-1|27|100|1|1","350|1007|100|1|1|1001|100|1|1|1007|100|1|1","370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","375|1001|100|1|1|28|100|1|1|1007|100|1|1","380|1010|100|1|1|1001|100|1|1|1001|100|1|1","390|1007|100|1|1|1010|100|1|1|1007|100|1|1","395|1001|100|1|1|1010|100|1|1|1007|100|1|1","400|1017|100|1|1|-1|-1|-1|-1|1001|100|1|1","405|1007|100|1|1|1010|100|1|1|27|100|1|1","430|-1|-1|-1|-1|1013|100|4|4|-1|-1|-1|-1","435|1013|100|1|1|-1|-1|-1|-1|1013|100|1|1","460|1013|100|3|3|-1|-1|-1|-1|1013|100|1|1","463|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","467|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1","473|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","480|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","495|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","520|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","552|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","544|30|100|1|1|-1|-1|-1|-1|30|100|1|1","556|-1|-1|-1|-1|30|100|1|1|-1|-1|-1|-1","570|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","580|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","590|32|100|1|1|1000|100|1|1|-1|-1|-1|-1","600|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	//构造函数
	private pathData17()
	{
		
		// Field initializers have already filled the embedded row strings before this body runs.
		_AllKey = _csvAllKey.Split('|');
		
		int i =_csvDataArray.Length;
		
		_DataArray = new string[i][];
		
		for(int ii=0;ii<i;ii++)
		{
			_DataArray[ii] = _csvDataArray[ii].Split('|');
		}
	}
	private static volatile pathData17 _instance=null;
	private static readonly object lockHelper=new object();
	public static pathData17 Instance ()
	{
		
		// Double-checked locking: the unlocked check avoids the lock after creation, the locked
		// check prevents a second construction by a thread that waited, and volatile publishes the
		// completed object to readers.
		if (_instance==null)
		{
			lock(lockHelper)
			{
				if (_instance==null)
				{
					_instance=new pathData17();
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
		// Row 0 sets the column count for all rows, so a shorter row later in the table would
		// throw here.
		int column = _DataArray[0].Length;
		for(int i=0;i<row;i++)
		{
			string s = ""+i+"row: ";
			for(int j=0;j<column;j++)
			{
				s+=_DataArray[i][j]+" ";
			}
			// Each row is logged separately as its index, "row: ", then its cells joined by
			// spaces.
			Debuger.Log(s);
		}
	}

	public override string[] getKeyArray()
	{
		// Hands out the internal array, not a copy; changing an element changes what getTypeNum
		// can find.
		return _AllKey;
	}
	public override string[][] getDataArray()
	{
		// The live parsed table; edits through this reference are seen by every later read.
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
			// Case-sensitive equality; unknown names return -1 after the loop.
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
				// First match in row-major order decides: "26" is first met at row 0, column 1, so
				// the result is "left_type"; "1000" is first met at row 2, column 5, giving
				// "middle_type". No match returns string.Empty.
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
			// An unknown key returns "-1", indistinguishable by value from the many "-1" cells, so
			// only the log shows the key was wrong.
			return "-1";
		}
		// num is used unchecked; values outside 0 to num()-1 throw IndexOutOfRangeException.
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
		// Example: getInt(2, "middle_type") reads column 5 of row
		// "70|-1|-1|-1|-1|1000|100|1|1|...", returning 1000; non-numeric text throws
		// FormatException.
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
		// Parsed with the current culture; cells here are whole numbers, so "100" yields 100f.
		return float.Parse(res);
	}

}
