/*
 * Holds a fixed table of path rows, each a distance followed by type, frequency, minNum and maxNum
 * for the left, middle and right lanes, and serves it through the csvDataParent accessors. The
 * private constructor splits the header into column names and each row string into cells once,
 * when Instance() first builds the singleton, and all later reads go to those split arrays.
 * Callers address a cell by row index and header name through get, which getInt and getFloat parse
 * further. getKeyFromData goes the other way, from a cell value back to its column name.
 */
using UnityEngine;

public class pathData37 : csvDataParent
{
	//csv原内容
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum"; 
	
	/// <summary>
	/// Column names in header order; a name's position here is the cell index in every row, so
	/// "left_type" is 1 and "right_maxNum" is 12.
	/// </summary>
	private string[] _AllKey;
	/// <summary>
	/// One split array per entry of _csvDataArray, in the same order. Nothing is sorted or merged,
	/// so the two rows with distance 410 stay separate entries at their own indices.
	/// </summary>
	private string[][] _DataArray;
	
	
	/// <summary>
	/// Each string carries 13 fields to match the header. A "-1" stays text here and becomes a
	/// number only through getInt or getFloat.
	/// </summary>
	private string[] _csvDataArray = new string[]{
	
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"70|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"80|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"90|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"100|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"110|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"140|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",
		"150|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"160|32|100|1|1|40|100|4|4|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"180|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"190|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"200|41|100|4|4|-1|-1|-1|-1|33|100|1|1",
		"210|33|100|1|1|-1|-1|-1|-1|1010|100|1|1",
		"220|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"240|-1|-1|-1|-1|33|100|1|1|41|100|1|1",
		"250|32|100|1|1|-1|-1|-1|-1|1001|100|1|1",
		"260|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"280|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"290|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"295|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
		"300|1001|100|1|1|1015|100|1|1|40|100|5|5",
		"305|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"310|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"320|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"335|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"340|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",
		"345|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		"350|1001|100|1|1|41|100|6|6|1015|100|1|1",
		"355|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"360|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"380|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"400|40|100|5|5|32|100|1|1|-1|-1|-1|-1",
		"410|1012|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"410|1013|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"430|1013|100|2|2|-1|-1|-1|-1|32|100|1|1",
		"435|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"440|40|100|2|2|33|100|1|1|-1|-1|-1|-1",
		"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"460|1013|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"470|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"470|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1",
		"480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"500|1013|100|2|2|32|100|1|1|-1|-1|-1|-1",
		"510|40|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		"510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"520|1014|100|2|2|33|100|1|1|-1|-1|-1|-1",
		"528|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"540|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1",
		"560|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
		"560|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|3|3",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"560|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"570|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"580|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
		"585|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"585|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"602|30|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"610|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1",
		//是否为死路
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		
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
	/// Private, so Instance() is the only way to construct the table.
	/// </summary>
	private pathData37()
	{	
		_AllKey = _csvAllKey.Split('|');
		int len = _csvDataArray.Length;
		_DataArray = new string[len][];
		for (int i = 0; i < len; i++)
		{
			// Cells stay strings, so a badly formed value is not caught here and only fails later
			// when getInt or getFloat parses it.
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}
	
	/// <summary>
	/// volatile, so a thread that reads a non-null _instance without taking the lock also sees the
	/// arrays the constructor filled.
	/// </summary>
	private static volatile pathData37 _instance = null;  
	private static readonly object lockHelper = new object();
	
	/// <summary>
	/// Double-checked locking: the outer null test skips the lock once the table exists, and the
	/// inner test keeps two threads that both passed the outer test from building two instances.
	/// </summary>
	public static pathData37 Instance()  
	{  
		if (_instance == null)  
		{  
			lock (lockHelper)  
			{  
				if (_instance == null)  
					_instance = new pathData37();  
			}  
		}  
		return _instance;  
	}
	
	/// <summary>
	/// Logs one line per row; the first row comes out as "0row: 10 26 100 1 1 26 100 1 1 26 100 1 1
	/// ".
	/// </summary>
	public override void print()
	{
		int len1 = _DataArray.Length;
		// The width of row 0 is used for every row, which matches here because every row string
		// splits into 13 cells.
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
	/// The internal array itself is returned, so a caller that writes into it changes later results
	/// of get and getTypeNum.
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
		// Linear scan in which the first match wins; the comparison is case-sensitive, so
		// "Left_type" gives -1.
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
		// Scans rows top to bottom and cells left to right, returning the header name of the first
		// cell equal to _data. "26" is first met in row 0, column 1, giving "left_type"; a value
		// that appears nowhere gives string.Empty.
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
		// Example: get(5, "left_type") reads row "90|33|..." and returns "33". Only the column
		// name is checked; a num outside 0..num()-1 throws IndexOutOfRangeException.
		int x = getTypeNum(typeName);
		if(x == -1)
		{
			Debuger.Log(typeName+"   "+num +"  error");
			// An unknown column yields "-1", the same text the table uses for an empty slot, so
			// getInt turns it into -1.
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
		// "-1" becomes -1 and "300" becomes 300; text that is not an integer makes int.Parse throw
		// FormatException.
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
