/// <summary>
/// Holds a two-column Terrain/Miss table and serves it through one lazily created instance built
/// with double-checked locking, and offers the same access methods as the shop table. The
/// constructor splits the header and each row once. get maps a column name to its index and reads
/// the cell at a row position, and getInt and getFloat parse that string. Only the first four rows
/// hold a Terrain value other than -1.
/// </summary>
public class Table_LayerObj : csvDataParent {
	private const string _csvAllKey = "Terrain|Miss";
	private string[] _AllKey;
	private string[][] _DataArray;
	private string[] _csvDataArray = new string[]{"1012|32","1013|33","1014|1004","1015|1005","-1|1006","-1|1017","-1|38","-1|1026","-1|1029","-1|30","-1|1018","-1|1030","-1|26","-1|1032","-1|1033","-1|101","-1|102","-1|103","-1|3000","-1|3001","-1|3002","-1|3003"};
	private Table_LayerObj() {
		_AllKey = _csvAllKey.Split ('|');
		int count = _csvDataArray.Length;
		_DataArray = new string[count][];
		for(int i=0; i<count; i++) {
			_DataArray[i] = _csvDataArray[i].Split('|');
		}
	}

	private static volatile Table_LayerObj _instance = null;
	private static readonly object lockHelper = new object();

	public static Table_LayerObj Instance() {
		if(_instance==null) {
			lock(lockHelper) {
				if(_instance == null)
					_instance = new Table_LayerObj();
			}
		}

		return _instance;
	}

	public override void print() {
		int count = _DataArray.Length;
		int count2 = _DataArray[0].Length;
		for (int i = 0; i < count; i++) {
			string log = i + "row: ";
			for (int j = 0; j < count2; j++) {
				log = log + _DataArray [i] [j] + " ";
			}
			Debuger.Log(log);
		}
	}

	public override string[] getKeyArray () {
		return _AllKey;
	}

	public override string[][] getDataArray () {
		return _DataArray;
	}

	public override int num()
	{
		return _DataArray.Length;
	}

	public override int keynum() {
		return _AllKey.Length;
	}


	private int getTypeNum(string typeName) {
		for (int i = 0; i < keynum (); i++) {
			if(_AllKey[i] == typeName) {
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// "-1" returns "Terrain" because row 4 is the first row holding it and Terrain is checked
	/// before Miss. "32" returns "Miss".
	/// </summary>
	public override string getKeyFromData(string _data) {
		int count = _DataArray.Length;
		int count2 = _DataArray[0].Length;
		for(int i=0; i<count; i++) {
			for (int j = 0; j < count2; j++) {
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}

		}
		return string.Empty;
	}


	public override string get (int num, string typeName) {
		int typeNum = getTypeNum (typeName);
		// An unknown name such as "Hit" is logged and returns "-1", the same text stored in most
		// Terrain cells.
		if (typeNum == -1) {
			Debuger.Log(typeName+"   "+num+"  error");
			return "-1";
		}
		return _DataArray [num] [typeNum];
	}

	public override int getInt (int num, string typeName) {
		string t = get (num, typeName);
		return System.Int32.Parse (t);
	}

	public override float getFloat (int num, string typeName) {
		string t = get (num, typeName);
		// Parses with the current culture, unlike the shop table, which parses with the invariant
		// culture.
		return System.Single.Parse (t);
	}

}
