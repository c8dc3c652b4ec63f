using UnityEngine;

/// <summary>
/// Mission table with 87 rows: levels 1 to 29, exactly three missions each, read through the
/// csvDataParent members below. The index column equals the row position, so an index value can be
/// passed straight to get. The condition code, not type, tells rows apart. ParkourDistance is
/// condition 2 with storage FALSE and condition 3 with storage TRUE.
/// </summary>
public class Data_Mission :csvDataParent{
	//define csvfile
	private const string _csvAllKey = 
@"index|level|condition|type|desc|param|storage";											//current xcsv table columnName	
	
	//局部变量
	private string[] _AllKey ;												//table column array
	/// <summary>
	/// One string[] per row, in the column order of _AllKey. Every cell stays text until getInt or
	/// getFloat parses it.
	/// </summary>
	private string[][] _DataArray;											//data array
	//Init
	private Data_Mission (){

		// Field initializers run before the constructor body, so _csvDataArray is already filled
		// when it is read below.
		_AllKey=_csvAllKey.Split('|');										//split _csvAllKey
		int rowSize = _csvDataArray.Length;									//csv file number
		
		_DataArray = new string[rowSize][];
		for(int i = 0; i < rowSize; ++ i)
		{
			// Each row must split into exactly seven parts to line up with _AllKey. A '|' inside a
			// desc would add a field and shift every later column.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	//Self
	private static volatile Data_Mission _instance = null;								//volatile keyword:thread safe
	//lock
	private static readonly object lockHelper = new object();							//lock keyword is friendly for multithread
	

	/// <summary>
	/// This is the only way to get the table, since the constructor is private. The outer null
	/// check skips the lock once the instance exists. The inner one stops two threads that both saw
	/// null from building it twice.
	/// </summary>
	public static Data_Mission Instance()
	{
		if (_instance == null)												//_ture  => create singleton
		{
			lock(lockHelper)												//lock true => _instance
			{
				if(_instance == null)
				{
					_instance = new Data_Mission();						//_instance to newd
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
		// The column count comes from row 0. This assumes the table has at least one row and no
		// row is shorter than the first.
		int columnSize = _DataArray[0].Length;
		for(int i = 0; i < rowSize; ++ i)
		{
			// Row 0 prints as "0row: 0 1 4 GoldCollect 收集500个金币 500 TRUE ", with a trailing space.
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
		// Returns the field itself, not a copy. Writing into it changes the column names every
		// caller of Instance sees.
		return _AllKey;
	}
	/// <summary>
	/// Gets the data array.
	/// </summary>
	/// <returns>The data array.</returns>
	public override string[][] getDataArray()
	{
		// Edits made through this reference alter the rows of the one shared instance.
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
			// The match is exact and case-sensitive, so "Level" or "level " finds nothing.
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
				// Scans row by row, left to right, and stops at the first hit. Many cells share
				// values, so this reports the first column holding the value, not a unique one.
				// For example, "1" is found as level in row 0 before it appears as a condition or
				// a param. A null argument matches nothing and yields string.Empty.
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
			// An unknown column gives the text "-1" instead of throwing, so getInt returns -1 and
			// getFloat returns -1.0 for it.
			return "-1";
		}
		// num is the row position, 0 to num()-1, and is not range-checked. Anything outside throws
		// IndexOutOfRangeException.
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
		// Valid for index, level, condition and param. type, desc and storage ("TRUE"/"FALSE")
		// throw FormatException. The largest param, 250000, is well inside int range.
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
		// Every numeric cell is a whole number with no separator, so culture settings do not
		// change the result.
		return float.Parse(_data); 
	}
	#endregion

	//=================================================
	//sheet value 
	private string[] _csvDataArray = new string[]
	{
		"0|1|4|GoldCollect|收集500个金币|500|TRUE",
		"1|1|1|ScoreGained|一局中得到1000分|1000|FALSE",
		"2|1|5|DoubleGoldGained|获得2次双倍金币|2|TRUE",
		"3|2|2|ParkourDistance|一局中跑1000米|1000|FALSE",
		"4|2|6|RideCount|骑上2次交通工具|2|TRUE",
		"5|2|7|GoIntoSewers|进入隧道2次|2|TRUE",
		"6|3|8|DriveCar|飞车3次|3|TRUE",
		"7|3|12|RollCount|一局中滑铲20次|20|FALSE",
		"8|3|22|GoldCost|累计消费2000金币|2000|TRUE",
		"9|4|28|UseDogs|召唤小狗果汁儿5次|5|TRUE",
		"10|4|14|TreadCars|踩过小汽车5次|5|TRUE",
		"11|4|23|LotteryCount|打靶10次|10|TRUE",
		"12|5|4|GoldCollect|收集2500个金币|2500|TRUE",
		"13|5|11|JumpCount|一局中跳跃30次|30|FALSE",
		"14|5|21|DiamondIncome|累计获得100坏猴币|100|TRUE",
		"15|6|24|MagnetGold|用磁铁吸收1200个金币|1200|TRUE",
		"16|6|9|VehicleLevel|给交通工具升级6次|6|TRUE",
		"17|6|29|ParkourByVehicle|坐交通工具2500米|2500|TRUE",
		"18|7|15|WomenPush|被大妈推10次|10|TRUE",
		"19|7|3|ParkourDistance|累计跑10000米|10000|TRUE",
		"20|7|25|DashCount|护盾冲刺5次|5|TRUE",
		"21|8|26|BulletsSurvived|累计躲避10次黑衣人的攻击|10|TRUE",
		"22|8|6|RideCount|骑上10次交通工具|10|TRUE",
		"23|8|23|LotteryCount|打靶20次|20|TRUE",
		"24|9|13|MoveCount|一局中左右移动100次|100|FALSE",
		"25|9|10|AttacksSurvived|摆脱追击10次|10|TRUE",
		"26|9|22|GoldCost|累计消费3000金币|3000|TRUE",
		"27|10|1|ScoreGained|一局中得到20000分|20000|FALSE",
		"28|10|16|TreadTires|踩轮胎12次|12|TRUE",
		"29|10|27|KillFromBullet|子弹时间下累计击倒25个敌人|25|TRUE",
		"30|11|2|ParkourDistance|一局中跑5000米|5000|FALSE",
		"31|11|12|RollCount|一局中滑铲40次|40|FALSE",
		"32|11|4|GoldCollect|收集5000个金币|5000|TRUE",
		"33|12|23|LotteryCount|打靶40次|40|TRUE",
		"34|12|30|SewerGold|在隧道中获得100个金币|100|TRUE",
		"35|12|7|GoIntoSewers|进入隧道15次|15|TRUE",
		"36|13|17|TapCount|水龙头冲击15次|15|TRUE",
		"37|13|24|MagnetGold|用磁铁吸收2000个金币|2000|TRUE",
		"38|13|6|RideCount|骑上15次交通工具|15|TRUE",
		"39|14|21|DiamondIncome|累计获得200坏猴币|200|TRUE",
		"40|14|31|RecordCount|打破您的纪录！|1|FALSE",
		"41|14|3|ParkourDistance|累计跑20000米|20000|TRUE",
		"42|15|5|DoubleGoldGained|获得20次双倍金币|20|TRUE",
		"43|15|8|DriveCar|飞车15次|15|TRUE",
		"44|15|28|UseDogs|召唤小狗果汁儿12次|12|TRUE",
		"45|16|18|AirBlowerCount|鼓风机借力18次|18|TRUE",
		"46|16|1|ScoreGained|一局中得到30000分|30000|FALSE",
		"47|16|23|LotteryCount|打靶80次|80|TRUE",
		"48|17|6|RideCount|骑上20次交通工具|20|TRUE",
		"49|17|22|GoldCost|累计消费4000金币|4000|TRUE",
		"50|17|25|DashCount|护盾冲刺20次|20|TRUE",
		"51|18|11|JumpCount|一局中跳跃100次|100|FALSE",
		"52|18|9|VehicleLevel|给交通工具升级20次|20|TRUE",
		"53|18|29|ParkourByVehicle|坐交通工具5000米|5000|TRUE",
		"54|19|19|CrossCoffin|钻过杀马特箱子20次|20|TRUE",
		"55|19|26|BulletsSurvived|累计躲避50次黑衣人的攻击|50|TRUE",
		"56|19|21|DiamondIncome|累计获得300坏猴币|300|TRUE",
		"57|20|10|AttacksSurvived|摆脱追击25次|25|TRUE",
		"58|20|30|SewerGold|在隧道中获得200个金币|200|TRUE",
		"59|20|5|DoubleGoldGained|获得50次双倍金币|50|TRUE",
		"60|21|27|KillFromBullet|子弹时间中累计击倒50个敌人|50|TRUE",
		"61|21|6|RideCount|骑上25次交通工具|25|TRUE",
		"62|21|24|MagnetGold|用磁铁吸收3000个金币|3000|TRUE",
		"63|22|20|KillByCar|开车撞倒100个敌人|100|TRUE",
		"64|22|22|GoldCost|累计消费8000金币|8000|TRUE",
		"65|22|28|UseDogs|召唤小狗果汁儿20次|20|TRUE",
		"66|23|29|ParkourByVehicle|坐交通工具7500米|7500|TRUE",
		"67|23|13|MoveCount|一局中左右移动200次|200|FALSE",
		"68|23|31|RecordCount|打破您的纪录！|1|FALSE",
		"69|24|26|BulletsSurvived|累计躲避100次黑衣人的攻击|100|TRUE",
		"70|24|25|DashCount|护盾冲刺50次|50|TRUE",
		"71|24|21|DiamondIncome|累计获得400坏猴币|400|TRUE",
		"72|25|4|GoldCollect|收集10000金币|10000|TRUE",
		"73|25|1|ScoreGained|一局中得到100000分|100000|FALSE",
		"74|25|6|RideCount|骑上30次交通工具|30|TRUE",
		"75|26|30|SewerGold|在隧道中获得400个金币|400|TRUE",
		"76|26|2|ParkourDistance|一局中跑20000米|20000|FALSE",
		"77|26|21|DiamondIncome|累计获得500坏猴币|500|TRUE",
		"78|27|9|VehicleLevel|给交通工具升级40次|40|TRUE",
		"79|27|29|ParkourByVehicle|坐交通工具10000米|10000|TRUE",
		"80|27|27|KillFromBullet|子弹时间中累计击倒100个敌人|100|TRUE",
		"81|28|12|RollCount|一局中滑铲200次|200|FALSE",
		"82|28|10|AttacksSurvived|摆脱追击50次|50|TRUE",
		"83|28|31|RecordCount|打破您的纪录！|1|FALSE",
		"84|29|6|RideCount|骑上40次交通工具|40|TRUE",
		"85|29|28|UseDogs|召唤小狗果汁儿30次|30|TRUE",
		"86|29|1|ScoreGained|一局中得到250000分|250000|FALSE",
	};
	#region csv sheet
	//=== === === ==== === === === ==== === === ==== 
    /*
       sheet value 
       index level condition    type    desc    param   storage
       0       1 4     GoldCollect     收集500个金币   500     TRUE
       1       1 1     ScoreGained     一局中得到1000分        1000    FALSE
       2       1 5     DoubleGoldGained        获得2次双倍金币 2       TRUE
       3       2 2     ParkourDistance 一局中跑1000米  1000    FALSE
       4       2 6     RideCount       骑上2次交通工具 2       TRUE
       5       2 7     GoIntoSewers    进入隧道2次     2       TRUE
       6       3 8     DriveCar        飞车3次 3       TRUE
       7       3 12    RollCount       一局中滑铲20次  20      FALSE
       8       3 22    GoldCost        累计消费2000金币        2000    TRUE
       9       4 28    UseDogs 召唤小狗果汁儿5次       5       TRUE
       10      4 14    TreadCars       踩过小汽车5次   5       TRUE
       11      4 23    LotteryCount    打靶10次        10      TRUE
       12      5 4     GoldCollect     收集2500个金币  2500    TRUE
       13      5 11    JumpCount       一局中跳跃30次  30      FALSE
       14      5 21    DiamondIncome   累计获得100坏猴币       100     TRUE
       15      6 24    MagnetGold      用磁铁吸收1200个金币    1200    TRUE
       16      6 9     VehicleLevel    给交通工具升级6次       6       TRUE
       17      6 29    ParkourByVehicle        坐交通工具2500米        2500    TRUE
       18      7 15    WomenPush       被大妈推10次    10      TRUE
       19      7 3     ParkourDistance 累计跑10000米   10000   TRUE
       20      7 25    DashCount       护盾冲刺5次     5       TRUE
       21      8 26    BulletsSurvived 累计躲避10次黑衣人的攻击        10      TRUE
       22      8 6     RideCount       骑上10次交通工具        10      TRUE
       23      8 23    LotteryCount    打靶20次        20      TRUE
       24      9 13    MoveCount       一局中左右移动100次     100     FALSE
       25      9 10    AttacksSurvived 摆脱追击10次    10      TRUE
       26      9 22    GoldCost        累计消费3000金币        3000    TRUE
       27      10        1     ScoreGained     一局中得到20000分       20000   FALSE
       28      10        16    TreadTires      踩轮胎12次      12      TRUE
       29      10        27    KillFromBullet  子弹时间下累计击倒25个敌人      25      TRUE
       30      11        2     ParkourDistance 一局中跑5000米  5000    FALSE
       31      11        12    RollCount       一局中滑铲40次  40      FALSE
       32      11        4     GoldCollect     收集5000个金币  5000    TRUE
       33      12        23    LotteryCount    打靶40次        40      TRUE
       34      12        30    SewerGold       在隧道中获得100个金币   100     TRUE
       35      12        7     GoIntoSewers    进入隧道15次    15      TRUE
       36      13        17    TapCount        水龙头冲击15次  15      TRUE
       37      13        24    MagnetGold      用磁铁吸收2000个金币    2000    TRUE
       38      13        6     RideCount       骑上15次交通工具        15      TRUE
       39      14        21    DiamondIncome   累计获得200坏猴币       200     TRUE
       40      14        31    RecordCount     打破您的纪录！ 1       FALSE
       41      14        3     ParkourDistance 累计跑20000米   20000   TRUE
       42      15        5     DoubleGoldGained        获得20次双倍金币        20      TRUE
       43      15        8     DriveCar        飞车15次        15      TRUE
       44      15        28    UseDogs 召唤小狗果汁儿12次      12      TRUE
       45      16        18    AirBlowerCount  鼓风机借力18次  18      TRUE
       46      16        1     ScoreGained     一局中得到30000分       30000   FALSE
       47      16        23    LotteryCount    打靶80次        80      TRUE
       48      17        6     RideCount       骑上20次交通工具        20      TRUE
       49      17        22    GoldCost        累计消费4000金币        4000    TRUE
       50      17        25    DashCount       护盾冲刺20次    20      TRUE
       51      18        11    JumpCount       一局中跳跃100次 100      FALSE
       52      18        9     VehicleLevel    给交通工具升级20次      20      TRUE
       53      18        29    ParkourByVehicle        坐交通工具5000米        5000    TRUE
       54      19        19    CrossCoffin     钻过杀马特箱子20次      20      TRUE
       55      19        26    BulletsSurvived 累计躲避50次黑衣人的攻击        50      TRUE
       56      19        21    DiamondIncome   累计获得300坏猴币       300     TRUE
       57      20        10    AttacksSurvived 摆脱追击25次    25      TRUE
       58      20        30    SewerGold       在隧道中获得200个金币   200     TRUE
       59      20        5     DoubleGoldGained        获得50次双倍金币        50      TRUE
       60      21        27    KillFromBullet  子弹时间中累计击倒50个敌人      50      TRUE
       61      21        6     RideCount       骑上25次交通工具        25      TRUE
       62      21        24    MagnetGold      用磁铁吸收3000个金币    3000    TRUE
       63      22        20    KillByCar       开车撞倒100个敌人       100     TRUE
       64      22        22    GoldCost        累计消费8000金币        8000    TRUE
       65      22        28    UseDogs 召唤小狗果汁儿20次      20      TRUE
       66      23        29    ParkourByVehicle        坐交通工具7500米        7500    TRUE
       67      23        13    MoveCount       一局中左右移动200次     200     FALSE
       68      23        31    RecordCount     打破您的纪录！ 1       FALSE
       69      24        26    BulletsSurvived 累计躲避100次黑衣人的攻击       100     TRUE
       70      24        25    DashCount       护盾冲刺50次    50      TRUE
       71      24        21    DiamondIncome   累计获得400坏猴币       400     TRUE
       72      25        4     GoldCollect     收集10000金币   10000   TRUE
       73      25        1     ScoreGained     一局中得到100000分      100000  FALSE
       74      25        6     RideCount       骑上30次交通工具        30      TRUE
       75      26        30    SewerGold       在隧道中获得400个金币   400     TRUE
       76      26        2     ParkourDistance 一局中跑20000米 20000   FALSE
       77      26        21    DiamondIncome   累计获得500坏猴币       500     TRUE
       78      27        9     VehicleLevel    给交通工具升级40次      40      TRUE
       79      27        29    ParkourByVehicle        坐交通工具10000米       10000   TRUE
       80      27        27    KillFromBullet  子弹时间中累计击倒100个敌人     100     TRUE
       81      28        12    RollCount       一局中滑铲200次 200     FALSE
       82      28        10    AttacksSurvived 摆脱追击50次    50      TRUE
       83      28        31    RecordCount     打破您的纪录！ 1       FALSE
       84      29        6     RideCount       骑上40次交通工具        40      TRUE
       85      29        28    UseDogs 召唤小狗果汁儿30次      30      TRUE
       86      29        1     ScoreGained     一局中得到250000分      250000  FALSE
    */
    
    #endregion
    //=== === === ==== === === === ==== === === ==== 
	//=======================================
}
