/*
 * Stores one row of startup settings as pipe-separated text and serves it by column name through
 * the csvDataParent overrides. The private constructor splits the keys and the row on '|', so a
 * key's position in the key string is its column index. Callers go through Instance(), then read
 * row 0 with get, getInt or getFloat.
 */
using UnityEngine;

public class StartUpParam : csvDataParent
{
	private const string _csvAllKey = "xMin|xMax|walkSpeed|driveSpeed|passerCount|vehicleCount|cdTime|minCDTime1|maxCDTime1|minCDTime2|maxCDTime2|minCDTime3|maxCDTime3|vehicleForwardOffset|vehicleBackwardOffset|passerOffset|denyVehicleForward|denyVehicleBackward";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// The single row has eighteen fields, one per key above, so 0 is the only valid row index.
	/// </summary>
	private string[] _csvDataArray = {
		"-30|23|3|7|1|2|0.4|0.4|0.4|0.7|0.7|0.4|0.4|1|-1|0|FALSE|FASLE",
	};
	StartUpParam()
	{
		_AllKey = _csvAllKey.Split('|');
		int rowLength = _csvDataArray.Length;
		_DataArray = new string[rowLength][];
		for (int i = 0; i < rowLength; i ++)
		{
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	private static volatile StartUpParam _instance = null;
	private static readonly object lockHelper = new object();
	/// <summary>
	/// Double-checked lock: the outer null test skips locking once the instance exists, and the
	/// inner test stops a thread that waited on the lock from building a second one.
	/// </summary>
	public static StartUpParam Instance()
	{
		if (_instance == null)
		{
			lock(lockHelper)
			{
				if (_instance == null)
					_instance = new StartUpParam();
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
	/// Scans row by row, left to right, and returns the key of the first equal cell, so "0.4"
	/// yields "cdTime" (column 6) even though later columns hold the same text; no match yields an
	/// empty string.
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
		return _DataArray[num][keyNum];
	}

	public override int getInt(int num, string typeName)
	{
		string s = get(num, typeName);
		return int.Parse(s);
	}

	public override float getFloat(int num, string typeName)
	{
		string s = get(num, typeName);
		// Invariant culture parses "0.4" as 0.4 on any device locale.
		return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
	}
	#endregion
}
