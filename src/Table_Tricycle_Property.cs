/*
 * Holds per-level tricycle values for levels 1 to 30, parsed once from pipe-separated rows into a
 * jagged string array when Instance first builds the shared table. The row index is the level
 * minus one, and get, getInt and getFloat find the column through getTypeNum before reading and
 * parsing the cell. ghostTime climbs by 0.2 per level from 10 to 15.8, and scoreAddp equals lv +
 * 4. LvExp is 50 up to level 19, 80 from level 20 to 29 and 0 at level 30.
 */
using UnityEngine;
using System;

public class Table_Tricycle_Property : csvDataParent
{
	
	private const string _csvAllKey= 
		"lv|ghostTime|scoreAddp|LvExp|title|motto";
	
	//应和csv标题项一样
	private string[] _AllKey = null;
	private string[][] _DataArray = null;
	private        string[] _csvDataArray = 
	{
"1|10|5|50|勉强能跑的三轮|随时有可能掉个轮子",
"2|10.2|6|50|勉强能跑的三轮|随时有可能掉个轮子",
"3|10.4|7|50|勉强能跑的三轮|随时有可能掉个轮子",
"4|10.6|8|50|勉强能跑的三轮|随时有可能掉个轮子",
"5|10.8|9|50|勉强能跑的三轮|随时有可能掉个轮子",
"6|11|10|50|街边常见的三轮|食杂店拉货必备",
"7|11.2|11|50|街边常见的三轮|食杂店拉货必备",
"8|11.4|12|50|街边常见的三轮|食杂店拉货必备",
"9|11.6|13|50|街边常见的三轮|食杂店拉货必备",
"10|11.8|14|50|街边常见的三轮|食杂店拉货必备",
"11|12|15|50|夜巴黎后巷三轮|车上有诡异的污渍",
"12|12.2|16|50|夜巴黎后巷三轮|车上有诡异的污渍",
"13|12.4|17|50|夜巴黎后巷三轮|车上有诡异的污渍",
"14|12.6|18|50|夜巴黎后巷三轮|车上有诡异的污渍",
"15|12.8|19|50|夜巴黎后巷三轮|车上有诡异的污渍",
"16|13|20|50|拉风全新三轮|音箱循环播放小苹果",
"17|13.2|21|50|拉风全新三轮|音箱循环播放小苹果",
"18|13.4|22|50|拉风全新三轮|音箱循环播放小苹果",
"19|13.6|23|50|拉风全新三轮|音箱循环播放小苹果",
"20|13.8|24|80|拉风全新三轮|音箱循环播放小苹果",
"21|14|25|80|改装强化三轮|拆掉了排气管消音器",
"22|14.2|26|80|改装强化三轮|拆掉了排气管消音器",
"23|14.4|27|80|改装强化三轮|拆掉了排气管消音器",
"24|14.6|28|80|改装强化三轮|拆掉了排气管消音器",
"25|14.8|29|80|改装强化三轮|拆掉了排气管消音器",
"26|15|30|80|泰国囧三轮|全亚洲人民都喜欢",
"27|15.2|31|80|泰国囧三轮|全亚洲人民都喜欢",
"28|15.4|32|80|泰国囧三轮|全亚洲人民都喜欢",
"29|15.6|33|80|泰国囧三轮|全亚洲人民都喜欢",
"30|15.8|34|0|泰国囧三轮|全亚洲人民都喜欢",
	};

	private Table_Tricycle_Property()
	{
		_AllKey     = _csvAllKey.Split('|');
		int num     = _csvDataArray.Length;
		_DataArray  = new string [num][];
		for (int i =0; i<num; i++)
			_DataArray[i]  = _csvDataArray[i].Split('|');
	}


	private static volatile Table_Tricycle_Property _instance = null ;
	
	private static readonly object lockHelper = new object() ;

	public static Table_Tricycle_Property Instance ()
	{
		if (_instance == null)
		{
			lock (lockHelper) 
			{
				if (_instance == null)
					_instance = new Table_Tricycle_Property() ;
			}
		}
		return _instance ;
	}
	

	//打印出所有内容	
	public override void print()
	{
		int  size_x = _DataArray.Length;
		// The column count is taken from row 0 and used for every row, which matches here because
		// each row has six fields. The table must have at least one row.
		int  size_y = _DataArray[0].Length;
		
		for (int i=0;i<size_x;i++)
		{
			string tempstr= i +"row: ";
			for (int j=0;j<size_y;j++)
			{
				tempstr= tempstr +_DataArray[i][j] +" ";
			}
			Debuger.Log(tempstr);
		}
	}

	public override string[] getKeyArray() {
		return _AllKey;	
	}
	public override string[][] getDataArray() {
		// Returns the internal array itself, so any change a caller makes to it alters what get
		// returns afterwards.
		return _DataArray;
	}

	//数字项为多少
	public override int num() {
		return _DataArray.Length;		
	}
	//主键数
	public override int keynum() {
		return _AllKey.Length;		
	}
	//获得该typeName类在第几位
	private int getTypeNum( string typeName)
	{
		for (int c =0;c<keynum();c++)
		{
			if ( _AllKey[c] == typeName )
				return c;
		}
		return -1;
	}

	public override string getKeyFromData ( string _data)
	{
		int  size_x = _DataArray.Length;
		int  size_y = _DataArray[0].Length;
		
		for (int i=0;i<size_x;i++)
		{
			for (int j =0; j<size_y; j++)
			{
				// The first match in row order wins: getKeyFromData("10") meets ghostTime in row 0
				// before lv in row 9, so it returns "ghostTime".
				if ( _DataArray[i][j].Equals(_data) )
					return _AllKey[j];
			}
		}
		return string.Empty;
	}

	
	//根据typeName来查找num内的元素
	//例子： get (0,"effect_id") 查找序号为0的effect_id值
	public override string get(int num, string typeName)
	{
		int typenum = getTypeNum(typeName);
		
		if (typenum == -1)
		{
			Debuger.Log( typeName+"   "+ num + "  error" );
			return "-1";	
		}
		// getInt(29, "LvExp") reaches here as "0" and parses to 0. getInt on the title or motto
		// column throws FormatException.
		return _DataArray[num][typenum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string tempstr=this.get(num,typeName);
		return int.Parse(tempstr);		
	}
	public override float getFloat(int num, string typeName)
	{
		string tempstr=this.get(num,typeName);
		// float.Parse uses the invariant culture. The '.' in ghostTime is read as a decimal point
		// whatever the device's regional setting.
		return float.Parse(tempstr, System.Globalization.CultureInfo.InvariantCulture);		
	}
}
