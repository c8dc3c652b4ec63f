/*
 * Holds a fixed table of nineteen '|'-separated rows behind one lazily created instance. The
 * private constructor splits the header constant into column keys and each row into fields once;
 * get, getInt and getFloat then map a key to its column through getTypeNum and read that cell.
 */
using UnityEngine;
using System;

public class Error : csvDataParent
{
	/// <summary>
	/// Split on '|', this gives two column keys, "-10001" and the message text, so get(0, "-10001")
	/// returns "-10002".
	/// </summary>
	private const String _csvAllKey = "-10001|账号已存在!";

	private String[] _AllKey;
	
	private String[][] _DataArray;

	private String[] _csvDataArray = new string[19]
	{
		"-10002|服务器异常!",
		"-10003|参数错误!",
		"-10004|账号不存在!",
		"-10005|生成tocken失败!",
		"-10006|sign校验失败!",
		"-10007|tocken校验失败!",
		"-10008|error",
		"-10009|error",
		"-10010|error",
		"-10011|error",
		"-10012|error",
		"-10013|error",
		"-10014|error",
		"-10015|error",
		"-10016|error",
		"-10017|error",
		"-10018|error",
		"-10019|error",
		"-10020|error"
	};

	private Error ()
	{
		_AllKey = _csvAllKey.Split ('|');	

		int index = _csvDataArray.Length;
		_DataArray = new String[index][];
		for (int i = 0; i < index; i++) {
			_DataArray [i] = _csvDataArray [i].Split ('|');
		}
	}

	private static volatile Error _instance = null;  
	private static readonly object lockHelper = new object();	//3.0中可使用System.Threading.LazyInitializer;
	/// <summary>
	/// The second null check inside the lock stops two threads that both saw null from each
	/// constructing an instance; volatile makes the finished object visible to readers that skip
	/// the lock.
	/// </summary>
	public static Error Instance()  
	{  
		if(_instance == null)  
		{  
			lock (lockHelper)  
			{  
				if(_instance == null)  
					_instance = new Error();  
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
	/// Returns the key of the first matching column in row order, e.g. "-10003" gives "-10001"; no
	/// match gives an empty string.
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
		// An unknown key logs and returns "-1", which getInt parses as -1; a row index outside 0
		// to 18 throws.
		int typeNum = getTypeNum (typeName);
		if (typeNum == -1) {
			Debuger.Log(typeName+"   "+num+"  error");
			return "-1";
		} else {
			return _DataArray [num] [typeNum];
		}
	}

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
