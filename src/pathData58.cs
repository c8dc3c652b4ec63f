/*
 * Serves a fixed table of path rows through one lazily created shared instance. Each row holds a
 * distance, then a type, frequency, minNum and maxNum for the left, middle and right columns. The
 * constructor splits the header and every raw row on '|' once, and each accessor then reads that
 * jagged array. Callers get the object from Instance and read a cell by row index and key name, as
 * a string, int or float.
 */
using System;
public class pathData58 : csvDataParent {
	private const string _csvAllKey="distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
	private string[][] _DataArray;
	/// <summary>
	/// Rows are kept in listed order and distance is not sorted: 217 follows 220, and 430 sits at
	/// both index 24 and index 25. The accessors therefore address rows only by index.
	/// </summary>
	private string[] _csvDataArray=new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1","50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","65|1010|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","70|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1","80|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1","90|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","110|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1","130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","150|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1","170|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1","180|-1|-1|-1|-1|1010|100|1|1|1007|100|1|1","190|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","220|40|100|4|4|1015|100|1|1|-1|-1|-1|-1","217|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1","230|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","240|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","250|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","280|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","290|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1","330|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1","340|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","375|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4","380|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","430|40|100|4|4|1012|100|1|1|-1|-1|-1|-1","430|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1","440|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2","435|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1","445|-1|-1|-1|-1|-1|-1|-1|-1|40|100|2|2","457|1007|100|1|1|-1|-1|-1|-1|1020|100|1|1","470|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","483|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","496|-1|-1|-1|-1|1033|100|1|1|1000|100|1|1","509|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1","490|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","515|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|2|2","520|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","530|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","538|33|100|1|1|-1|-1|-1|-1|1013|100|2|2","551|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1","560|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1","570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","580|1001|100|1|1|-1|-1|-1|-1|40|100|4|4","590|-1|-1|-1|-1|1010|100|1|1|1007|100|1|1","610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","342|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1","160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1","320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1","540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1","590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1","600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
	pathData58 ()
	{
		// Key names in column order; getTypeNum maps a name to its position here, so this order
		// must match the field order inside each raw row.
		this._AllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum".Split ('|');
		int length = this._csvDataArray.Length;
		this._DataArray = new string[length][];
		for (int i = 0; i < length; i++) {
			this._DataArray [i] = this._csvDataArray [i].Split ('|');
		}
	}

	private static volatile pathData58 _instance = null;
	private static readonly System.Object lockHelper = new System.Object ();
	public static pathData58 Instance ()
	{
		// Double-checked locking: the outer test skips the lock once the instance exists, and the
		// inner test under lockHelper stops two threads that both saw null from building two
		// tables.
		if (_instance == null) {
			lock (lockHelper) {
				if (_instance == null)
					_instance = new pathData58 ();
			}
		}

		return _instance;
	}

	#region csvDataParent implementation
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
	/// Returns the stored array, not a copy, so writing into it changes the keys every later lookup
	/// on the shared instance sees.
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
	/// Linear, case-sensitive match against the keys that returns the column index, e.g.
	/// "middle_type" gives 5, or -1 when no key matches.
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
	/// Scans rows top to bottom and fields left to right, and returns the key of the first field
	/// equal to _data. For "100" the first hit is row 0 field 2, giving "left_frequency". No match,
	/// or null, gives string.Empty.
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
	/// An unknown key name is logged and answered with the string "-1". A row index outside
	/// 0..num()-1 is not checked and throws IndexOutOfRangeException.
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
	/// getInt(2, "left_type") reads "1010" from the row at distance 65 and returns 1010; an unknown
	/// key yields -1 through get's fallback.
	/// </summary>
	public override int getInt (int num, string typeName)
	{
		string str = this.get (num, typeName);
		return int.Parse (str);
	}
	/// <summary>
	/// Same path through get, so the "-1" fallback becomes -1f.
	/// </summary>
	public override float getFloat (int num, string typeName)
	{
		string str = this.get (num, typeName);
		return float.Parse (str);
	}
	#endregion
}
