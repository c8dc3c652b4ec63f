/*
 * Holds a fixed achievement table of sixty rows, each one pipe-joined string of six fields, and
 * splits it once into a jagged array of cells when Instance() first builds the single shared
 * object. The pipe-joined header gives the column names. A lookup turns a name into a column
 * position with getTypeNum and then reads the cell at a given row position. get returns the raw
 * text, and getInt and getFloat parse that text, so each call needs a row position in range and a
 * column name found in the header.
 */
using UnityEngine;

//此文件由工具自动生成，请不要修改！

public class Data_Achievement : csvDataParent {
	
	//以下幾行為自動代碼
	const string _csvAllKey="index|group|type|name|desc|param";
	/// <summary>
	/// Header names split from _csvAllKey; a name's position in this array is the column index used
	/// for every cell lookup.
	/// </summary>
	string[] _AllKey;
	/// <summary>
	/// One array of cells per row; every source row has five pipes, so each row holds six cells,
	/// matching the header.
	/// </summary>
	string[][] _DataArray;
	
	/// <summary>
	/// Rows are ordered by index 0 to 59, so the index field equals the row position; each three
	/// consecutive rows share a group and type, with param rising.
	/// </summary>
	string []  _csvDataArray = new string[]{
		"0"+ "|" +"0"+ "|" +"ParkourDistance"+ "|" +"环岛马拉松"+ "|" +"累计跑1000米"+ "|" +"1000",
		"1"+ "|" +"0"+ "|" +"ParkourDistance"+ "|" +"环岛马拉松"+ "|" +"累计跑20000米"+ "|" +"20000",
		"2"+ "|" +"0"+ "|" +"ParkourDistance"+ "|" +"环岛马拉松"+ "|" +"累计跑100000米"+ "|" +"100000",
		"3"+ "|" +"1"+ "|" +"GoldIncome"+ "|" +"黄金大劫案"+ "|" +"累计获得1000金币"+ "|" +"1000",
		"4"+ "|" +"1"+ "|" +"GoldIncome"+ "|" +"黄金大劫案"+ "|" +"累计获得10000金币"+ "|" +"10000",
		"5"+ "|" +"1"+ "|" +"GoldIncome"+ "|" +"黄金大劫案"+ "|" +"累计获得50000金币"+ "|" +"50000",
		"6"+ "|" +"2"+ "|" +"DiamondIncome"+ "|" +"钻石大劫案"+ "|" +"累计获得20坏猴币"+ "|" +"20",
		"7"+ "|" +"2"+ "|" +"DiamondIncome"+ "|" +"钻石大劫案"+ "|" +"累计获得200坏猴币"+ "|" +"200",
		"8"+ "|" +"2"+ "|" +"DiamondIncome"+ "|" +"钻石大劫案"+ "|" +"累计获得2000坏猴币"+ "|" +"2000",
		"9"+ "|" +"3"+ "|" +"MissionLevel"+ "|" +"混大成人"+ "|" +"任务级别达到10级"+ "|" +"10",
		"10"+ "|" +"3"+ "|" +"MissionLevel"+ "|" +"混大成人"+ "|" +"任务级别达到20级"+ "|" +"20",
		"11"+ "|" +"3"+ "|" +"MissionLevel"+ "|" +"混大成人"+ "|" +"任务级别达到30级"+ "|" +"30",
		"12"+ "|" +"4"+ "|" +"UnlockRoles"+ "|" +"心花军团"+ "|" +"解锁1个角色"+ "|" +"1",
		"13"+ "|" +"4"+ "|" +"UnlockRoles"+ "|" +"心花军团"+ "|" +"解锁2个角色"+ "|" +"2",
		"14"+ "|" +"4"+ "|" +"UnlockRoles"+ "|" +"心花军团"+ "|" +"解锁3个角色"+ "|" +"3",
		"15"+ "|" +"5"+ "|" +"SignInDaily"+ "|" +"星期四星期三"+ "|" +"连续签到7天"+ "|" +"7",
		"16"+ "|" +"5"+ "|" +"SignInDaily"+ "|" +"星期四星期三"+ "|" +"连续签到15天"+ "|" +"15",
		"17"+ "|" +"5"+ "|" +"SignInDaily"+ "|" +"星期四星期三"+ "|" +"连续签到30天"+ "|" +"30",
		"18"+ "|" +"6"+ "|" +"RoundCount"+ "|" +"专业跑路"+ "|" +"进行10局游戏"+ "|" +"10",
		"19"+ "|" +"6"+ "|" +"RoundCount"+ "|" +"专业跑路"+ "|" +"进行200局游戏"+ "|" +"200",
		"20"+ "|" +"6"+ "|" +"RoundCount"+ "|" +"专业跑路"+ "|" +"进行1000局游戏"+ "|" +"1000",
		"21"+ "|" +"7"+ "|" +"BikeLevel"+ "|" +"疯狂的赛车"+ "|" +"升级自行车至5级"+ "|" +"5",
		"22"+ "|" +"7"+ "|" +"BikeLevel"+ "|" +"疯狂的赛车"+ "|" +"升级自行车至15级"+ "|" +"15",
		"23"+ "|" +"7"+ "|" +"BikeLevel"+ "|" +"疯狂的赛车"+ "|" +"升级自行车至30级"+ "|" +"30",
		"24"+ "|" +"8"+ "|" +"MotorLevel"+ "|" +"疯狂的摩托"+ "|" +"升级摩托车至5级"+ "|" +"5",
		"25"+ "|" +"8"+ "|" +"MotorLevel"+ "|" +"疯狂的摩托"+ "|" +"升级摩托车至15级"+ "|" +"15",
		"26"+ "|" +"8"+ "|" +"MotorLevel"+ "|" +"疯狂的摩托"+ "|" +"升级摩托车至30级"+ "|" +"30",
		"27"+ "|" +"9"+ "|" +"TricycleLevel"+ "|" +"疯狂的三轮"+ "|" +"升级三轮车至5级"+ "|" +"5",
		"28"+ "|" +"9"+ "|" +"TricycleLevel"+ "|" +"疯狂的三轮"+ "|" +"升级三轮车至15级"+ "|" +"15",
		"29"+ "|" +"9"+ "|" +"TricycleLevel"+ "|" +"疯狂的三轮"+ "|" +"升级三轮车至30级"+ "|" +"30",
		"30"+ "|" +"10"+ "|" +"CarLevel"+ "|" +"疯狂的四轮"+ "|" +"升级汽车至5级"+ "|" +"5",
		"31"+ "|" +"10"+ "|" +"CarLevel"+ "|" +"疯狂的四轮"+ "|" +"升级汽车至15级"+ "|" +"15",
		"32"+ "|" +"10"+ "|" +"CarLevel"+ "|" +"疯狂的四轮"+ "|" +"升级汽车至30级"+ "|" +"30",
		"33"+ "|" +"11"+ "|" +"UseVehicleCount"+ "|" +"超男人"+ "|" +"使用载具10次"+ "|" +"10",
		"34"+ "|" +"11"+ "|" +"UseVehicleCount"+ "|" +"超男人"+ "|" +"使用载具100次"+ "|" +"100",
		"35"+ "|" +"11"+ "|" +"UseVehicleCount"+ "|" +"超男人"+ "|" +"使用载具500次"+ "|" +"500",
		"36"+ "|" +"12"+ "|" +"KillBlackMen"+ "|" +"无人区"+ "|" +"解决100个黑衣人"+ "|" +"100",
		"37"+ "|" +"12"+ "|" +"KillBlackMen"+ "|" +"无人区"+ "|" +"解决500个黑衣人"+ "|" +"500",
		"38"+ "|" +"12"+ "|" +"KillBlackMen"+ "|" +"无人区"+ "|" +"解决2500个黑衣人"+ "|" +"2500",
		"39"+ "|" +"13"+ "|" +"TreadTires"+ "|" +"浮沉的兄弟"+ "|" +"踩上10个轮胎"+ "|" +"10",
		"40"+ "|" +"13"+ "|" +"TreadTires"+ "|" +"浮沉的兄弟"+ "|" +"踩上100个轮胎"+ "|" +"100",
		"41"+ "|" +"13"+ "|" +"TreadTires"+ "|" +"浮沉的兄弟"+ "|" +"踩上500个轮胎"+ "|" +"500",
		"42"+ "|" +"14"+ "|" +"UseBananas"+ "|" +"坏猴子"+ "|" +"使用香蕉10次"+ "|" +"10",
		"43"+ "|" +"14"+ "|" +"UseBananas"+ "|" +"坏猴子"+ "|" +"使用香蕉100次"+ "|" +"100",
		"44"+ "|" +"14"+ "|" +"UseBananas"+ "|" +"坏猴子"+ "|" +"使用香蕉500次"+ "|" +"500",
		"45"+ "|" +"15"+ "|" +"UseDogs"+ "|" +"果汁儿"+ "|" +"使用小狗10次"+ "|" +"10",
		"46"+ "|" +"15"+ "|" +"UseDogs"+ "|" +"果汁儿"+ "|" +"使用小狗100次"+ "|" +"100",
		"47"+ "|" +"15"+ "|" +"UseDogs"+ "|" +"果汁儿"+ "|" +"使用小狗500次"+ "|" +"500",
		"48"+ "|" +"16"+ "|" +"CollideCoffin"+ "|" +"升官发财"+ "|" +"撞杀马特箱子5次"+ "|" +"5",
		"49"+ "|" +"16"+ "|" +"CollideCoffin"+ "|" +"升官发财"+ "|" +"撞杀马特箱子10次"+ "|" +"10",
		"50"+ "|" +"16"+ "|" +"CollideCoffin"+ "|" +"升官发财"+ "|" +"撞杀马特箱子100次"+ "|" +"100",
		"51"+ "|" +"17"+ "|" +"GoIntoSewers"+ "|" +"道哥喂喂喂"+ "|" +"进入下水道5次"+ "|" +"5",
		"52"+ "|" +"17"+ "|" +"GoIntoSewers"+ "|" +"道哥喂喂喂"+ "|" +"进入下水道10次"+ "|" +"10",
		"53"+ "|" +"17"+ "|" +"GoIntoSewers"+ "|" +"道哥喂喂喂"+ "|" +"进入下水道100次"+ "|" +"100",
		"54"+ "|" +"18"+ "|" +"DriveCar"+ "|" +"速度与基情"+ "|" +"飞车5次"+ "|" +"5",
		"55"+ "|" +"18"+ "|" +"DriveCar"+ "|" +"速度与基情"+ "|" +"飞车10次"+ "|" +"10",
		"56"+ "|" +"18"+ "|" +"DriveCar"+ "|" +"速度与基情"+ "|" +"飞车100次"+ "|" +"100",
		"57"+ "|" +"19"+ "|" +"LotteryCount"+ "|" +"夜巴黎VIP"+ "|" +"打靶10次"+ "|" +"10",
		"58"+ "|" +"19"+ "|" +"LotteryCount"+ "|" +"夜巴黎VIP"+ "|" +"打靶30次"+ "|" +"30",
		"59"+ "|" +"19"+ "|" +"LotteryCount"+ "|" +"夜巴黎VIP"+ "|" +"打靶100次"+ "|" +"100",

	};
	
	
	/// <summary>
	/// Private, so Instance is the only way to get the table; the splitting cost is paid once here,
	/// not on each lookup.
	/// </summary>
	Data_Achievement (){
		_AllKey = _csvAllKey.Split('|');
		
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for ( int i = 0; i< num; i++) {
			_DataArray[i] = _csvDataArray [i].Split('|');
		}
	}
	static volatile Data_Achievement _instance = null;  
	static readonly object lockHelper = new object();
	/// <summary>
	/// Double-checked creation: the outer null test skips the lock after the first call, and the
	/// inner test stops two threads that both saw null from building two tables; volatile makes the
	/// stored reference visible to readers that skip the lock.
	/// </summary>
	public static Data_Achievement Instance() { 
		if (_instance == null) {  
			lock (lockHelper) {  
			if (_instance == null)  
				_instance = new Data_Achievement ();  
			}  
		}  
		return _instance;  
	}  
	
	

