/*
 * Holds nine rows of distance, frequence and strategy values as a single lazily built instance,
 * split into fields once by the private constructor. Callers read cells by row index and column
 * key, with getInt or getFloat parsing the text.
 */
using UnityEngine;
using System;

public class GunModeMechanism : csvDataParent
{
	private const String _csvAllKey = "distance|frequence|strategy";

	private String[] _AllKey;
	
	private String[][] _DataArray;

	/// <summary>
	/// Distances increase from row to row while strategy names repeat, e.g. type3 appears at rows 2
	/// and 5.
	/// </summary>
	private String[] _csvDataArray = new string[9]
	{
		"2398|30|type1",
		"4796|70|type2",
		"7194|30|type3",
		"9592|70|type4",
		"11990|50|type5",
		"14388|30|type3",
		"19184|70|type4",
		"23980|50|type5",
		"28776|70|type4"
	};

	private GunModeMechanism ()
	{
		_AllKey = _csvAllKey.Split ('|');	

		int index = _csvDataArray.Length;
		_DataArray = new String[index][];
		for (int i = 0; i < index; i++) {
			_DataArray [i] = _csvDataArray [i].Split ('|');
		}
	}

	private static volatile GunModeMechanism _instance = null;  
	private static readonly object lockHelper = new object();	//3.0中可使用System.Threading.LazyInitializer;
	/// <summary>
	/// volatile and the recheck inside the lock make concurrent first calls share one constructed
	/// instance.
	/// </summary>
	public static GunModeMechanism Instance()  
	{  
		if(_instance == null)  
		{  
			lock (lockHelper)  
			{  
				if(_instance == null)  
					_instance = new GunModeMechanism();  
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

	/// <summary>
	/// Compares with ==, an ordinal, case-sensitive string comparison, so "Strategy" returns -1
	/// while "strategy" returns 2.
	/// </summary>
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
	/// The first match in row order wins: "30" returns "frequence" from row 0, and "type3" returns
	/// "strategy".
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
	/// getInt(4, "distance") parses "11990"; a strategy cell such as "type1" makes int.Parse throw.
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
