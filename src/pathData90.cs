/*
 * Defines a constant table of path rows, each with a distance and, for each of the left, middle
 * and right lanes, a type, frequency, minimum and maximum count. A lazily created single instance
 * turns each '|'-delimited row into a string array when it is first requested. Reads go through
 * get, which looks up the column index from the header names; getInt and getFloat only parse what
 * get returns. The header order and each row's field order must stay the same for those lookups to
 * land on the right field.
 */
using System;
using UnityEngine;
public class pathData90 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// Split header; getTypeNum and getKeyFromData both index it with the same positions used
	/// inside each row.
	/// </summary>
	private string[] _AllKey;

	/// <summary>
	/// One string array per source row, in source order; getDataArray hands out this same array, so
	/// a change made by a caller is seen by every later reader.
	/// </summary>
	private string[][] _DataArray;

	/// <summary>
	/// Row order is what callers index by. Distances here are not monotonic (for example "388" is
	/// followed by "285"), and some distances repeat, such as "375" and "600".
	/// </summary>
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","30|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1","45|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","60|1010|100|1|1|-1|-1|-1|-1|40|100|4|4","75|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","90|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1","105|40|100|4|4|1007|100|1|1|-1|-1|-1|-1","120|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","155|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1","165|-1|-1|-1|-1|1010|100|1|1|1001|100|1|1","170|41|100|1|1|40|100|8|8|40|100|8|8","180|1001|100|1|1|-1|-1|-1|-1|1030|100|1|1","195|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","225|1007|100|1|1|-1|-1|-1|-1|1007|100|1|1","240|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","255|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","270|1014|100|2|2|-1|-1|-1|-1|1016|100|1|1","285|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","310|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","323|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","336|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1","349|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1","362|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1","375|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1","388|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1","285|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","300|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1","315|1017|100|1|1|-1|-1|-1|-1|1001|100|1|1","330|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","345|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1","360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","375|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","390|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1","405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","435|-1|-1|-1|-1|1007|100|1|1|1013|100|1|1","450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","465|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","480|33|100|1|1|35|100|1|1|-1|-1|-1|-1","495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","510|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1","525|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","545|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","555|1013|100|1|1|1001|100|1|1|-1|-1|-1|-1","570|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1","585|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","600|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1","247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	/// <summary>
	/// Parses everything up front so that later reads are plain array indexing with no further
	/// splitting.
	/// </summary>
	private pathData90()
	{
		this._AllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum".Split(new char[]
		{
			'|'
		});
		int num = this._csvDataArray.Length;
		this._DataArray = new string[num][];
		for (int i = 0; i < num; i++)
		{
			this._DataArray[i] = this._csvDataArray[i].Split(new char[]
			{
				'|'
			});
		}
	}

	/// <summary>
	/// volatile makes the fully constructed object visible to threads that read _instance without
	/// taking the lock.
	/// </summary>
	private static volatile pathData90 _instance = null;

	private static readonly object lockHelper = new object();

	/// <summary>
	/// Lazy, lock-guarded creation: only the first caller that finds _instance still null inside
	/// the lock builds it; every later call returns the stored reference without locking.
	/// </summary>
	public static pathData90 Instance()
	{
		if (pathData90._instance == null)
		{
			object obj = pathData90.lockHelper;
			lock (obj)
			{
				if (pathData90._instance == null)
				{
					pathData90._instance = new pathData90();
				}
			}
		}
		return pathData90._instance;
	}

	public override void print()
	{
		int num = this._DataArray.Length;
		// The width of row 0 drives the inner loop for every row, so all rows are expected to
		// match the header width.
		int num2 = this._DataArray[0].Length;
		for (int i = 0; i < num; i++)
		{
			string text = i + "row: ";
			for (int j = 0; j < num2; j++)
			{
				text = text + this._DataArray[i][j] + " ";
			}
			Debuger.Log(text);
		}
	}

	public override string[] getKeyArray()
	{
		return this._AllKey;
	}

	public override string[][] getDataArray()
	{
		return this._DataArray;
	}

	public override int num()
	{
		return this._DataArray.Length;
	}

	public override int keynum()
	{
		return this._AllKey.Length;
	}

	/// <summary>
	/// Maps a header name to its position by exact ordinal comparison; an unknown name returns -1,
	/// which get treats as the error case.
	/// </summary>
	private int getTypeNum(string typeName)
	{
		for (int i = 0; i < this.keynum(); i++)
		{
			if (this._AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Finds the column of the first cell equal to _data in row-major order. "1010" first appears
	/// as row 3's left_type, so it returns "left_type". It returns string.Empty if nothing matches.
	/// </summary>
	public override string getKeyFromData(string _data)
	{
		int num = this._DataArray.Length;
		int num2 = this._DataArray[0].Length;
		for (int i = 0; i < num; i++)
		{
			for (int j = 0; j < num2; j++)
			{
				if (this._DataArray[i][j].Equals(_data))
				{
					return this._AllKey[j];
				}
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Row index plus column name. Row 3 is "60|1010|100|1|1|-1|-1|-1|-1|40|100|4|4", so get(3,
	/// "right_minNum") returns "4". A missing column is logged together with the row and returns
	/// "-1".
	/// </summary>
	public override string get(int num, string typeName)
	{
		int typeNum = this.getTypeNum(typeName);
		if (typeNum == -1)
		{
			Debuger.Log(typeName + "   " + num + "  error");
			return "-1";
		}
		return this._DataArray[num][typeNum];
	}

	/// <summary>
	/// Any cell that holds "-1" parses to -1; so does a missing column, via get's "-1" fallback.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return int.Parse(text);
	}

	/// <summary>
	/// Parses the same text as a float using the current culture; all cells here are whole numbers.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
