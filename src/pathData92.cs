/*
 * Holds a fixed table of 13-column rows. The table is parsed once from pipe-separated strings into
 * a jagged string array, and lookups are made by row index and column name. Instance() builds the
 * single object on first use, and the constructor splits the header into _AllKey and each row into
 * _DataArray. After that, every accessor reads those two arrays. get turns a column name into an
 * index through getTypeNum and returns the raw cell, which getInt and getFloat then parse.
 */
using System;

public class pathData92 : csvDataParent {

	
/// <summary>
/// Column names in order. Once split there are 13 of them, and each name's position is the column
/// index every row uses, so changing the order here shifts which cell each name returns.
/// </summary>
private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
		private string[][] _DataArray;
		/// <summary>
		/// One row per entry, with fields in header order. get takes the position in this array as
		/// its row number, not the distance value. For example, row 3 is the entry starting with
		/// 55.
		/// </summary>
		private string[] _csvDataArray = {"10|26|100|1|1|26|100|1|1|26|100|1|1", "30|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", "45|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "55|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", "60|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1", "75|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "90|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1", "100|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", "105|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "120|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "155|-1|-1|-1|-1|-1|-1|-1|-1|21|100|1|1", "170|40|100|8|8|40|100|8|8|41|100|1|1", "165|1010|100|1|1|1001|100|1|1|-1|-1|-1|-1", "180|1030|100|1|1|-1|-1|-1|-1|1001|100|1|1", "195|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "210|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "225|-1|-1|-1|-1|1007|100|1|1|1007|100|1|1", "240|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "255|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1", "270|-1|-1|-1|-1|1016|100|1|1|1014|100|2|2", "285|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", "310|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1", "323|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1", "336|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "349|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1", "362|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "375|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "388|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "285|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "300|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1", "315|-1|-1|-1|-1|1001|100|1|1|1017|100|1|1", "330|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "345|35|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "375|-1|-1|-1|-1|-1|-1|-1|-1|25|100|1|1", "390|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", "405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "435|1007|100|1|1|1013|100|1|1|-1|-1|-1|-1", "450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "470|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1", "480|35|100|1|1|-1|-1|-1|-1|33|100|1|1", "495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "510|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "525|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1", "540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "555|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1", "552|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "562|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "570|-1|-1|-1|-1|33|100|1|1|-1|-1|-1|-1", "585|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "600|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1", "134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", "247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
private pathData92 () {
_AllKey = (_csvAllKey).Split('|');
			int num = _csvDataArray.Length;
			_DataArray = new string[num][];

			for(int i=0; i<num; i++){
				// Splitting in place keeps _DataArray[i] aligned with _csvDataArray[i], so row
				// numbers match array positions.
				_DataArray[i] = (_csvDataArray[i]).Split('|');
			}
}

	private static volatile pathData92 _instance = null;
	private static readonly object lockHelper = new object();

	/// <summary>
	/// Double-checked locking: the outer test avoids the lock after the first build, and the inner
	/// test stops two threads that both found null from each constructing a table. volatile makes
	/// the stored reference visible to other threads.
	/// </summary>
	public static pathData92 Instance(){
		if(_instance == null){
			lock(lockHelper){
				if(_instance == null){
					_instance = new pathData92();
				}
			}
		}
		return _instance;
	}
	public override void print(){
		int num = _DataArray.Length;
			// The width is read from row 0 and applied to every row.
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
	/// Hands out the shared header array itself, not a copy, so edits by a caller change later
	/// lookups too.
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
	/// Case-sensitive linear search of the header. "right_type" gives 9, and an unknown name gives
	/// -1.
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
	/// Walks rows in order and columns left to right, returning the header of the first matching
	/// cell. For "-1", row 0 has none, and row 1 reads "30", "-1", so the result is "left_type". If
	/// there is no match, the result is an empty string.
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
	/// An unknown column is logged and returns "-1" instead of throwing, but a row number past the
	/// end throws IndexOutOfRangeException. For example, get(3, "middle_maxNum") reads row 3,
	/// column 8, which is "4".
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
			// Int32.Parse turns the "-1" fallback into -1 and throws FormatException for any
			// non-integer cell.
			return Int32.Parse(tmpString);
	}

	public override float getFloat(int num, string typeName){
		string tmpString = this.get(num,typeName);
			// Same path as getInt, but float.Parse reads the text using the current culture.
			return float.Parse(tmpString);
	}
}
