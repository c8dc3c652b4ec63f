using UnityEngine;

/// <summary>
/// Seven daily rewards, one per row. The day column runs 0 to 6 and equals the row position, so
/// get(day, ...) reads that day's reward.
/// </summary>
public class Data_SignIn :csvDataParent{
	//define csvfile
	private const string _csvAllKey = 
@"day|type|param|desc";											//current xcsv table columnName	
	
	//局部变量
	private string[] _AllKey ;												//table column array
	/// <summary>
	/// Gold rows carry param 600*(day+1); day 3 gives 2400. Day 1 is type "Magent" with param 1,
	/// and day 6 is type "Diamond" with param 100.
	/// </summary>
	private string[][] _DataArray;											//data array
	//Init
	private Data_SignIn (){

		_AllKey=_csvAllKey.Split('|');										//split _csvAllKey
		int rowSize = _csvDataArray.Length;									//csv file number
		
		_DataArray = new string[rowSize][];
		for(int i = 0; i < rowSize; ++ i)
		{
			// Each row must split into four fields. A '|' in desc would push text into a fifth.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	//Self
	private static volatile Data_SignIn _instance = null;								//volatile keyword:thread safe
	//lock
	private static readonly object lockHelper = new object();							//lock keyword is friendly for multithread
	

	public static Data_SignIn Instance()
	{
		if (_instance == null)												//_ture  => create singleton
		{
			lock(lockHelper)												//lock true => _instance
			{
				if(_instance == null)
				{
					_instance = new Data_SignIn();						//_instance to newd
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
		// A day of 7 or more throws IndexOutOfRangeException; nothing here wraps it back to 0.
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
		// day and param parse on every row. type and desc throw FormatException.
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
		return float.Parse(_data); 
	}
	#endregion

	//=================================================
	//sheet value 
	private string[] _csvDataArray = new string[]
	{
		"0|Gold|600|600金币",
		"1|Magent|1|1个磁铁道具",
		"2|Gold|1800|1800金币",
		"3|Gold|2400|2400金币",
		"4|Gold|3000|3000金币",
		"5|Gold|3600|3600金币",
		"6|Diamond|100|100坏猴币",
	};
	#region csv sheet
	//=== === === ==== === === === ==== === === ==== 
    /*
       sheet value 
       day     type    param   desc
       0       Gold    600     600金币
       1       Magent  1       1个磁铁道具
       2       Gold    1800    1800金币
       3       Gold    2400    2400金币
       4       Gold    3000    3000金币
       5       Gold    3600    3600金币
       6       Diamond 100     100坏猴币
    */
    
    #endregion
    //=== === === ==== === === === ==== === === ==== 
	//=======================================
}
