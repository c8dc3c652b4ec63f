/*
 * Holds a thirty-level table of lv, ghostTime, scoreAddp, LvExp, title and motto as pipe-separated
 * rows and serves cells by row index and column name. The private constructor splits keys and rows
 * once on '|', keeping each field at the index of its key. Callers go through Instance(), then
 * get, getInt or getFloat; getTypeNum maps a column name to its index, and an unknown name is
 * logged and answered with "-1".
 */
using UnityEngine;

public class Table_Car_Property : csvDataParent
{
	private const string _csvAllKey = "lv|ghostTime|scoreAddp|LvExp|title|motto";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Row index is lv minus one: get(19, "LvExp") returns "120" from the lv 20 row.
	/// </summary>
	private string[] _csvDataArray = {
		"1|10|5|80|七手的夏利|相声演员玩漂移的车",
"2|10.2|6|80|七手的夏利|相声演员玩漂移的车",
"3|10.4|7|80|七手的夏利|相声演员玩漂移的车",
"4|10.6|8|80|七手的夏利|相声演员玩漂移的车",
"5|10.8|9|80|七手的夏利|相声演员玩漂移的车",
"6|11|10|80|国产入门车|保险杠一脚就碎",
"7|11.2|11|80|国产入门车|保险杠一脚就碎",
"8|11.4|12|80|国产入门车|保险杠一脚就碎",
"9|11.6|13|80|国产入门车|保险杠一脚就碎",
"10|11.8|14|80|国产入门车|保险杠一脚就碎",
"11|12|15|80|家用小车|价钱便宜量又足",
"12|12.2|16|80|家用小车|价钱便宜量又足",
"13|12.4|17|80|家用小车|价钱便宜量又足",
"14|12.6|18|80|家用小车|价钱便宜量又足",
"15|12.8|19|80|家用小车|价钱便宜量又足",
"16|13|20|80|头文字P|送臭豆腐的传奇",
"17|13.2|21|80|头文字P|送臭豆腐的传奇",
"18|13.4|22|80|头文字P|送臭豆腐的传奇",
"19|13.6|23|80|头文字P|送臭豆腐的传奇",
"20|13.8|24|120|头文字P|送臭豆腐的传奇",
"21|14|25|120|迷你箍桶匠|英伦范儿神车",
"22|14.2|26|120|迷你箍桶匠|英伦范儿神车",
"23|14.4|27|120|迷你箍桶匠|英伦范儿神车",
"24|14.6|28|120|迷你箍桶匠|英伦范儿神车",
"25|14.8|29|120|迷你箍桶匠|英伦范儿神车",
"26|15|30|120|超魅力剧组用车|增加X震机会，你懂的",
"27|15.2|31|120|超魅力剧组用车|增加X震机会，你懂的",
"28|15.4|32|120|超魅力剧组用车|增加X震机会，你懂的",
"29|15.6|33|120|超魅力剧组用车|增加X震机会，你懂的",
"30|15.8|34|0|超魅力剧组用车|增加X震机会，你懂的"
		
	};
	Table_Car_Property()
	{
		_AllKey = _csvAllKey.Split('|');
		int rowLength = _csvDataArray.Length;
		_DataArray = new string[rowLength][];
		for (int i = 0; i < rowLength; i ++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	private static volatile Table_Car_Property _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// Double-checked lock: the outer test skips locking once built, the inner test blocks a second
	/// construction by a thread that waited on the lock.
	/// </summary>
	public static Table_Car_Property Instance()
	{
		if (_instance == null)
		{
			lock(lockHelper)
			{
				if (_instance == null)
					_instance = new Table_Car_Property();
			}
		}
		return _instance;
	}
	
	#region override function
	public override void print()
	{
		// use for test data
		int rowLength = _DataArray.Length;
		// Column count is taken from row 0, which assumes every row has as many fields.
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
	/// Returns the key of the first equal cell in row-major order, so "80" gives "LvExp" from row
	/// 0; no match returns an empty string.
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
		// Row index must be 0 to 29; anything else throws.
		return _DataArray[num][keyNum];
	}

	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		// Whole-number columns only; ghostTime text such as "10.2" makes int.Parse throw.
		return int.Parse(s);
	}

	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		// Invariant culture keeps "10.2" parsing as 10.2 under any locale; an unknown key parses
		// its "-1" to -1.
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}
	#endregion
}
