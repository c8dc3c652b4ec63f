/*
 * Serves a fixed table of path rows through one lazily built shared instance. Each row gives a
 * distance and, for left, middle and right, a type, frequency, minNum and maxNum. The constructor
 * splits every raw row on '|' once, and the accessors read the resulting jagged array by row index
 * and key name.
 */
using System;
public class pathData60 : csvDataParent {
	private const string _csvAllKey="distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Indexes 5 and 6 both sit at distance 130, so a row is picked by index, not by distance.
	/// </summary>
	private string[] _csvDataArray=new string[]{"50|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","70|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","80|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","90|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|1009|100|1|1|-1|-1|-1|-1|1016|100|1|1","145|40|100|10|10|-1|-1|-1|-1|21|100|1|1","150|-1|-1|-1|-1|40|100|9|9|40|100|9|9","185|1009|100|1|1|1009|100|1|1|-1|-1|-1|-1","200|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","210|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","240|-1|-1|-1|-1|1009|100|1|1|40|100|3|3","270|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","290|1002|100|1|1|-1|-1|-1|-1|1009|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","310|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1","330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","350|-1|-1|-1|-1|1016|100|1|1|1016|100|1|1","370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","380|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","390|1016|100|1|1|1002|100|1|1|-1|-1|-1|-1","400|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1","415|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","430|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1","445|1009|100|1|1|1009|100|1|1|-1|-1|-1|-1","465|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1","470|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1","500|1010|100|1|1|1009|100|1|1|40|100|5|5","530|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1","550|1009|100|1|1|1009|100|1|1|1009|100|1|1","580|1002|100|1|1|1010|100|1|1|-1|-1|-1|-1","590|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1"};
	pathData60 ()
	{
		// Column order of the keys; get reads field getTypeNum(name) of a row, so this order must
		// match the raw row layout.
		this._AllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum".Split ('|');
		int length = this._csvDataArray.Length;
		this._DataArray = new string[length][];
		for (int i = 0; i < length; i++) {
			this._DataArray [i] = this._csvDataArray [i].Split ('|');
		}
	}

	private static volatile pathData60 _instance = null;
	private static readonly System.Object lockHelper = new System.Object ();
	/// <summary>
	/// Double-checked locking: the outer null test avoids the lock after creation, and the inner
	/// test under lockHelper ensures only one table is built.
	/// </summary>
	public static pathData60 Instance ()
	{
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null)
					_instance = new pathData60 ();
			}
		}

		return _instance;
	}

	#region csvDataParent implementation
	/// <summary>
	/// Logs each row prefixed by its index and "row: ", using the field count of row 0 for every
	/// row.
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
	/// Case-sensitive scan of the keys that returns the column index, or -1 if the name is absent.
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
	/// The first field equal to _data, searched row by row, decides the key returned. "130" is
	/// first found at row 5 field 0, giving "distance". Nothing found gives string.Empty.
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
	/// An unknown key logs and returns "-1". The row index is used unchecked.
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
	/// getInt(7, "left_minNum") reads "10" from the row at distance 145 and returns 10.
	/// </summary>
	public override int getInt (int num, string typeName)
	{
		string str = this.get (num, typeName);
		return int.Parse (str);
	}
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		return float.Parse (str);
	}
	#endregion
}
