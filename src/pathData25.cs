/// <summary>
/// Holds one fixed table of pipe-separated text rows and answers lookups by row position and column
/// name. The constructor splits the header into column names and each embedded row into fields
/// once, and the lazily created shared instance keeps that parsed table for later calls. A lookup
/// goes from a column name through getTypeNum to a column index, then into the parsed row; getInt
/// and getFloat parse the text that get returns. No method here rewrites the arrays after
/// construction.
/// </summary>
public class pathData25 : csvDataParent
{
	/// <summary>
	/// Column order fixes each field's index in a row: distance is column 0, then left, middle and
	/// right take four columns each, 13 names in all.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;	
	/// <summary>
	/// Parsed rows in the same order as _csvDataArray, so a row index given to get is a position in
	/// that list, not a distance value.
	/// </summary>
	private string[][] _DataArray;
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1", "30|-1|-1|-1|-1|-1|-1|-1|-1|40|100|10|10", "50|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "80|-1|-1|-1|-1|41|100|3|3|-1|-1|-1|-1", "90|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", "110|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1", "130|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "150|22|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "180|-1|-1|-1|-1|41|100|8|8|-1|-1|-1|-1", "190|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1", "210|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1", "230|40|100|10|10|-1|-1|-1|-1|-1|-1|-1|-1", "250|1007|100|1|1|-1|-1|-1|-1|29|100|1|1", "270|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "310|-1|-1|-1|-1|25|100|1|1|1001|100|1|1", "335|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "330|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "343|-1|-1|-1|-1|-1|-1|-1|-1|40|100|10|10", "360|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "410|-1|-1|-1|-1|40|100|10|10|1001|100|1|1", "410|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "475|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1", "475|32|100|1|1|1013|100|2|2|-1|-1|-1|-1", "470|-1|-1|-1|-1|40|100|10|10|-1|-1|-1|-1", "482|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "485|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "488|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "503|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "515|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "523|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "533|-1|-1|-1|-1|29|100|1|1|41|100|6|6", "528|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "543|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "563|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "565|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "568|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "572|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1", "587|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "590|-1|-1|-1|-1|1012|100|1|1|-1|-1|-1|-1", "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"};

	/// <summary>
	/// Private, so the table is built only through Instance and the splitting runs once per
	/// process.
	/// </summary>
	private pathData25 ()
	{
		_AllKey = _csvAllKey.Split('|');

		int nRows = _csvDataArray.Length;
		_DataArray = new string[nRows][];
		for(int i = 0; i < nRows; i++){
			// Split keeps empty fields, so field n of a row lines up with header name n.
			_DataArray [i] = _csvDataArray[i].Split('|');
		}
			
	}

	/// <summary>
    ///  Singleton
    /// </summary>
	private static volatile pathData25 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData25 Instance()
	{
		if (_instance == null)   
		{
			lock (lockHelper)    
			{
				// The second check stops a thread that waited on the lock from building another
				// table after one was stored; volatile makes that store visible to the unlocked
				// first check.
				if (_instance == null)
					_instance = new pathData25();	
			}
		}
		return _instance;
	}

	public override void print()
	{
		int num = _DataArray.Length ;
		// The field count is read from row 0 and then used for all rows.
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
		// Returns the internal arrays themselves rather than copies, so a caller writing into them
		// changes what every later lookup sees.
		return _DataArray ;
	}
	public override int num(){
		return  _DataArray.Length ;
	}
	public override int keynum(){
		return  _AllKey.Length ;
	}
	/// <summary>
	/// Linear, case-sensitive match against the header names; -1 means no name matched and sends
	/// get down its error path.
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
	/// Scans row by row, left to right, and returns the header name of the first cell equal to
	/// _data, or an empty string if none matches. For "30", row 0 has no such cell and row 1 starts
	/// with "30", so the result is "distance".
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
	/// num is a zero-based row position, and a value outside 0..num()-1 makes the array index
	/// throw. For get(1, "right_minNum") the column is 11, and row 1 yields "10".
	/// </summary>
	public override string get(int num,string typeName ){
		int type =  getTypeNum(typeName) ;
		if(type==-1){
			Debuger.Log (typeName+ "   "+ num + "  error") ;
			// This is the same text the table uses for unset cells, so the return value alone does
			// not show whether the column name was unknown.
			return "-1"	;
		}
		else
			return _DataArray[num][type ];
	}
	public override int getInt(int num,string typeName){
		string temp = get (num,typeName);
		// An unknown column yields "-1" and so -1; text that is not an integer makes int.Parse
		// throw FormatException.
		return int.Parse (temp);
	}

	public override float getFloat(int num,string typeName){
		string temp = get (num,typeName);
		// Uses the same lookup as getInt, so an unknown column gives -1.
		return float.Parse  (temp);
	}


}
