/*
 * Holds a fixed table of 13-column rows. The table is parsed once from pipe-separated strings into
 * a jagged string array, and lookups are made by row index and column name. Instance() builds the
 * single object on first use, and the constructor splits the header into _AllKey and each row into
 * _DataArray. After that, every accessor reads those two arrays. get turns a column name into an
 * index through getTypeNum and returns the raw cell, which getInt and getFloat then parse.
 */
using System;

public class pathData93 : csvDataParent {

	
/// <summary>
/// Header names whose positions are the column indexes for every row. Splitting gives 13 names, and
/// reordering them changes which cell each name reads.
/// </summary>
private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;
		private string[][] _DataArray;
		/// <summary>
		/// Each entry is a 13-field row in header order. The row number given to get is the array
		/// position, not the distance field. For example, row 3 is the entry beginning with 60.
		/// </summary>
		private string[] _csvDataArray = {"10|26|100|1|1|26|100|1|1|26|100|1|1", "30|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", "45|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", "60|1001|100|1|1|1001|100|1|1|-1|-1|-1|-1", "75|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "90|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "95|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1", "105|-1|-1|-1|-1|1001|100|1|1|1007|100|1|1", "120|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "135|1010|100|1|1|1001|100|1|1|-1|-1|-1|-1", "150|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "165|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1", "180|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "195|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1", "210|40|100|6|6|40|100|6|6|40|100|6|6", "225|1012|100|1|1|1016|100|1|1|-1|-1|-1|-1", "225|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1", "240|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "255|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "270|-1|-1|-1|-1|35|100|1|1|32|100|1|1", "285|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "315|-1|-1|-1|-1|1001|100|1|1|1030|100|1|1", "330|28|100|1|1|-1|-1|-1|-1|1001|100|1|1", "345|1001|100|1|1|1010|100|1|1|-1|-1|-1|-1", "360|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "375|-1|-1|-1|-1|28|100|1|1|-1|-1|-1|-1", "395|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1", "405|-1|-1|-1|-1|1007|100|1|1|1013|100|2|3", "415|-1|-1|-1|-1|40|100|5|5|22|100|1|1", "420|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "423|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1", "442|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "455|1033|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "468|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "495|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "508|-1|-1|-1|-1|1032|100|1|1|-1|-1|-1|-1", "521|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "534|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "547|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "480|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1", "487|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1", "510|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "525|32|100|1|1|40|100|5|5|33|100|1|1", "540|1014|100|2|2|1016|100|1|1|-1|-1|-1|-1", "555|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "555|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "570|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "585|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "600|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1", "134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", "464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};
private pathData93 () {
_AllKey = (_csvAllKey).Split('|');
			int num = _csvDataArray.Length;
			_DataArray = new string[num][];

			for(int i=0; i<num; i++){
				// Each row is split into the same index, so _DataArray[i] matches
				// _csvDataArray[i].
				_DataArray[i] = (_csvDataArray[i]).Split('|');
			}
}

	private static volatile pathData93 _instance = null;
	private static readonly object lockHelper = new object();

	/// <summary>
	/// The outer null test skips locking once built. The inner test, under the lock, stops a second
	/// construction when two threads both saw null, and volatile publishes the finished reference
	/// to other threads.
	/// </summary>
	public static pathData93 Instance(){
		if(_instance == null){
			lock(lockHelper){
				if(_instance == null){
					_instance = new pathData93();
				}
			}
		}
		return _instance;
	}
	public override void print(){
		int num = _DataArray.Length;
			// Row 0's field count is used as the width for all rows.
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
	/// Returns the shared header array, not a copy, so a caller's edits show up in every later
	/// lookup.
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
	/// Case-sensitive linear scan. For example, "left_type" gives 1, and an unknown name gives -1.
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
	/// Searches row by row, left to right, and returns the header of the first cell equal to _data.
	/// For "40", row 0 has no match, and row 1 holds it at column 9, so the result is "right_type".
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
	/// An unknown column logs an error and returns "-1", while a bad row number throws
	/// IndexOutOfRangeException. For example, get(3, "middle_type") reads row 3, column 5, which is
	/// "1001".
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
			// The "-1" fallback parses to -1, and a non-integer cell throws FormatException.
			return Int32.Parse(tmpString);
	}

	public override float getFloat(int num, string typeName){
		string tmpString = this.get(num,typeName);
			// Parses the same cell with float.Parse, which uses the current culture's number
			// format.
			return float.Parse(tmpString);
	}
}
