/*
 * Serves a fixed table of path rows through a single lazily built instance. Each row holds a
 * distance plus a type, frequency, minNum and maxNum for left, middle and right. Rows are split on
 * '|' once in the constructor, and afterwards every accessor reads the same jagged array by row
 * index and column name.
 */
using System;
public class pathData59 : csvDataParent {
	private const string _csvAllKey="distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Indexes 5 and 6 share distance 130 and stay separate rows, so a distance does not identify a
	/// single row.
	/// </summary>
	private string[] _csvDataArray=new string[]{"50|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","70|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","80|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1","90|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1","110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","130|1009|100|1|1|1016|100|1|1|-1|-1|-1|-1","145|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1","170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","185|1009|100|1|1|-1|-1|-1|-1|1009|100|1|1","200|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1","215|1010|100|1|1|-1|-1|-1|-1|1002|100|1|1","230|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","245|1009|100|1|1|-1|-1|-1|-1|1009|100|1|1","265|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1","270|-1|-1|-1|-1|1002|100|1|1|-1|-1|-1|-1","300|1010|100|1|1|40|100|5|5|1009|100|1|1","330|40|100|8|8|21|100|1|1|-1|-1|-1|-1","335|-1|-1|-1|-1|40|100|9|9|40|100|9|9","350|1009|100|1|1|1009|100|1|1|1009|100|1|1","380|1002|100|1|1|-1|-1|-1|-1|1010|100|1|1","390|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3","400|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1","410|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5","440|-1|-1|-1|-1|40|100|3|3|1009|100|1|1","470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","490|1002|100|1|1|1009|100|1|1|-1|-1|-1|-1","500|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","510|-1|-1|-1|-1|-1|-1|-1|-1|1002|100|1|1","530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","550|-1|-1|-1|-1|1016|100|1|1|1016|100|1|1","570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","580|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1","590|1016|100|1|1|-1|-1|-1|-1|1002|100|1|1","610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","630|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};
	/// <summary>
	/// Private by default, so objects come only from Instance, which builds this one once.
	/// </summary>
	pathData59 ()
	{
		this._AllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum".Split ('|');
		int length = this._csvDataArray.Length;
		this._DataArray = new string[length][];
		for (int i = 0; i < length; i++) {
			this._DataArray [i] = this._csvDataArray [i].Split ('|');
		}
	}

	/// <summary>
	/// volatile makes sure a reference read outside the lock points at an object whose arrays the
	/// constructor has already filled.
	/// </summary>
	private static volatile pathData59 _instance = null;
	private static readonly System.Object lockHelper = new System.Object ();
	public static pathData59 Instance ()
	{
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null)
					_instance = new pathData59 ();
			}
		}

		return _instance;
	}

	#region csvDataParent implementation
	/// <summary>
	/// Logs one line per row: the index, "row: ", then each field followed by a space. The column
	/// count is taken from row 0.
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
	/// <summary>
	/// Returns the live array shared by all users of the instance, not a copy.
	/// </summary>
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
	/// Row-major search that returns the key of the first matching field. For "40" the first hit is
	/// row 0 field 9, so the result is "right_type". No match gives string.Empty.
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
	/// Unknown key names are logged and return the string "-1". The row index is not range-checked.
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
	/// getInt(0, "right_type") parses "40" and returns 40.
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
