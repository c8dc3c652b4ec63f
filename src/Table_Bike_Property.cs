/*
 * Holds a thirty-level table of lv, ghostTime, scoreAddp, LvExp, title and motto as pipe-separated
 * text and answers lookups by row index and column name. The private constructor splits keys and
 * rows once on '|', so column order in the key string matches field order in every row. Callers
 * obtain the table through Instance(), then read a cell with get, getInt or getFloat; a column
 * name the table lacks is logged and reported as "-1".
 */
using UnityEngine;

public class Table_Bike_Property : csvDataParent
{
	private const string _csvAllKey = "lv|ghostTime|scoreAddp|LvExp|title|motto";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Row index is lv minus one, so get(4, "ghostTime") returns "6.8" from the lv 5 row.
	/// </summary>
	private string[] _csvDataArray = {
		"1|6|1|20|残破的自行车|骑两下就要散架了",
"2|6.2|2|20|残破的自行车|骑两下就要散架了",
"3|6.4|3|20|残破的自行车|骑两下就要散架了",
"4|6.6|4|20|残破的自行车|骑两下就要散架了",
"5|6.8|5|20|残破的自行车|骑两下就要散架了",
"6|7|6|20|路边买的自行车|质量和来源都十分可疑",
"7|7.2|7|20|路边买的自行车|质量和来源都十分可疑",
"8|7.4|8|20|路边买的自行车|质量和来源都十分可疑",
"9|7.6|9|20|路边买的自行车|质量和来源都十分可疑",
"10|7.8|10|20|路边买的自行车|质量和来源都十分可疑",
"11|8|11|20|二手自行车|貌似是邮局淘汰的",
"12|8.2|12|20|二手自行车|貌似是邮局淘汰的",
"13|8.4|13|20|二手自行车|貌似是邮局淘汰的",
"14|8.6|14|20|二手自行车|貌似是邮局淘汰的",
"15|8.8|15|20|二手自行车|貌似是邮局淘汰的",
"16|9|16|20|X安特自行车|据说和正品质量没区别",
"17|9.2|17|20|X安特自行车|据说和正品质量没区别",
"18|9.4|18|20|X安特自行车|据说和正品质量没区别",
"19|9.6|19|20|X安特自行车|据说和正品质量没区别",
"20|9.8|20|30|X安特自行车|据说和正品质量没区别",
"21|10|21|30|高大上山地车|前车主骑过两次川藏线",
"22|10.2|22|30|高大上山地车|前车主骑过两次川藏线",
"23|10.4|23|30|高大上山地车|前车主骑过两次川藏线",
"24|10.6|24|30|高大上山地车|前车主骑过两次川藏线",
"25|10.8|25|30|高大上山地车|前车主骑过两次川藏线",
"26|11|26|30|超级公路赛车|厦门环岛车赛专用车",
"27|11.2|27|30|超级公路赛车|厦门环岛车赛专用车",
"28|11.4|28|30|超级公路赛车|厦门环岛车赛专用车",
"29|11.6|29|30|超级公路赛车|厦门环岛车赛专用车",
"30|11.8|30|0|超级公路赛车|厦门环岛车赛专用车"
		
	};
	Table_Bike_Property()
	{
		_AllKey = _csvAllKey.Split('|');
		int rowLength = _csvDataArray.Length;
		_DataArray = new string[rowLength][];
		for (int i = 0; i < rowLength; i ++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	private static volatile Table_Bike_Property _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// The first null test avoids locking after construction; the second, inside the lock, keeps a
	/// thread that waited on the lock from building another instance.
	/// </summary>
	public static Table_Bike_Property Instance()
	{
		if (_instance == null)
		{
			lock(lockHelper)
			{
				if (_instance == null)
					_instance = new Table_Bike_Property();
			}
		}
		return _instance;
	}
	
	#region override function
	public override void print()
	{
		// use for test data
		int rowLength = _DataArray.Length;
		int keyLength = _DataArray[0].Length;
		for (int i = 0; i < rowLength; i ++)
		{
			string text = i + "row: ";
			for (int k = 0; k < keyLength; k ++)
			{
				text += _DataArray[i][k] + " ";
			}
			Debuger.Log(text);
		}
	}

	// get the key list in order
	public override string[] getKeyArray()
	{
		return _AllKey;
	}
	
	// get CSV data array
	public override string[][] getDataArray()
	{
		// Hands out the internal jagged array itself, so edits through it change what later get
		// calls return.
		return _DataArray;
	}

	// get data line number
	public override int num()
	{
		return _DataArray.Length;
	}
	
	// get key num
	public override int keynum()
	{
		return _AllKey.Length;
	}
	/// <summary>
	/// Linear, case-sensitive search of the key list; -1 means the name is absent.
	/// </summary>
	private int getTypeNum(string typeName)
	{
		for (int i = 0; i < keynum(); i ++)
		{
			if (_AllKey[i] == typeName)
				return i;
		}
		return -1;
	}
	
	/// <summary>
	/// Searches row 0 left to right before later rows, so "20" returns "LvExp" (column 3 of row 0)
	/// rather than lv from row 19; no match returns an empty string.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int rowLength = _DataArray.Length;
		int keyLength = _DataArray[0].Length;
		for (int i = 0; i < rowLength; i ++)
		{
			for (int j = 0; j < keyLength; j ++)
			{
				if (_DataArray[i][j].Equals(_data))
					return _AllKey[j];
			}
		}
		return  string.Empty;
	}
	
	public override string get(int num, string typeName)
	{
		int keyNum = getTypeNum(typeName);
		if (keyNum == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		// Out-of-range row indexes are not checked and throw here.
		return _DataArray[num][keyNum];
	}

	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Suits whole-number columns; ghostTime text like "6.2" makes int.Parse throw.
		return int.Parse(s);
	}

	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}
	#endregion
}
