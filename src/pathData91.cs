/*
 * Holds a fixed table of 13-column rows. The table is parsed once from pipe-separated strings into
 * a jagged string array, and lookups are made by row index and column name. Instance() builds the
 * single object on first use, and the constructor splits the header into _AllKey and each row into
 * _DataArray. After that, every accessor reads those two arrays. get turns a column name into an
 * index through getTypeNum and returns the raw cell, which getInt and getFloat then parse.
 */
using System;

public class pathData91 : csvDataParent {

	
/// <summary>
/// Column names in order. Once split there are 13 of them, and each name's position is the column
/// index used for every row, so reordering this string changes which cell each name reads.
/// </summary>
private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
		private string[][] _DataArray;
		/// <summary>
		/// Each entry is one row whose 13 fields follow the header order. The row number passed to
		/// get is the position in this array, not the value in the distance field. For example, row
		/// 3 is the entry beginning with 55.
		/// </summary>
		private string[] _csvDataArray = {"10|26|100|1|1|26|100|1|1|26|100|1|1", "30|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "45|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "55|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", "60|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1", "75|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "90|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "100|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", "105|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", "120|-1|-1|-1|-1|1000|100|1|1|-1|-1|-1|-1", "135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "155|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1", "170|40|100|8|8|41|100|1|1|40|100|8|8", "165|1001|100|1|1|-1|-1|-1|-1|1010|100|1|1", "180|1030|100|1|1|1001|100|1|1|-1|-1|-1|-1", "195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "210|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1", "225|1007|100|1|1|1007|100|1|1|-1|-1|-1|-1", "240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "255|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1", "270|1016|100|1|1|1014|100|2|2|-1|-1|-1|-1", "285|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", "310|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "323|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1", "336|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1", "349|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1", "362|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "375|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1", "388|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "285|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "300|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "315|1001|100|1|1|1017|100|1|1|-1|-1|-1|-1", "330|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1", "345|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1", "360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "375|-1|-1|-1|-1|28|100|1|1|-1|-1|-1|-1", "390|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "435|1013|100|1|1|-1|-1|-1|-1|1007|100|1|1", "450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "470|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", "480|-1|-1|-1|-1|33|100|1|1|35|100|1|1", "495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "510|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "525|-1|-1|-1|-1|1030|100|1|1|-1|-1|-1|-1", "540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "555|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1", "552|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1", "562|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "570|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "585|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "600|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", "247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
private pathData91 () {
_AllKey = (_csvAllKey).Split('|');
			int num = _csvDataArray.Length;
			_DataArray = new string[num][];

			for(int i=0; i<num; i++){
				// _DataArray[i] always lines up with _csvDataArray[i], which keeps row numbers
				// stable.
				_DataArray[i] = (_csvDataArray[i]).Split('|');
			}
}

	private static volatile pathData91 _instance = null;
	private static readonly object lockHelper = new object();

	/// <summary>
	/// The unlocked null test skips the lock once the table exists. The second test inside the lock
	/// stops two threads that both saw null from each building a copy, and volatile makes the
	/// finished reference visible to other threads.
	/// </summary>
	public static pathData91 Instance(){
		if(_instance == null){
			lock(lockHelper){
				if(_instance == null){
					_instance = new pathData91();
				}
			}
		}
		return _instance;
	}
	public override void print(){
		int num = _DataArray.Length;
			// The column count comes from row 0, and the same count is used for every row.
			int keynum = _DataArray[0].Length;
			for(int i=0; i<num; i++){
				string tmpString = i+"row: ";
				for(int j=0; j<keynum; j++){
					tmpString+= (_DataArray[i][j]+" ");
				}
				Debuger.Log(tmpString);
			}
	}

	/// <summary>
	/// Returns the shared array rather than a copy, so any change a caller makes affects every
	/// later lookup.
	/// </summary>
	public override string[] getKeyArray(){
		return _AllKey;
	}
	public override string[][] getDataArray(){
		return _DataArray;
	}
	public override int num(){
		return _DataArray.Length;
	}

	public override int keynum(){
		return _AllKey.Length;
	}
	/// <summary>
	/// Case-sensitive linear scan of the header. For example, "middle_type" gives 5, and a name not
	/// in the header gives -1.
	/// </summary>
	private int getTypeNum(string typeName){
			int keynum = this.keynum();
			for(int i =0;i<keynum;i++){
				if(_AllKey[i]==typeName){
					return i;
				}
			}
			return -1;
	}

	/// <summary>
	/// Scans rows top to bottom and columns left to right, returning the header of the first cell
	/// equal to _data. For "100", row 0 reads "10", "26", "100", so the result is "left_frequency".
	/// If nothing matches, the result is an empty string.
	/// </summary>
	public override string getKeyFromData(string _data){
		int num = _DataArray.Length;
			int keynum = _DataArray[0].Length;
			for(int i=0; i<num ;i++){
				for(int j=0; j<keynum; j++){
					if(_DataArray[i][j].Equals(_data)){
						return _AllKey[j];
					}
				}
			}
			return string.Empty;
	}

	/// <summary>
	/// An unknown column name is logged and answered with "-1", while a num outside 0 to num()-1
	/// throws IndexOutOfRangeException. For example, get(3, "left_maxNum") reads row 3, column 4,
	/// which is "4".
	/// </summary>
	public override string get(int num,string typeName){
		int typeNum = getTypeNum(typeName);
			if(typeNum==-1){
				Debuger.Log(typeName + "   "+ num + "  error");
				return "-1";
			}
			return this._DataArray[num][typeNum];
	}

	public override int getInt(int num,string typeName){
		string tmpString = this.get(num,typeName);
			// The "-1" returned for an unknown column parses to -1, and a cell that isn't an
			// integer throws FormatException.
			return Int32.Parse(tmpString);
	}

	public override float getFloat(int num, string typeName){
		string tmpString = this.get(num,typeName);
			// Parses with float.Parse, which follows the current culture's number format.
			return float.Parse(tmpString);
	}
}
