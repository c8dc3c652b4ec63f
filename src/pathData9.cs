/*
 * Supplies a fixed table of path rows, each giving a distance plus a type, frequency, minimum and
 * maximum count for the left, middle and right lanes. Instance lazily creates one shared object
 * whose constructor splits each row string on '|'. After that, get and its typed wrappers map a
 * column name to its index through the header array, then read that field from the requested row.
 */
using System;
using UnityEngine;
public class pathData9 : csvDataParent
{
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

	/// <summary>
	/// Header names from the same '|' layout as each row, so a name's index is its field position
	/// in every row.
	/// </summary>
	private string[] _AllKey;

	/// <summary>
	/// Jagged table built once in the constructor and never changed afterwards; it is shared by
	/// every caller of Instance.
	/// </summary>
	private string[][] _DataArray;

	/// <summary>
	/// Rows in lookup order. The same distance can appear more than once (for example two rows
	/// start with "310"), and distances drop back partway through, so rows are addressed by index
	/// only.
	/// </summary>
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","20|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","30|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","40|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","50|1001|100|1|1|40|100|5|5|-1|-1|-1|-1","60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","80|-1|-1|-1|-1|1001|100|1|1|41|100|1|1","90|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1","110|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1","130|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","150|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","170|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1","190|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","210|1001|100|1|1|40|100|5|5|-1|-1|-1|-1","240|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","250|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","270|40|100|6|6|21|100|1|1|1001|100|1|1","275|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","300|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","310|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1","310|40|100|10|10|1013|100|4|4|1014|100|3|3","313|1014|100|3|3|40|100|4|4|40|100|10|10","320|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","333|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","350|40|100|10|10|40|100|6|6|-1|-1|-1|-1","370|-1|-1|-1|-1|-1|-1|-1|-1|40|100|7|7","400|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1","410|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","430|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1","450|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1","470|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","490|-1|-1|-1|-1|1007|100|1|1|1001|100|1|1","500|1007|100|1|1|1010|100|1|1|-1|-1|-1|-1","510|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","550|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","570|40|100|6|6|-1|-1|-1|-1|32|100|1|1","590|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","600|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	/// <summary>
	/// Runs once per process, through Instance, splitting the header and then each row.
	/// </summary>
	private pathData9()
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
	/// Marked volatile so the unlocked null test in Instance cannot observe a partly constructed
	/// table.
	/// </summary>
	private static volatile pathData9 _instance = null;

	private static readonly object lockHelper = new object();

	/// <summary>
	/// Returns the shared table, creating it under lockHelper only while _instance is still null.
	/// The second null test inside the lock handles two threads that both passed the first.
	/// </summary>
	public static pathData9 Instance()
	{
		if (pathData9._instance == null)
		{
			object obj = pathData9.lockHelper;
			lock (obj)
			{
				if (pathData9._instance == null)
				{
					pathData9._instance = new pathData9();
				}
			}
		}
		return pathData9._instance;
	}

	public override void print()
	{
		int num = this._DataArray.Length;
		// Column count comes from the first row and is assumed for all rows when building each log
		// line.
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
	/// Returns the header index whose name equals typeName exactly, or -1; matching is
	/// case-sensitive, so "Middle_type" is not found.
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
	/// Reports which column first holds a value, scanning rows top to bottom and fields left to
	/// right. "50" matches row 4's distance field and returns "distance". A value found nowhere
	/// yields string.Empty.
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
	/// Reads row num, column typeName. Row 4 is "50|1001|100|1|1|40|100|5|5|...", so get(4,
	/// "middle_maxNum") returns "5". An unknown column logs and returns "-1" instead of throwing,
	/// but a bad row index throws.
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
	/// Converts get's text with int.Parse, so "-1" cells and unknown columns both come back as -1.
	/// </summary>
	public override int getInt(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return int.Parse(text);
	}

	/// <summary>
	/// Same lookup as getInt, parsed as a float with the current culture's number format.
	/// </summary>
	public override float getFloat(int num, string typeName)
	{
		string text = this.get(num, typeName);
		return float.Parse(text);
	}
}
