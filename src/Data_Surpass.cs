/*
 * Turns a fixed table of pipe-delimited rows, with the columns "score" and "people", into a lookup
 * object that exists once per process and is reached through Instance(). The constructor splits
 * the header and each row, so _DataArray[row][column] follows the column order of _AllKey. get
 * turns a column name into an index through getTypeNum and then reads the cell for the given row;
 * getInt and getFloat parse that string. print and getKeyFromData scan every cell, one to log rows
 * and one to find which column holds a value. getKeyArray and getDataArray hand out the internal
 * arrays themselves, so any change a caller makes is seen by every later reader.
 */
using UnityEngine;

public class Data_Surpass :csvDataParent{
	//define csvfile
	private const string _csvAllKey = 
@"score|people";											//current xcsv table columnName	
	
	//局部变量
	private string[] _AllKey ;												//table column array
	private string[][] _DataArray;											//data array
	//Init
	private Data_Surpass (){

		// Splitting "score|people" gives ["score","people"], so column 0 is score and column 1 is
		// people, and every data row must keep that order.
		_AllKey=_csvAllKey.Split('|');										//split _csvAllKey
		// _csvDataArray is filled by an instance field initializer, which C# runs before this
		// constructor body, so its rows are already present here.
		int rowSize = _csvDataArray.Length;									//csv file number
		
		_DataArray = new string[rowSize][];
		for(int i = 0; i < rowSize; ++ i)
		{
			// A row such as "3000|4000" becomes ["3000","4000"]; a row with an extra or missing
			// pipe would get a different length and shift the columns that get reads.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	//Self
	private static volatile Data_Surpass _instance = null;								//volatile keyword:thread safe
	//lock
	private static readonly object lockHelper = new object();							//lock keyword is friendly for multithread
	

	/// <summary>
	/// Any thread may call this; the constructor only runs on the first call that finds no
	/// instance.
	/// </summary>
	public static Data_Surpass Instance()
	{
		// This check without the lock skips locking once the instance exists, and volatile makes
		// other threads see the assigned reference.
		if (_instance == null)												//_ture  => create singleton
		{
			lock(lockHelper)												//lock true => _instance
			{
				// This second check is needed because another thread may have built the instance
				// while this one waited for the lock; without it two instances could be created.
				if(_instance == null)
				{
					_instance = new Data_Surpass();						//_instance to newd
				}
			}
		}
		return _instance;
	}

	//===============================================
	#region method
	/// <summary>
	/// prints the data to the console.
	/// </summary>
	public override void print()
	{
		int rowSize =  _DataArray.Length;
		// The width of row 0 is used for every row, so all rows must have the same width, and the
		// table needs at least one row or indexing row 0 throws.
		int columnSize = _DataArray[0].Length;
		for(int i = 0; i < rowSize; ++ i)
		{
			// Row 0 of this table is logged as "0row: 1000 4000 ", with a trailing space.
			string row = i + "row: ";
			for(int j = 0; j < columnSize; ++ j)
			{
				row += _DataArray[i][j] + " ";
			}
			Debuger.Log(row);
		}
	}
	/// <summary>
	/// Gets the key array.
	/// </summary>
	/// <returns>The key array.</returns>
	public override string[] getKeyArray()
	{
		// This is the internal array itself, not a copy.
		return _AllKey;
	}
	/// <summary>
	/// Gets the data array.
	/// </summary>
	/// <returns>The data array.</returns>
	public override string[][] getDataArray()
	{
		// The jagged array is handed out by reference, so writing into it changes what get returns
		// afterwards.
		return _DataArray;
	}
	/// <summary>
	/// row rowSize
	/// </summary>
	/// <returns>The number.</returns>
	public override int num()
	{
		return _DataArray.Length;
	}
	/// <summary>
	/// column of csv file
	/// </summary>
	/// <returns>The keynum.</returns>
	public override int keynum()
	{
		return _AllKey.Length;
	}
	/// <summary>
	/// Gets the type num.
	/// </summary>
	/// <returns>The type num.</returns>
	/// <param name="typeName">Type name.</param>
	int getTypeNum(string typeName)
	{
		// This is a linear, case-sensitive exact match, so "Score" is not found and gives -1.
		for(int i = 0; i < keynum(); ++i)
		{
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Gets the key from data.
	/// </summary>
	/// <returns>The key from data.</returns>
	/// <param name="_data">_data.</param>
	public override string getKeyFromData(string _data)
	{
		int rowSize =  _DataArray.Length;
		int columnSize = _DataArray[0].Length;
		for(int i = 0; i < rowSize; ++ i)
		{
			for(int j = 0; j < columnSize; ++ j)
			{
				// The scan runs row by row and stops at the first cell equal to _data. For "1000"
				// it stops at row 0, column 0, and returns "score", even though "1000" also
				// appears later in the people column. A value found nowhere gives string.Empty.
				if(_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// Inherited interface string back
	/// </summary>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override string get(int num,string typeName)
	{
		int n = getTypeNum(typeName);
		// An unknown column name is logged and returns the string "-1" instead of throwing; num is
		// not range-checked, so a row outside 0..num()-1 throws IndexOutOfRangeException.
		if(n == -1)
		{
			Debuger.Log( typeName + "   " + num + "  error");
			return "-1";
		}
		// For example, get(2,"people") reads row "5000|3000" at column 1 and returns "3000".
		return _DataArray[num][n];
	}
	/// <summary>
	/// Inherited interface integer back
	/// </summary>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override int getInt(int num,string typeName)
	{
		string _data = get(num,typeName);
		// The "-1" returned for an unknown column parses to -1, so the caller gets that sentinel
		// as an int; a non-numeric cell would throw FormatException. Every value in this table
		// fits in an int, the largest being 1500000.
		return  int.Parse(_data); 
	}
	/// <summary>
	/// Inherited interface float back
	/// </summary>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override float getFloat(int num,string typeName)
	{
		string _data = get(num,typeName);
		// float.Parse uses the current culture, but the plain integer strings in this table parse
		// to the same value under common cultures; "-1" again yields -1 for an unknown column.
		return float.Parse(_data); 
	}
	#endregion

	//=================================================
	//sheet value 
	private string[] _csvDataArray = new string[]
	{
		"1000|4000",
		"3000|4000",
		"5000|3000",
		"7000|3000",
		"10000|1000",
		"20000|1000",
		"30000|1000",
		"40000|1000",
		"50000|1000",
		"60000|1000",
		"70000|1000",
		"80000|1000",
		"90000|1000",
		"100000|1000",
		"110000|800",
		"120000|800",
		"130000|800",
		"140000|800",
		"150000|800",
		"160000|800",
		"170000|800",
		"180000|800",
		"190000|800",
		"200000|800",
		"210000|700",
		"220000|700",
		"230000|700",
		"240000|700",
		"250000|700",
		"260000|700",
		"270000|700",
		"280000|700",
		"290000|700",
		"300000|700",
		"310000|800",
		"320000|800",
		"330000|800",
		"340000|800",
		"350000|800",
		"360000|800",
		"370000|800",
		"380000|800",
		"390000|800",
		"400000|800",
		"410000|900",
		"420000|900",
		"430000|900",
		"440000|900",
		"450000|900",
		"460000|900",
		"470000|900",
		"480000|900",
		"490000|900",
		"500000|900",
		"510000|1000",
		"520000|1000",
		"530000|1000",
		"540000|1000",
		"550000|1000",
		"560000|1000",
		"570000|1000",
		"580000|1000",
		"590000|1000",
		"600000|1000",
		"610000|900",
		"620000|900",
		"630000|900",
		"640000|900",
		"650000|900",
		"660000|900",
		"670000|900",
		"680000|900",
		"690000|900",
		"700000|900",
		"710000|800",
		"720000|800",
		"730000|800",
		"740000|800",
		"750000|800",
		"760000|800",
		"770000|800",
		"780000|800",
		"790000|800",
		"800000|800",
		"810000|700",
		"820000|700",
		"830000|700",
		"840000|700",
		"850000|700",
		"860000|700",
		"870000|700",
		"880000|700",
		"890000|700",
		"900000|700",
		"910000|600",
		"920000|600",
		"930000|600",
		"940000|600",
		"950000|600",
		"960000|600",
		"970000|600",
		"980000|600",
		"990000|600",
		"1000000|600",
		"1010000|500",
		"1020000|500",
		"1030000|500",
		"1040000|500",
		"1050000|500",
		"1060000|500",
		"1070000|500",
		"1080000|500",
		"1090000|500",
		"1100000|500",
		"1110000|400",
		"1120000|400",
		"1130000|400",
		"1140000|400",
		"1150000|400",
		"1160000|400",
		"1170000|400",
		"1180000|400",
		"1190000|400",
		"1200000|400",
		"1210000|300",
		"1220000|300",
		"1230000|300",
		"1240000|300",
		"1250000|300",
		"1260000|300",
		"1270000|300",
		"1280000|300",
		"1290000|300",
		"1300000|300",
		"1310000|200",
		"1320000|200",
		"1330000|200",
		"1340000|200",
		"1350000|200",
		"1360000|200",
		"1370000|200",
		"1380000|200",
		"1390000|200",
		"1400000|200",
		"1410000|100",
		"1420000|100",
		"1430000|100",
		"1440000|100",
		"1450000|100",
		"1460000|100",
		"1470000|100",
		"1480000|100",
		"1490000|100",
		"1500000|100",
	};
	#region csv sheet
	//=== === === ==== === === === ==== === === ==== 
    /*
       sheet value 
       score   people
       1000    4000
       3000    4000
       5000    3000
       7000    3000
       10000   1000
       20000   1000
       30000   1000
       40000   1000
       50000   1000
       60000   1000
       70000   1000
       80000   1000
       90000   1000
       100000  1000
       110000  800
       120000  800
       130000  800
       140000  800
       150000  800
       160000  800
       170000  800
       180000  800
       190000  800
       200000  800
       210000  700
       220000  700
       230000  700
       240000  700
       250000  700
       260000  700
       270000  700
       280000  700
       290000  700
       300000  700
       310000  800
       320000  800
       330000  800
       340000  800
       350000  800
       360000  800
       370000  800
       380000  800
       390000  800
       400000  800
       410000  900
       420000  900
       430000  900
       440000  900
       450000  900
       460000  900
       470000  900
       480000  900
       490000  900
       500000  900
       510000  1000
       520000  1000
       530000  1000
       540000  1000
       550000  1000
       560000  1000
       570000  1000
       580000  1000
       590000  1000
       600000  1000
       610000  900
       620000  900
       630000  900
       640000  900
       650000  900
       660000  900
       670000  900
       680000  900
       690000  900
       700000  900
       710000  800
       720000  800
       730000  800
       740000  800
       750000  800
       760000  800
       770000  800
       780000  800
       790000  800
       800000  800
       810000  700
       820000  700
       830000  700
       840000  700
       850000  700
       860000  700
       870000  700
       880000  700
       890000  700
       900000  700
       910000  600
       920000  600
       930000  600
       940000  600
       950000  600
       960000  600
       970000  600
       980000  600
       990000  600
       1000000 600
       1010000 500
       1020000 500
       1030000 500
       1040000 500
       1050000 500
       1060000 500
       1070000 500
       1080000 500
       1090000 500
       1100000 500
       1110000 400
       1120000 400
       1130000 400
       1140000 400
       1150000 400
       1160000 400
       1170000 400
       1180000 400
       1190000 400
       1200000 400
       1210000 300
       1220000 300
       1230000 300
       1240000 300
       1250000 300
       1260000 300
       1270000 300
       1280000 300
       1290000 300
       1300000 300
       1310000 200
       1320000 200
       1330000 200
       1340000 200
       1350000 200
       1360000 200
       1370000 200
       1380000 200
       1390000 200
       1400000 200
       1410000 100
       1420000 100
       1430000 100
       1440000 100
       1450000 100
       1460000 100
       1470000 100
       1480000 100
       1490000 100
       1500000 100
    */
    
    #endregion
    //=== === === ==== === === === ==== === === ==== 
	//=======================================
}
