/// <summary>
/// Holds one fixed table of pipe-separated text rows and answers lookups by row position and column
/// name. The constructor splits the header into column names and each embedded row into fields
/// once, and the shared instance created on first use keeps that parsed table. A lookup resolves
/// the column name to an index with getTypeNum, then reads that field of the chosen row; getInt and
/// getFloat parse what get returns. No method here rewrites the arrays after construction.
/// </summary>
public class pathData26 : csvDataParent
{
	/// <summary>
	/// Header order sets each field's index: distance is column 0, then left, middle and right hold
	/// four columns each, 13 names in total.
	/// </summary>
	private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
	private string[] _AllKey;	
	/// <summary>
	/// Parsed rows kept in the order of _csvDataArray, so get's row argument is a list position,
	/// not a distance.
	/// </summary>
	private string[][] _DataArray;
	private string[] _csvDataArray = new string[]{"10|26|100|1|1|26|100|1|1|26|100|1|1", "30|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "50|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1", "80|-1|-1|-1|-1|-1|-1|-1|-1|41|100|3|3", "90|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "110|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "130|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "150|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1", "160|40|100|10|10|40|100|10|10|-1|-1|-1|-1", "180|-1|-1|-1|-1|-1|-1|-1|-1|41|100|8|8", "190|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1", "210|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "215|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "230|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1", "250|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "270|25|100|1|1|1007|100|1|1|-1|-1|-1|-1", "295|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "300|-1|-1|-1|-1|-1|-1|-1|-1|1010|100|1|1", "310|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "350|-1|-1|-1|-1|1016|100|1|1|40|100|10|10", "360|41|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1", "370|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "410|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "410|29|100|1|1|40|100|10|10|-1|-1|-1|-1", "430|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "450|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "475|-1|-1|-1|-1|-1|-1|-1|-1|1012|100|1|1", "475|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|2|2", "470|-1|-1|-1|-1|-1|-1|-1|-1|40|100|10|10", "482|32|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "485|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1", "500|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1", "488|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "503|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "515|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "523|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "533|41|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "528|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "543|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "563|-1|-1|-1|-1|40|100|10|10|-1|-1|-1|-1", "565|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1", "568|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "580|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "590|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "600|-1|-1|-1|-1|-1|-1|-1|-1|33|100|1|1", "134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "342|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "559|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1", "160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1", "320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1", "540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1", "590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1", "600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

	/// <summary>
	/// Private, so parsing happens only through Instance and only once per process.
	/// </summary>
	private pathData26 ()
	{
		_AllKey = _csvAllKey.Split('|');

		int nRows = _csvDataArray.Length;
		_DataArray = new string[nRows][];
		for(int i = 0; i < nRows; i++){
			// Split keeps empty fields, so field n of each row stays aligned with header name n.
			_DataArray [i] = _csvDataArray[i].Split('|');
		}
			
	}

	/// <summary>
    ///  Singleton
    /// </summary>
	private static volatile pathData26 _instance = null;
	private static readonly object lockHelper = new object();
	public static pathData26 Instance()
	{
		if (_instance == null)   
		{
			lock (lockHelper)    
			{
				// The inner check keeps a thread that blocked on the lock from creating a second
				// table after another thread stored one; volatile lets the unlocked outer check
				// see that store.
				if (_instance == null)
					_instance = new pathData26();	
			}
		}
		return _instance;
	}

	public override void print()
	{
		int num = _DataArray.Length ;
		// The width of row 0 is used as the width of all rows.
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
		// Hands out the internal arrays, not copies, so writes by a caller affect all later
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
	/// Case-sensitive linear search of the header names; it returns -1 when nothing matches, which
	/// get treats as an error.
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
	/// Walks rows in order and fields left to right, returning the header name of the first cell
	/// equal to _data, or an empty string if none matches. For "1001", row 0 has no match and row 1
	/// holds it in column 1, so the result is "left_type".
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
	/// num must be in 0..num()-1, or the array index throws. get(2, "middle_minNum") resolves to
	/// column 7 and returns "5" from row 2.
	/// </summary>
	public override string get(int num,string typeName ){
		int type =  getTypeNum(typeName) ;
		if(type==-1){
			Debuger.Log (typeName+ "   "+ num + "  error") ;
			// The table also uses "-1" for unset cells, so a caller cannot tell an unknown name
			// from such a cell by this value.
			return "-1"	;
		}
		else
			return _DataArray[num][type ];
	}
	public override int getInt(int num,string typeName){
		string temp = get (num,typeName);
		// "-1" from an unknown column parses to -1; a non-integer field makes int.Parse throw
		// FormatException, so get(2, "middle_minNum") gives 5.
		return int.Parse (temp);
	}

	public override float getFloat(int num,string typeName){
		string temp = get (num,typeName);
		// Shares get's lookup, so an unknown column gives -1.
		return float.Parse  (temp);
	}


}