	public override void print(){
		int hang = _DataArray.Length;
		// The column count is taken from row 0 and reused for all rows, which holds because every
		// row has six cells; an empty table would make this index throw.
		int lie = _DataArray[0].Length;
		for(int i=0; i<hang; i++){
			string debugStr = i + "row: ";
			for(int j=0; j<lie; j++){
				
				debugStr = debugStr + _DataArray[i][j] + " ";
			}
			Debuger.Log(debugStr);
		}
	}
	
	////以下幾行為自動代碼	
	public override string[] getKeyArray(){
		return _AllKey;
	}
	
	public override string[][] getDataArray(){
		return _DataArray;
	}
	
	public override int num(){
		return _DataArray.Length;
	}
	
	public override int keynum(){
		return _AllKey.Length;
	}
	
	
	/// <summary>
	/// Exact, case-sensitive search of the header: "name" gives 3, and an absent name gives -1.
	/// </summary>
	int getTypeNum(string typeName){
		for (int i=0; i<keynum(); i++) {
			if(_AllKey[i] == typeName){
				return i;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Scans row by row, left to right, and returns the header of the first equal cell, or
	/// string.Empty if none matches; "1000" is met first at row 0, column 5, so it yields "param".
	/// </summary>
	public override string getKeyFromData(string _data){
		int hang = _DataArray.Length;
		int lie = _DataArray[0].Length;
		for(int i=0; i<hang; i++){
			for(int j=0; j<lie; j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		
		return string.Empty;
	}
	
	/// <summary>
	/// num is a row position, not an index value; an unknown column is logged and answered with the
	/// text "-1" instead of an exception.
	/// </summary>
	public override string get(int num, string typeName){
		int rightNum = getTypeNum(typeName);
		if(rightNum == -1){
			Debuger.Log(typeName+ "   " + num + "  error");
			return "-1";
		}
		
		// For example, get(3, "name") reads _DataArray[3][3]; a num outside 0..59 throws here.
		return _DataArray[num][rightNum];
	}
	
	/// <summary>
	/// getInt(4, "param") gives 10000, and an unknown column gives -1 through the "-1" text; a text
	/// column such as "type" makes int.Parse throw.
	/// </summary>
	public override int getInt(int num, string typeName){
		string temp = get(num, typeName);
		return int.Parse(temp);
	}
	
	public override float getFloat(int num, string typeName){
		string temp = get(num, typeName);
		return float.Parse(temp);
	}
	
	
	
	
}
