/*
 * Holds a thirty-level table of lv, ghostTime, scoreAddp, LvExp, title and motto as pipe-separated
 * rows and answers lookups by row index and column name. The private constructor splits keys and
 * rows once on '|', so column order in the key string matches field order in each row. Callers use
 * Instance(), then get, getInt or getFloat; getTypeNum turns the column name into an index, and an
 * unknown name is logged and reported as "-1".
 */
using UnityEngine;

public class Table_AutoBike_Property : csvDataParent
{
	private const string _csvAllKey = "lv|ghostTime|scoreAddp|LvExp|title|motto";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Row index is lv minus one: row 0 holds lv "1", row 29 holds lv "30".
	/// </summary>
	private string[] _csvDataArray = {
		"1|8|3|30|退役的蹦蹦|除了喇叭哪里都响",
"2|8.2|4|30|退役的蹦蹦|除了喇叭哪里都响",
"3|8.4|5|30|退役的蹦蹦|除了喇叭哪里都响",
"4|8.6|6|30|退役的蹦蹦|除了喇叭哪里都响",
"5|8.8|7|30|退役的蹦蹦|除了喇叭哪里都响",
"6|9|8|30|八十年代摩托|它比你年纪还大",
"7|9.2|9|30|八十年代摩托|它比你年纪还大",
"8|9.4|10|30|八十年代摩托|它比你年纪还大",
"9|9.6|11|30|八十年代摩托|它比你年纪还大",
"10|9.8|12|30|八十年代摩托|它比你年纪还大",
"11|10|13|30|电动助力车|关键时刻电量不给力",
"12|10.2|14|30|电动助力车|关键时刻电量不给力",
"13|10.4|15|30|电动助力车|关键时刻电量不给力",
"14|10.6|16|30|电动助力车|关键时刻电量不给力",
"15|10.8|17|30|电动助力车|关键时刻电量不给力",
"16|11|18|30|可爱小绵羊|起码妹子不会太嫌弃",
"17|11.2|19|30|可爱小绵羊|起码妹子不会太嫌弃",
"18|11.4|20|30|可爱小绵羊|起码妹子不会太嫌弃",
"19|11.6|21|30|可爱小绵羊|起码妹子不会太嫌弃",
"20|11.8|22|50|可爱小绵羊|起码妹子不会太嫌弃",
"21|12|23|50|炫酷大龟王|县城里最拉风的坐骑",
"22|12.2|24|50|炫酷大龟王|县城里最拉风的坐骑",
"23|12.4|25|50|炫酷大龟王|县城里最拉风的坐骑",
"24|12.6|26|50|炫酷大龟王|县城里最拉风的坐骑",
"25|12.8|27|50|炫酷大龟王|县城里最拉风的坐骑",
"26|13|28|50|正版V*spa|罗马假日feel满载",
"27|13.2|29|50|正版V*spa|罗马假日feel满载",
"28|13.4|30|50|正版V*spa|罗马假日feel满载",
"29|13.6|31|50|正版V*spa|罗马假日feel满载",
"30|13.8|32|0|正版V*spa|罗马假日feel满载"
		
	};
	Table_AutoBike_Property()
	{
		_AllKey = _csvAllKey.Split('|');
		int rowLength = _csvDataArray.Length;
		_DataArray = new string[rowLength][];
		for (int i = 0; i < rowLength; i ++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	private static volatile Table_AutoBike_Property _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// The outer null check avoids the lock after first use; the inner check inside the lock keeps
	/// two racing threads from each constructing a table.
	/// </summary>
	public static Table_AutoBike_Property Instance()
	{
		if (_instance == null)
		{
			lock(lockHelper)
			{
				if (_instance == null)
					_instance = new Table_AutoBike_Property();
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
	/// Exact, case-sensitive match against the key list; returns the first matching index or -1.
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
	/// Returns the column name of the first cell equal to the text, searching row 0 first, so "30"
	/// gives "LvExp" from row 0 rather than lv from row 29; no match gives an empty string.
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
		// A row index outside 0 to 29 throws here; it is not checked.
		return _DataArray[num][keyNum];
	}

	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Only whole-number columns parse: ghostTime values such as "8.2" make int.Parse throw.
		return int.Parse(s);
	}

	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}
	#endregion
}
