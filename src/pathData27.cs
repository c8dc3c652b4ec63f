/// <summary>
/// Holds one fixed table of pipe-separated text rows and serves lookups by row position and column
/// name. The constructor turns the header into column names and each embedded row into a field
/// array once, and the instance created on first use keeps that parsed table for all callers. A
/// lookup maps the column name to an index through getTypeNum and reads that field of the given
/// row; getInt and getFloat convert get's text. No method here rewrites the arrays after
/// construction.
/// </summary>
public class pathData27 : csvDataParent
{
	/// <summary>
	/// Header order defines field indexes: distance at 0, then four columns each for left, middle
	/// and right, 13 names altogether.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;	
	/// <summary>
	/// Parsed rows in the order of _csvDataArray, so a row index refers to a position in that list
	/// rather than to a distance.
	/// </summary>
	private string[][] _DataArray;
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1", "40|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5", "60|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "80|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1", "100|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1", "130|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "150|1001|100|1|1|40|100|10|10|-1|-1|-1|-1", "180|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "190|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "210|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1", "240|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1", "265|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "270|25|100|1|1|25|100|1|1|25|100|1|1", "295|1029|100|1|1|1029|100|1|1|1029|100|1|1", "308|1029|100|1|1|-1|-1|-1|-1|1029|100|1|1", "321|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "334|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "305|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1", "330|1016|100|1|1|-1|-1|-1|-1|1013|100|1|1", "355|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4", "370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "380|-1|-1|-1|-1|-1|-1|-1|-1|22|100|1|1", "390|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1", "410|40|100|10|10|33|100|1|1|-1|-1|-1|-1", "420|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "430|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "450|-1|-1|-1|-1|-1|-1|-1|-1|32|100|1|1", "475|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "475|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "470|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1", "482|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "485|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1", "485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "493|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1", "503|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "515|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "523|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "528|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "543|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1", "555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "563|-1|-1|-1|-1|40|100|8|8|-1|-1|-1|-1", "565|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "568|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1", "580|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "590|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	/// <summary>
	/// Private, so the table is parsed only through Instance, once per process.
	/// </summary>
	private pathData27 ()
	{
		_AllKey = _csvAllKey.Split('|');

		int nRows = _csvDataArray.Length;
		_DataArray = new string[nRows][];
		for(int i = 0; i < nRows; i++){
			// Split keeps empty fields, so field n in a row pairs with header name n.
			_DataArray [i] = _csvDataArray[i].Split('|');
		}
			
	}

	/// <summary>
    ///  Singleton
    /// </summary>
	private static volatile pathData27 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData27 Instance()
	{
		if (_instance == null)   
		{
			lock (lockHelper)    
			{
				// Rechecking inside the lock prevents a thread that waited there from building a
				// second table once another has stored one; volatile makes the stored reference
				// visible to the first, unlocked check.
				if (_instance == null)
					_instance = new pathData27();	
			}
		}
		return _instance;
	}

	public override void print()
	{
		int num = _DataArray.Length ;
		// The field count of row 0 is applied to all rows.
		int keynum = _DataArray[0].Length;
		for(int i=0;i<num;i++){				
			string row = i + "row: ";
			for(int n=0;n<keynum;n++){				
				row +=  _DataArray[i][n]  + " ";
			}	
			Debuger.Log (row);
		}

	}

	public override string[] getKeyArray(){
		return _AllKey ;
	}
	public override string[][] getDataArray(){
		// Returns the internal arrays directly, so a caller that writes into them changes later
		// lookups.
		return _DataArray ;
	}
	public override int num(){
		return  _DataArray.Length ;
	}
	public override int keynum(){
		return  _AllKey.Length ;
	}
	/// <summary>
	/// Linear, case-sensitive search over the header; -1 signals no match and makes get log and
	/// return its error value.
	/// </summary>
	private int getTypeNum(string  typeName){
		for(int i=0;i<keynum();i++){
			if( _AllKey[i] == typeName){
				return i;
			}
		}
		return -1;
	}
	/// <summary>
	/// Searches rows in order and fields left to right, returning the header name of the first cell
	/// equal to _data, or an empty string if none is found. For "40", row 0 has no match and row 1
	/// begins with "40", so the result is "distance".
	/// </summary>
	public override string getKeyFromData(string _data){
		int nRows = _DataArray.Length ;
		int nCols = _DataArray [0].Length;
		for (int i = 0; i < nRows; i++) {
			for (int n = 0; n < nCols ; n++) {		
				if (_DataArray [i][ n ].Equals (_data)) {
					return _AllKey [n];			
				}
			}
		}
		return string.Empty;
	}
	/// <summary>
	/// num is zero-based and must be below num(), or indexing throws. get(1, "right_type") maps to
	/// column 9 and returns "40" from row 1.
	/// </summary>
	public override string get(int num,string typeName ){
		int type =  getTypeNum(typeName) ;
		if(type==-1){
			Debuger.Log (typeName+ "   "+ num + "  error") ;
			// Unset cells in the table hold the same "-1", so this return does not by itself
			// reveal an unknown column.
			return "-1"	;
		}
		else
			return _DataArray[num][type ];
	}
	public override int getInt(int num,string typeName){
		string temp = get (num,typeName);
		// An unknown column gives -1; a field that is not an integer makes int.Parse throw
		// FormatException.
		return int.Parse (temp);
	}

	public override float getFloat(int num,string typeName){
		string temp = get (num,typeName);
		// Goes through the same get lookup, so an unknown column yields -1.
		return float.Parse  (temp);
	}


}
