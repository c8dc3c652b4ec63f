using UnityEngine;

/// <summary>
/// Two-column step table. track rises by 600 per row, from 600 to 14400. score rises by 1 every
/// second row, so row i holds track 600*(i+1) and score i/2+1 (integer division). Row 4 gives track
/// 3000 and score 3; the last row, 23, gives 14400 and 12.
/// </summary>
public class Data_Score :csvDataParent{
	//define csvfile
	private const string _csvAllKey = 
@"track|score";											//current xcsv table columnName	
	
	//局部变量
	private string[] _AllKey ;												//table column array
	private string[][] _DataArray;											//data array
	//Init
	private Data_Score (){

		_AllKey=_csvAllKey.Split('|');										//split _csvAllKey
		int rowSize = _csvDataArray.Length;									//csv file number
		
		_DataArray = new string[rowSize][];
		for(int i = 0; i < rowSize; ++ i)
		{
			// Each row must split into exactly two fields, track then score.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	//Self
	private static volatile Data_Score _instance = null;								//volatile keyword:thread safe
	//lock
	private static readonly object lockHelper = new object();							//lock keyword is friendly for multithread
	

	public static Data_Score Instance()
	{
		if (_instance == null)												//_ture  => create singleton
		{
			lock(lockHelper)												//lock true => _instance
			{
				if(_instance == null)
				{
					_instance = new Data_Score();						//_instance to newd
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
		// With two columns, row 0 prints as "0row: 600 1 ".
		int columnSize = _DataArray[0].Length;
		for(int i = 0; i < rowSize; ++ i)
		{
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
		return _AllKey;
	}
	/// <summary>
	/// Gets the data array.
	/// </summary>
	/// <returns>The data array.</returns>
	public override string[][] getDataArray()
	{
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
				if(_DataArray[i][j].Equals(_data))
				{
					// Track values are multiples of 600 and scores run 1 to 12, so no value
					// appears in both columns. "600" yields "track" and "5" yields "score".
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
		if(n == -1)
		{
			Debuger.Log( typeName + "   " + num + "  error");
			return "-1";
		}
		// num must be 0 to 23. Nothing covers distances past 14400, and a larger row number
		// throws.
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
		// Both columns hold whole numbers, so getInt and getFloat succeed for any valid row.
		return float.Parse(_data); 
	}
	#endregion

	//=================================================
	//sheet value 
	private string[] _csvDataArray = new string[]
	{
		"600|1",
		"1200|1",
		"1800|2",
		"2400|2",
		"3000|3",
		"3600|3",
		"4200|4",
		"4800|4",
		"5400|5",
		"6000|5",
		"6600|6",
		"7200|6",
		"7800|7",
		"8400|7",
		"9000|8",
		"9600|8",
		"10200|9",
		"10800|9",
		"11400|10",
		"12000|10",
		"12600|11",
		"13200|11",
		"13800|12",
		"14400|12",
	};
	#region csv sheet
	//=== === === ==== === === === ==== === === ==== 
    /*
       sheet value 
       track   score
       600     1
       1200    1
       1800    2
       2400    2
       3000    3
       3600    3
       4200    4
       4800    4
       5400    5
       6000    5
       6600    6
       7200    6
       7800    7
       8400    7
       9000    8
       9600    8
       10200   9
       10800   9
       11400   10
       12000   10
       12600   11
       13200   11
       13800   12
       14400   12
    */
    
    #endregion
    //=== === === ==== === === === ==== === === ==== 
	//=======================================
}
