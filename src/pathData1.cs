/*
 * Holds a fixed table of 66 rows and 13 columns, and serves its cells as text by row index and
 * column name. The columns are distance, then type, frequency, minNum and maxNum for each of left,
 * middle and right. The private constructor splits the header and each row on '|' once, and
 * Instance() builds the single shared copy on first use. get resolves a column name through
 * getTypeNum and indexes the row, and getInt and getFloat parse that text.
 */
using System;

public class pathData1 : csvDataParent {

    private const string _csvAllKey = @"distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
    private string[] _AllKey;

    private string[][] _DataArray;
    /// <summary>
    /// Rows keep their listed order: distance climbs from 10 to 600, then drops to 134 and later to
    /// 102. Some distances, such as 410, 475 and 600, appear on more than one row, and num() counts
    /// each of those rows.
    /// </summary>
    private string[] _csvDataArray = new string[]{
		@"10|26|100|1|1|26|100|1|1|26|100|1|1",
		@"30|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"50|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		@"70|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
		@"90|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
		@"105|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		@"130|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
		@"150|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1",
		@"180|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8",
		@"190|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		@"210|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"230|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1",
		@"250|29|100|1|1|1007|100|1|1|-1|-1|-1|-1",
		@"270|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1",
		@"300|41|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
		@"310|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"330|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
		@"360|1017|100|1|1|-1|-1|-1|-1|41|100|8|8",
		@"370|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		@"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"410|1017|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"410|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		@"430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"475|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1",
		@"475|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		@"470|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		@"482|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
		@"485|33|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"485|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		@"488|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		@"503|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"515|1013|100|1|1|1007|100|1|1|-1|-1|-1|-1",
		@"523|1020|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"525|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2",
		@"528|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		@"543|-1|-1|-1|-1|-1|-1|-1|-1|1018|100|1|1",
		@"555|-1|-1|-1|-1|1007|100|1|1|1013|100|1|1",
		@"563|-1|-1|-1|-1|-1|-1|-1|-1|1020|100|1|1",
		@"565|1013|100|2|2|-1|-1|-1|-1|-1|-1|-1|-1",
		@"568|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		@"580|1018|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"590|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
		@"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		@"130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		@"200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		@"230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		@"250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		@"290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		@"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		@"320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		@"350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		@"400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		@"430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		@"470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		@"500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		@"540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		@"590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		@"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		};

    private pathData1() {
        _AllKey = _csvAllKey.Split('|');
        int _length = _csvDataArray.Length;
        _DataArray = new String[_length][];
        for (int i = 0; i < _length; ++i) {
            _DataArray[i] = _csvDataArray[i].Split('|');
        }
    }

    /// <summary>
    /// volatile makes sure a thread that sees a non-null reference outside the lock also sees the
    /// fully built table.
    /// </summary>
    private static volatile pathData1 _instance = null;
    private static readonly object lockHelper = new object();

    /// <summary>
    /// The second null test inside the lock stops two first callers from each building a table.
    /// </summary>
    public static pathData1 Instance() {
        // single check
        if (_instance == null) {
            // lock locker
            lock (lockHelper) {
                // double check
                if (_instance == null) {
                    _instance = new pathData1();
                }
            }
        }
        return _instance;
    }

    /****************Method*/
    public override void print() {
        int row = _DataArray.Length;
        // The width of row 0, 13 fields, is used for every row, so the first line prints as "0row:
        // 10 26 100 1 1 26 100 1 1 26 100 1 1 ".
        int col = _DataArray[0].Length;
        for (int r = 0; r < row; ++r) {
            String tmpString = r + "row: ";
            for (int c = 0; c < col; ++c) {
                tmpString += _DataArray[r][c] + " ";
            }
            Debuger.Log(tmpString);
        }
    }

    /// <summary>
    /// Returns the field itself, not a copy, so a caller who writes into the array changes key
    /// lookups for every user.
    /// </summary>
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

    /// <summary>
    /// Matching is exact and case-sensitive, so "Left_type" finds nothing and gives -1.
    /// </summary>
    private int getTypeNum(string typeName) {
        for (int i = 0; i < keynum(); ++i) {
            if (_AllKey[i] == typeName) {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Finds the first match in row-major order: "-1" first occurs in row 1 at index 5, so it gives
    /// "middle_type", and "100" gives "left_frequency" from row 0.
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
    /// Example: get(1, "left_type") reads row 1 at index 1 and gives "1001". num is not checked, so
    /// any value outside 0 to 65 throws.
    /// </summary>
    public override string get(int num ,string typeName){
        int typeNum = getTypeNum(typeName);
        if(typeNum == -1) {
            Debuger.Log(typeName + "   " + num + "  error");
            return "-1";
        }
       	return _DataArray[num][typeNum];
    }

    /// <summary>
    /// getInt(2, "middle_minNum") reads row 2 at index 7 and returns 3. An unknown column parses
    /// the fallback "-1", the same value many cells hold.
    /// </summary>
    public override int getInt(int num ,string typeName){
        string tmp = get (num,typeName);
       	return int.Parse(tmp);
    }

    /// <summary>
    /// The same text goes through float.Parse, so a whole number such as "100" comes back as 100f.
    /// </summary>
    public override float getFloat(int num ,string typeName){
        string tmp = get (num,typeName);
        return float.Parse(tmp);
    }
}
