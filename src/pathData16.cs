/*
 * Holds a fixed table of pipe-separated rows, each a distance followed by type, frequency, minNum
 * and maxNum for left, middle and right, and serves it through the csvDataParent overrides. The
 * private constructor splits the header and every embedded row once into a jagged string array,
 * and Instance() builds that one shared object lazily under a lock. get finds a column by key name
 * through getTypeNum and then indexes the requested row, and getInt and getFloat parse that
 * string, so every typed read goes through the same key search. Nothing in the class writes to the
 * table after construction.
 */
using UnityEngine;
using System;

public class pathData16 : csvDataParent
{
	/// <summary>
	/// csv文件 枚举
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// Column names in header order; a key's position here is the column index into every row of
	/// _DataArray, so the header and each row must keep the same 13-field order.
	/// </summary>
	private string[] _AllKey ;
	
	/// <summary>
	/// Rows in the same order as the embedded strings, which is not ascending by distance: 110
	/// appears twice, and after the 600 row the list restarts at 134, so row index and distance are
	/// independent.
	/// </summary>
	private string[][] _DataArray;

	// csv中 数值型 的数据.
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","30|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1","50|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","60|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","70|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","90|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1","100|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","110|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","115|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","118|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","140|1013|100|1|1|-1|-1|-1|-1|1013|100|1|1","150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","160|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1","177|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","180|1013|100|1|1|-1|-1|-1|-1|1013|100|1|1","185|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","200|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","215|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","220|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1","220|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","225|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","240|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1","250|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1","260|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","277|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","280|25|100|1|1|-1|-1|-1|-1|1013|100|2|2","290|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|-1|-1|-1|-1|33|100|1|1|29|100|1|1","325|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","340|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1","350|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1","360|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","375|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","377|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","380|1013|100|1|1|-1|-1|-1|-1|1013|100|2|2","385|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","400|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","415|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","420|-1|-1|-1|-1|33|100|1|1|40|100|3|3","425|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","440|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1","455|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1","460|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","475|1013|100|2|2|-1|-1|-1|-1|25|100|1|1","477|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","485|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1","485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","500|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","510|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","525|-1|-1|-1|-1|33|100|1|1|1016|100|1|1","525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","550|41|100|1|1|29|100|1|1|-1|-1|-1|-1","560|1001|100|1|1|1001|100|1|1|41|100|1|1","570|-1|-1|-1|-1|1010|100|1|1|1007|100|1|1","580|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","590|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	//构造函数
	private pathData16()
	{

		// Field initializers, including the embedded row strings, have already run when this body
		// starts, so the arrays read here are filled.
		_AllKey = _csvAllKey.Split('|');
		
		int i =_csvDataArray.Length;
		
		_DataArray = new string[i][];
		
		for(int ii=0;ii<i;ii++)
		{
			_DataArray[ii] = _csvDataArray[ii].Split('|');
		}
	}
	private static volatile pathData16 _instance=null;
	private static readonly object lockHelper=new object();
	public static pathData16 Instance ()
	{
		
		// The outer check skips the lock once the object exists; the inner check stops a thread
		// that waited on the lock from building a second copy, and volatile makes the finished
		// object visible to threads reading outside the lock.
		if (_instance==null)
		{
			lock(lockHelper)
			{
				if (_instance==null)
				{
					_instance=new pathData16();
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
		// The column count comes from row 0 and is applied to every row, so each row needs at
		// least that many fields or indexing throws.
		int column = _DataArray[0].Length;
		for(int i=0;i<row;i++)
		{
			string s = ""+i+"row: ";
			for(int j=0;j<column;j++)
			{
				s+=_DataArray[i][j]+" ";
			}
			// One log line per row, for example "0row: 10 26 100 1 1 ..." ending with a trailing
			// space.
			Debuger.Log(s);
		}
	}

	public override string[] getKeyArray()
	{
		// Returns the internal array itself, not a copy, so a caller that writes into it changes
		// the keys getTypeNum searches.
		return _AllKey;
	}
	public override string[][] getDataArray()
	{
		// Also the live table rather than a copy; writes through it change what every later get
		// returns.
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
			// Exact, case-sensitive comparison; the first matching index wins, and a name not in
			// the header falls through to -1.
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
				// Rows are scanned top to bottom and columns left to right, so the first equal
				// cell decides the key: "-1" first appears at row 1, column 1, giving "left_type",
				// and "100" at row 0, column 2, giving "left_frequency". A value found nowhere
				// returns string.Empty.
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
			// An unknown key yields the text "-1", the same text many table cells hold, so getInt
			// returns -1 in both cases and the log line is the only difference.
			return "-1";
		}
		// num is not range-checked; a row below 0 or at or past num() throws
		// IndexOutOfRangeException.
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
		// Example: getInt(3, "middle_minNum") resolves to column 7 of row
		// "60|-1|-1|-1|-1|40|100|3|3|...", giving 3. Text that is not an integer makes int.Parse
		// throw FormatException.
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
		// float.Parse follows the current culture; the embedded cells are whole numbers with no
		// separator, so "100" simply becomes 100f.
		return float.Parse(res);
	}

}
