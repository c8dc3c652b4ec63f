/**
 * @file LvProperty_beautifulgirl_lv_1.cs
 * @remarks  Realized by ./tools/csvAutomaticGenerationCode/exportCsv2Py.py
 * @date 2017-11-09 11:26:27.256659
 */

using System;

/// <summary>
/// Level table with the columns Lv, hp and three fractional gains, holding five rows for levels 1
/// to 5. The private constructor parses it once into _DataArray, and Instance() shares that copy.
/// </summary>
public class LvProperty_beautifulgirl_lv_1 : csvDataParent
{
	#region serialize
	//csv 第一行字符串
	const string _csvAllKey = "Lv|hp|doubleGoldPercentage|tranTimeGainPercentage|propTimeGainPercentage";

	//csv 第一行 转为 数组
	string[] _AllKey;


	//csv 第二行开始 去掉第一列 字符串
	string[] _csvDataArray= new string[] {
		"1|1|0.2|0.2|0.2",
		"2|2|0.4|0.4|0.4",
		"3|3|0.6|0.6|0.6",
		"4|4|0.8|0.8|0.8",
		"5|5|1|1|1",
	};

	//数组格式的数据信息
	string[][] _DataArray;
	#endregion

	LvProperty_beautifulgirl_lv_1()
	{
		//拆分出关键字
		_AllKey = _csvAllKey.Split('|');

		//根据列数，获取行数
		int rowNum = _csvDataArray.Length;
		_DataArray = new string[rowNum][];
		for (int i = 0; i < rowNum; i++)
		{
			// Each line splits into five cells matching the five header names, so column j of any
			// row lines up with _AllKey[j].
			_DataArray[i] = _csvDataArray[i].Split ('|');
		}
	}
	#region 单例
	//防止编译器进行优化啊
	private static volatile LvProperty_beautifulgirl_lv_1 _instance = null;//记住，这里的单例对象就是本身这个类
	private static readonly System.Object lockHelper = new System.Object();



	/// <summary>
	/// Double-checked lazy singleton: the outer null test skips the lock once the table exists, and
	/// the inner test stops a thread that waited on lockHelper from building a second copy.
	/// </summary>
	public static LvProperty_beautifulgirl_lv_1 Instance()
	{
		if(_instance == null)
		{
			lock (lockHelper)	//volatile 有助于指令不被优化
			{
				if(_instance == null)
				{
					_instance = new LvProperty_beautifulgirl_lv_1();
				}
			}
		}
		return _instance;
	}

	#endregion

	public override void print()
	{
		int num = _DataArray.Length;
		// The row width comes from row 0 and is applied to every row, e.g. the first log line is
		// "0row: 1 1 0.2 0.2 0.2 ".
		int keyNum = _DataArray[0].Length;
		for (int i = 0; i < num; ++i)
		{
			string temp = i + "row: ";
			for (int j = 0; j < keyNum; ++j)
			{
				temp += _DataArray[i][j] + " ";
			}
			Debuger.Log(temp);
		}
	}

	public override string[] getKeyArray()
	{
		// Returns the live header array rather than a copy, shared by every caller of the
		// singleton.
		return _AllKey;
	}

	public override string[][] getDataArray()
	{
		return _DataArray;
	}	

	public override int num()
	{
		return _DataArray.Length;
	}

	public override int keynum()
	{
		return _AllKey.Length;
	}

	/// <summary>
	/// Linear scan of the header where the first match wins: "hp" gives 1, and an unknown name
	/// gives -1.
	/// </summary>
	int getTypeNum(string typeName)
	{
		for (int i = 0; i < keynum(); ++i)
		{
			if (_AllKey[i] == typeName)
			{
				return i;	//关键字所在列号
			}
		}
		return -1;
	}

	/// <summary>
	/// 所在key的row行中找到 值为data的关键字
	/// </summary>
	/// <returns>The key from data.</returns>
	/// <param name="_data">Data.</param>
	public override string getKeyFromData(string _data)
	{
		// Returns the column name of the first matching cell in row-major order. "1" is met at row
		// 0, column 0 and gives "Lv". "0.4" is first met at row 1, column 2 and gives
		// "doubleGoldPercentage". No match gives string.Empty.
		int num = _DataArray.Length;
		int keyNum = _DataArray[0].Length;

		for (int i = 0; i < num; ++i)
		{

			for (int j = 0; j < keyNum; ++j)
			{
				if (_DataArray[i][j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// 从csv的第row行中找到关键字typeName的值
	/// </summary>
	/// <returns>The value.</returns>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override string get(int num, string typeName)
	{
		// The row index is zero-based, so level n is row n-1: get(2, "hp") reads "3|3|0.6|0.6|0.6"
		// and returns "3".
		int i = getTypeNum(typeName);
		// A missing column is logged and returns "-1", which getInt and getFloat then turn into
		// -1. An out-of-range row throws.
		if (i == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		return _DataArray [num] [i];
	}

	public override int getInt(int num, string typeName)
	{
		string temp = get (num, typeName);
		// Int32.Parse throws FormatException on fractional cells such as "0.2", so only the Lv and
		// hp columns parse here.
		return Int32.Parse (temp);
	}

	public override float getFloat(int num, string typeName)
	{
		string temp = get (num, typeName);
		// InvariantCulture makes "0.2" parse as 0.2 whatever the device locale is. The "1" cells
		// in row 4 give 1.0.
		return float.Parse (temp, System.Globalization.CultureInfo.InvariantCulture);
	}
}
