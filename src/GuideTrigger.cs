/*
 * Keeps five guide rows, each with distance, type, tip, tippos and interval columns, as a lazily
 * created singleton. The constructor splits the header into keys and every row into fields;
 * lookups find a key's column index with getTypeNum and then index the row.
 */
using UnityEngine;
using System;

public class GuideTrigger : csvDataParent
{
	private const String _csvAllKey = "distance|type|tip|tippos|interval";

	private String[] _AllKey;
	
	private String[][] _DataArray;

	private String[] _csvDataArray = new string[5]
	{
		"1|clickauto|-1|none|1",
		"40|jump|Guide01|up|1",
		"100|duck|Guide02|up|1",
		"240|swipe|Guide10|up|1",
		"310|click|Guide11|up|4"
	};

	private GuideTrigger ()
	{
		_AllKey = _csvAllKey.Split ('|');	

		int index = _csvDataArray.Length;
		_DataArray = new String[index][];
		for (int i = 0; i < index; i++) {
			_DataArray [i] = _csvDataArray [i].Split ('|');
		}
	}

	private static volatile GuideTrigger _instance = null;  
	private static readonly object lockHelper = new object();	//3.0中可使用System.Threading.LazyInitializer;
	/// <summary>
	/// Only the first caller that finds no instance constructs one under the lock, and later calls
	/// return it without locking.
	/// </summary>
	public static GuideTrigger Instance()  
	{  
		if(_instance == null)  
		{  
			lock (lockHelper)  
			{  
				if(_instance == null)  
					_instance = new GuideTrigger();  
			}  
		}  
		return _instance;  
	}
		
	public  override void print()
	{
		int row = _DataArray.Length;
		int line = _DataArray[0].Length;
		for (int i = 0; i < row; i++) {
			String sb = i+"row: ";
			for (int j = 0; j < line; j++) {
				sb = sb + _DataArray [i] [j] + " ";
			}
			Debuger.Log (sb);
		}
	}

	public  override String[] getKeyArray()
	{
		return _AllKey;
	}

	public  override String[][] getDataArray()
	{
		return _DataArray;
	}

	public  override int num()
	{
		return _DataArray.Length;
	}

	public  override int keynum()
	{
		return _AllKey.Length;
	}

	private int getTypeNum(String typeName)
	{
		for (int i = 0; i < keynum (); i++) {
			if(_AllKey[i] == typeName)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Searches row by row, column by column, so "1" matches row 0's distance and returns
	/// "distance" before any interval value is reached; "jump" returns "type".
	/// </summary>
	public override String getKeyFromData(String _data)
	{
		int row = _DataArray.Length;
		int line = _DataArray [0].Length;
		for (int i = 0; i < row; i++) {
			for (int j = 0; j < line; j++) {
				if(_DataArray [i] [j].Equals(_data))
				{
					return _AllKey[j];
				}
			}
		}

		return string.Empty;
	}

	/// <summary>
	/// Example: get(1, "tip") finds tip at index 2 and returns "Guide01"; an unknown key returns
	/// "-1" after logging.
	/// </summary>
	public override String get(int num, String typeName)
	{
		int typeNum = getTypeNum (typeName);
		if (typeNum == -1) {
			Debuger.Log(typeName+"   "+num+"  error");
			return "-1";
		} else {
			return _DataArray [num] [typeNum];
		}
	}

	/// <summary>
	/// getInt(4, "interval") parses "4" to 4; a non-numeric cell such as "Guide01" makes int.Parse
	/// throw a FormatException.
	/// </summary>
	public override int getInt(int num, String typeName) 
	{
		String str = get (num, typeName);
		return int.Parse (str);
	}

	public override float getFloat(int num, String typeName) 
	{
		String str = get (num, typeName);
		return float.Parse (str);
	}

}
