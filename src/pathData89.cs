/*
 * Holds one fixed table of path rows, each with a distance followed by a type, frequency, minimum
 * and maximum count for each of three lanes: left, middle and right. The single instance is built
 * on first call to Instance, which splits every row string on '|' into a jagged array. Callers
 * then read cells by row position and column name through get, getInt and getFloat. These resolve
 * the name to an index against the header array, which shares the field order of every row.
 */
using System;
using UnityEngine;
public class pathData89 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// Column names in field order; index i here names field i of every row in _DataArray.
	/// </summary>
	private string[] _AllKey;

	/// <summary>
	/// Parsed table filled by the constructor: one string array per row, in the same order as
	/// _csvDataArray, so row indexes match source positions rather than distance order.
	/// </summary>
	private string[][] _DataArray;

	/// <summary>
	/// Source rows, one '|'-separated string each; distance values are neither sorted nor unique,
	/// so rows are told apart only by their position.
	/// </summary>
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","45|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","60|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1","75|1001|100|1|1|40|100|4|4|-1|-1|-1|-1","90|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","105|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","120|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1","135|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","150|1030|100|1|1|-1|-1|-1|-1|1017|100|1|1","165|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","180|-1|-1|-1|-1|1007|100|1|1|1001|100|1|1","195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","210|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","225|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1","240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","255|-1|-1|-1|-1|1016|100|1|1|27|100|1|1","270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","285|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","300|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","315|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1","330|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1","345|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1","360|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","375|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1","371|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1","380|41|100|1|1|-1|-1|-1|-1|1013|100|2|2","390|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","405|-1|-1|-1|-1|33|100|1|1|1000|100|1|1","420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","440|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","397|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1","420|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1","433|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1","446|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1","450|1001|100|1|1|1001|100|1|1|1014|100|2|2","468|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","495|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","510|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","525|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","540|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","555|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","570|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1","580|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","585|1016|100|1|1|1014|100|1|1|-1|-1|-1|-1","600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	/// <summary>
	/// Private so that Instance is the only way to obtain the table; parsing happens once, here.
	/// </summary>
	private pathData89()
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
	/// volatile keeps a thread that skips the lock from seeing a reference to a half-built
	/// instance.
	/// </summary>
	private static volatile pathData89 _instance = null;

	private static readonly object lockHelper = new object();

	/// <summary>
	/// Double-checked lazy creation: the unlocked test avoids locking once the instance exists, and
	/// the locked re-test stops two racing threads from both constructing it.
	/// </summary>
	public static pathData89 Instance()
	{
		if (pathData89._instance == null)
		{
			object obj = pathData89.lockHelper;
			lock (obj)
			{
				if (pathData89._instance == null)
				{
					pathData89._instance = new pathData89();
				}
			}
		}
		return pathData89._instance;
	}

	public override void print()
	{
		int num = this._DataArray.Length;
		// Uses row 0's field count for every row, so each row must have at least as many fields as
		// the first.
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
	/// Linear, case-sensitive exact match of a column name to its index; for example "left_type"
	/// gives 1, and any unknown name gives -1.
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
	/// Scans row by row, then column by column, and returns the header of the first cell equal to
	/// _data. Searching "1" returns "left_minNum", since row 0 first holds "1" at field 3. Returns
	/// string.Empty when no cell matches.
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
	/// num is a row index, not a distance: get(2, "left_type") reads row "45|1010|..." and returns
	/// "1010". An unknown column name is logged and yields "-1", which looks the same as a "-1"
	/// cell; an out-of-range row throws.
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
	/// Parses the cell text; an unknown column therefore returns -1. A cell that is not an integer
	/// makes int.Parse throw.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return int.Parse(text);
	}

	/// <summary>
	/// float.Parse follows the current culture; the cells here are plain integers, so the decimal
	/// separator does not matter.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
