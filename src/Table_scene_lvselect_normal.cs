/*
 * Holds a fixed five-row table with the keys distance, lv_1, lv_2 and lv_3, and serves its cells
 * as text by row index and column key. The private constructor splits the header and each row on
 * '|' once, and Instance() builds the single shared copy on first use. get maps a key to a column
 * through getTypeNum, and getInt and getFloat parse what get returns.
 */
using System;

public class Table_scene_lvselect_normal : csvDataParent {

    private const string _csvAllKey = @"distance|lv_1|lv_2|lv_3";
    private string[] _AllKey;

    private string[][] _DataArray;
    /// <summary>
    /// In every row the three lv values add up to 100, for example 40+50+10 in the 3000 row.
    /// </summary>
    private string[] _csvDataArray = new string[]{
		@"600|100|0|0",
		@"3000|40|50|10",
		@"4800|0|70|30",
		@"6600|0|50|50",
		@"8400|0|30|70",
		};

    private Table_scene_lvselect_normal() {
        _AllKey = _csvAllKey.Split('|');
        int _length = _csvDataArray.Length;
        _DataArray = new String[_length][];
        for (int i = 0; i < _length; ++i) {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    private static volatile Table_scene_lvselect_normal _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// The second null test inside the lock stops two first callers from each building a table.
    /// </summary>
    public static Table_scene_lvselect_normal Instance() {
        // single check
        if (_instance == null) {
            // lock locker
            lock (lockHelper) {
                // double check
                if (_instance == null) {
                    _instance = new Table_scene_lvselect_normal();
                }
            }
        }
        return _instance;
    }

    /****************Method*/
    public override void print() {
        int row = _DataArray.Length;
        // The width of row 0 is used for every row, so a line prints as "0row: 600 100 0 0 ".
        int col = _DataArray[0].Length;
        for (int r = 0; r < row; ++r) {
            String tmpString = r + "row: ";
            for (int c = 0; c < col; ++c) {
                tmpString += _DataArray[r][c] + " ";
            }
            Debuger.Log(tmpString);
        }
    }

    public override string[] getKeyArray() {
        return _AllKey;
    }

    public override string[][] getDataArray() {
        return _DataArray;
    }

    public override int num() { //count
        return _DataArray.Length;
    }

    public override int keynum() { //count
        return _AllKey.Length;
    }

    private int getTypeNum(string typeName) {
        for (int i = 0; i < keynum(); ++i) {
            if (_AllKey[i] == typeName) {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Scans rows top to bottom and cells left to right and returns the key of the first match, so
    /// "0" gives "lv_2" from row 0, index 2; no match gives an empty string.
    /// </summary>
    public override string getKeyFromData(string _data) {
        int row = _DataArray.Length;
        int col = _DataArray[0].Length;
        for (int r = 0; r < row; ++r) {
            for (int c = 0; c < col; ++c) {
                if (_DataArray[r][c].Equals(_data))
                    return _AllKey[c];
            }
        }
        return String.Empty;
    }

    /// <summary>
    /// num must be 0 to 4 here or indexing throws; an unknown key is logged and returns "-1", which
    /// getInt reads as -1.
    /// </summary>
    public override string get(int num ,string typeName){
        int typeNum = getTypeNum(typeName);
        if(typeNum == -1) {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
       	return _DataArray[num][typeNum];
    }

    public override int getInt(int num ,string typeName){
        string tmp = get (num,typeName);
       	return int.Parse(tmp);
    }

    public override float getFloat(int num ,string typeName){
        string tmp = get (num,typeName);
        return float.Parse(tmp);
    }
}
