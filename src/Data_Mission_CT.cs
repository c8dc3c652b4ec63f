using UnityEngine;

/// <summary>
/// Same seven columns as Data_Mission, but only nine rows. Each row repeats the index, level and
/// condition of a Data_Mission row, with its own type, desc and param. For example, index 5 is
/// level 2, condition 7 in both tables. Here the index column is not the row position: index 23
/// sits at row 2.
/// </summary>
public class Data_Mission_CT :csvDataParent{
	//define csvfile
	private const string _csvAllKey = 
@"index|level|condition|type|desc|param|storage";											//current xcsv table columnName	
	
	//局部变量
	private string[] _AllKey ;												//table column array
	private string[][] _DataArray;											//data array
	//Init
	private Data_Mission_CT (){

		_AllKey=_csvAllKey.Split('|');										//split _csvAllKey
		int rowSize = _csvDataArray.Length;									//csv file number
		
		_DataArray = new string[rowSize][];
		for(int i = 0; i < rowSize; ++ i)
		{
			// Rows split into the same seven fields as Data_Mission's, so a column name reads the
			// matching field in both tables.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	//Self
	private static volatile Data_Mission_CT _instance = null;								//volatile keyword:thread safe
	//lock
	private static readonly object lockHelper = new object();							//lock keyword is friendly for multithread
	

	/// <summary>
	/// Same double-checked creation as Data_Mission, with its own lock and instance.
	/// </summary>
	public static Data_Mission_CT Instance()
	{
		if (_instance == null)												//_ture  => create singleton
		{
			lock(lockHelper)												//lock true => _instance
			{
				if(_instance == null)
				{
					_instance = new Data_Mission_CT();						//_instance to newd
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
		// num counts rows of this array, 0 to 8, not the index column. get(23, "type") throws
		// IndexOutOfRangeException, so finding a Data_Mission index means scanning the index
		// column.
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
		// param runs from 2 to 40 here. storage is TRUE on every row and throws FormatException if
		// parsed.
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
		"5|2|7|SceneField|跑过野外场景2次|2|TRUE",
		"11|4|23|StartRace|起跑10次|10|TRUE",
		"23|8|23|StartRace|起跑20次|20|TRUE",
		"33|12|23|StartRace|起跑30次|30|TRUE",
		"34|12|30|GainOralLiquid|累计获得10瓶口服液|10|TRUE",
		"35|12|7|SceneField|跑过野外场景15次|15|TRUE",
		"47|16|23|StartRace|起跑40次|40|TRUE",
		"58|20|30|GainOralLiquid|累计获得20瓶口服液|20|TRUE",
		"75|26|30|GainOralLiquid|累计获得40瓶口服液|40|TRUE",
	};
	#region csv sheet
	//=== === === ==== === === === ==== === === ==== 
    /*
       sheet value 
       index level condition    type    desc    param   storage
       5       2       7       SceneField      跑过野外场景2次 2       TRUE
       11      4       23      StartRace       起跑10次        10      TRUE
       23      8       23      StartRace       起跑20次        20      TRUE
       33      12      23      StartRace       起跑30次        30      TRUE
       34      12      30      GainOralLiquid  累计获得10瓶口服液      10      TRUE
       35      12      7       SceneField      跑过野外场景15次        15      TRUE
       47      16      23      StartRace       起跑40次        40      TRUE
       58      20      30      GainOralLiquid  累计获得20瓶口服液      20      TRUE
       75      26      30      GainOralLiquid  累计获得40瓶口服液      40      TRUE
    */
    
    #endregion
    //=== === === ==== === === === ==== === === ==== 
	//=======================================
}
