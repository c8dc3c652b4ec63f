/*
 * Holds a fixed table of path rows behind one shared, lazily created instance. Each row is a
 * distance followed by type, frequency, minNum and maxNum for the left, middle and right columns.
 * Construction splits the header into key names and each raw row into fields, once. All reads then
 * go through the jagged array: getTypeNum turns a key name into a column index, and get, getInt
 * and getFloat return the cell at that column in the requested row.
 */
using System;
public class pathData6 : csvDataParent {
	private const string _csvAllKey="distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows keep their listed order. Indexes 12 and 13 both have distance 250, and after the row at
	/// 600 the distances restart at 134, so row index rather than distance selects a row.
	/// </summary>
	private string[] _csvDataArray=new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","50|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","60|40|100|5|5|1016|100|1|1|-1|-1|-1|-1","90|1001|100|1|1|-1|-1|-1|-1|1007|100|1|1","100|-1|-1|-1|-1|41|100|4|4|-1|-1|-1|-1","110|1001|100|1|1|1001|100|1|1|-1|-1|-1|-1","135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","145|-1|-1|-1|-1|-1|-1|-1|-1|40|100|2|2","160|-1|-1|-1|-1|40|100|2|2|-1|-1|-1|-1","180|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1","200|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","210|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","250|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","250|1001|100|1|1|-1|-1|-1|-1|1001|100|1|1","270|1007|100|1|1|101|100|1|1|1007|100|1|1","280|40|100|6|6|1007|100|1|1|40|100|6|6","300|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","310|1001|100|1|1|1001|100|1|1|1001|100|1|1","320|1001|100|1|1|1001|100|1|1|1001|100|1|1","330|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","340|41|100|8|8|40|100|5|5|41|100|8|8","350|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","360|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1","370|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1","380|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","390|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","400|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1","410|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1","420|1010|100|1|1|1001|100|1|1|1010|100|1|1","430|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","450|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","456|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","458|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","460|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","460|-1|-1|-1|-1|1007|100|1|1|40|100|3|3","470|40|100|3|3|1000|100|1|1|-1|-1|-1|-1","490|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","510|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","530|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1","550|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","560|1007|100|1|1|1007|100|1|1|-1|-1|-1|-1","580|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1","600|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1","464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
	/// <summary>
	/// Runs only from Instance, since a constructor with no access modifier is private; all
	/// splitting happens here so reads do no parsing of raw rows.
	/// </summary>
	pathData6 ()
	{
		// The position of each name here is the column index get reads, so it must line up with
		// the field order in every raw row.
		this._AllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum".Split ('|');
		int length = this._csvDataArray.Length;
		this._DataArray = new string[length][];
		for (int i = 0; i < length; i++) {
			this._DataArray [i] = this._csvDataArray [i].Split ('|');
		}
	}

	private static volatile pathData6 _instance = null;
	private static readonly System.Object lockHelper = new System.Object ();
	public static pathData6 Instance ()
	{
		// The unlocked test makes later calls cheap, and the second test under the lock keeps two
		// racing threads from each creating a table.
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null)
					_instance = new pathData6 ();
			}
		}

		return _instance;
	}

	#region csvDataParent implementation
	/// <summary>
	/// Logs every row as its index, "row: " and its space-separated fields, e.g. "1row: 50 1007 100
	/// 1 1 -1 ...". The field count comes from row 0.
	/// </summary>
	public override void print ()
	{
		int row = this._DataArray.Length;
		int col = this._DataArray [0].Length;
		for (int i = 0; i < row; i++) {
			string str = i+"row: ";
			for (int j = 0; j < col; j++) {
				str += this._DataArray [i][j] + " ";
			}
			Debuger.Log (str);
		}
	}
	/// <summary>
	/// Hands out the internal array itself, so changes by a caller affect every reader of the
	/// shared instance.
	/// </summary>
	public override string[] getKeyArray()
	{
		return this._AllKey;
	}
	public override string[][] getDataArray()
	{
		return this._DataArray;
	}
	public override int num ()
	{
		return this._DataArray.Length;
	}
	public override int keynum ()
	{
		return this._AllKey.Length;
	}
	/// <summary>
	/// Case-sensitive linear search, e.g. "right_minNum" gives 11, and a name not in the keys gives
	/// -1.
	/// </summary>
	private int getTypeNum (string typeName)
	{
		for (int i = 0; i < this.keynum(); i++) {
			if (this._AllKey [i] == typeName) {
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Searches row by row, left to right, and returns the key of the first field equal to _data.
	/// "1007" first appears at row 1 field 1, giving "left_type". Without a match, string.Empty is
	/// returned.
	/// </summary>
	public override string getKeyFromData (string _data)
	{
		int row = this._DataArray.Length;
		int col = this._DataArray [0].Length; 
		for (int i = 0; i < row; i++) {
			for (int j = 0; j < col; j++) {
				if (this._DataArray [i] [j].Equals (_data)) {
					return this._AllKey [j];
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// An unknown key is logged and returns "-1" instead of throwing. An out-of-range row index
	/// still throws.
	/// </summary>
	public override string get (int num, string typeName)
	{
		int type = this.getTypeNum (typeName);
		if (type == -1) {
			Debuger.Log(typeName+"   "+num+"  error");
			return "-1";
		}
		return this._DataArray [num] [type];
	}
	/// <summary>
	/// getInt(4, "middle_minNum") reads "4" from the row at distance 100 and returns 4.
	/// </summary>
	public override int getInt (int num, string typeName)
	{
		string str = this.get (num, typeName);
		return int.Parse (str);
	}
	/// <summary>
	/// float.Parse on the same cell text; an unknown key becomes -1f via get.
	/// </summary>
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		return float.Parse (str);
	}
	#endregion
}
