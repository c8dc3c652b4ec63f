/*
 * Holds another fixed path table with the same 13-column layout, given as pipe-delimited strings
 * and served through the csvDataParent accessors. Instance() creates the single object on first
 * use, and its private constructor splits the header and every row once into _AllKey and
 * _DataArray. After that every accessor reads only those arrays. get maps a row index and header
 * name to a cell string; getInt and getFloat parse that cell, and getKeyFromData finds the column
 * holding a given value.
 */
using UnityEngine;

public class pathData38 : csvDataParent
{
	//csv原内容
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum"; 
	
	/// <summary>
	/// Column names in header order; the index of a name here is the cell index in each row, so
	/// "middle_type" is 5.
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// Split rows in written order with no sorting, so the sequence 500, 498, 500 keeps three
	/// separate entries in that order.
	/// </summary>
	private string[][] _DataArray;
	
	
	/// <summary>
	/// Every string has 13 fields matching the header; "-1" marks an unused slot and is kept as
	/// text.
	/// </summary>
	private string[] _csvDataArray = new string[]{
		"10|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
		"80|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"90|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		"100|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"110|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"130|1013|100|1|1|-1|-1|-1|-1|22|100|1|1",
		"140|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"150|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"190|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
		"200|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"220|-1|-1|-1|-1|28|100|1|1|-1|-1|-1|-1",
		"230|33|100|1|1|1017|100|1|1|-1|-1|-1|-1",
		"250|1016|100|1|1|-1|-1|-1|-1|40|100|5|5",
		"255|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"270|-1|-1|-1|-1|1010|100|1|1|1016|100|1|1",
		"290|40|100|5|5|-1|-1|-1|-1|25|100|1|1",
		"310|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"335|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"350|-1|-1|-1|-1|40|100|5|5|32|100|1|1",
		"370|1015|100|1|1|1016|100|1|1|-1|-1|-1|-1",
		"390|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
		"410|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
		"415|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
		"430|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
		"430|-1|-1|-1|-1|1001|100|1|1|1016|100|1|1",
		"450|33|100|1|1|-1|-1|-1|-1|1000|100|1|1",
		"460|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"500|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"498|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"500|1015|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"519|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"515|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1",
		"560|-1|-1|-1|-1|33|100|1|1|41|100|1|1",
		"570|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
		"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		
		//是否为死路
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
		"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"559|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		
		"102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		"230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		"400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		"590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
		
		
		
	};
	
	/// <summary>
	/// Private, so instances come only from Instance().
	/// </summary>
	private pathData38()
	{	
		_AllKey = _csvAllKey.Split('|');
		int len = _csvDataArray.Length;
		_DataArray = new string[len][];
		for (int i = 0; i < len; i++)
		{
			// Cells remain strings; parsing is left to getInt and getFloat.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	
	/// <summary>
	/// volatile, so the unlocked null check in Instance() never hands out an object whose arrays
	/// are not yet visible.
	/// </summary>
	private static volatile pathData38 _instance = null;  
	private static readonly object lockHelper = new object();
	
	/// <summary>
	/// The outer check avoids locking once the table is built; the inner check under the lock makes
	/// sure only one constructor call wins.
	/// </summary>
	public static pathData38 Instance()  
	{  
		if (_instance == null)  
		{  
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new pathData38();  
			}  
		}  
		return _instance;  
	}
	
	public override void print()
	{
		int len1 = _DataArray.Length;
		// Row 0's width is used for all rows, which holds because each string has 13 fields.
		int len2 = _DataArray[0].Length;
		for(int j = 0; j<len1; j++)
		{
			string temp = j + "row: ";
			for(int k = 0; k<len2; k++)
			{
				temp = temp+_DataArray[j][k] + " ";
			}
			Debuger.Log(temp);
		}
	}
	/// <summary>
	/// Returns the live array rather than a copy, so edits by the caller affect later lookups.
	/// </summary>
	public override string[] getKeyArray()
	{
		return _AllKey;
	}
	
	public override string[][]  getDataArray()
	{
		return _DataArray;
	}
	
	/// <summary>
	/// Gets the number of rows.
	/// </summary>
	/// <returns>The number.</returns>
	public override int num()
	{
		return _DataArray.Length;
	}
	
	/// <summary>
	/// Gets the number of columns.
	/// </summary>
	/// <returns>The keynum.</returns>
	public override int keynum()
	{
		return _AllKey.Length;
	}
	
	
	//-1表示没有找到
	private int getTypeNum(string typeName)
	{
		// The first exact, case-sensitive match wins; an unknown name falls through to -1.
		for(int i = 0;i<keynum();i++)
		{
			if(_AllKey[i]==typeName)
				return i;
		}
		return -1;
	}
	
	
	/// <summary>
	/// Gets the key from data.
	/// </summary>
	/// <returns>The key.</returns>
	/// <param name="_data">_data.</param>
	public override string getKeyFromData(string _data)
	{
		// Returns the column of the first matching cell in row order. "-1" is first met in row 0,
		// column 1, so it maps to "left_type"; no match gives string.Empty.
		int len1 = _DataArray.Length;
		int len2 = _DataArray[0].Length;
		for(int j = 0; j<len1; j++)
		{
			for(int k = 0; k<len2; k++)
			{
				if(_DataArray[j][k].Equals(_data))
				{
					return _AllKey[k];
				}
			}
		}
		return string.Empty;
	}
	
	
	/// <summary>
	/// Gets the parent element of index
	/// </summary>
	/// <returns>The get.</returns>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override string get(int num,string typeName)
	{
		// Example: get(1, "middle_type") reads "70|-1|-1|-1|-1|1007|..." and returns "1007". An
		// index outside 0..num()-1 throws.
		int x = getTypeNum(typeName);
		if(x == -1)
		{
			Debuger.Log(typeName+"   "+num +"  error");
			// This fallback parses as -1 in getInt, the same value an empty slot gives.
			return "-1";
		}
		return (_DataArray[num])[x];
	}
	
	/// <summary>
	/// Gets the int.
	/// </summary>
	/// <returns>The int.</returns>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override int getInt(int num,string typeName)
	{
		string _tmp = get(num,typeName);
		// Throws FormatException if the cell is not an integer string.
		return int.Parse(_tmp);
	}
	
	/// <summary>
	/// Gets the float.
	/// </summary>
	/// <returns>The float.</returns>
	/// <param name="num">Number.</param>
	/// <param name="typeName">Type name.</param>
	public override float getFloat(int num,string typeName)
	{
		string _tmp = get(num,typeName);
		return float.Parse(_tmp);
	}
}
