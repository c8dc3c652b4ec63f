/*
 * Holds a thirty-row table that maps each level to a score addition, split into cells when
 * Instance() first creates the shared object. A lookup goes through getTypeNum to find the column,
 * then get for the text, then getInt or getFloat to parse it. Unlike the other tables, getFloat
 * here parses with the invariant culture, because these cells carry decimal fractions.
 */
using UnityEngine;

//此文件由工具自动生成，请不要修改！

public class Data_Experience : csvDataParent {
	
	//以下幾行為自動代碼
	const string _csvAllKey="level|score_addition";
	string[] _AllKey;
	string[][] _DataArray;
	
	/// <summary>
	/// The row position is the level minus one, and score_addition rises by 0.05 per level, from
	/// 0.00 at level 1 to 1.45 at level 30.
	/// </summary>
	string []  _csvDataArray = new string[]{
		"1"+ "|" +"0.00",
		"2"+ "|" +"0.05",
		"3"+ "|" +"0.10",
		"4"+ "|" +"0.15",
		"5"+ "|" +"0.20",
		"6"+ "|" +"0.25",
		"7"+ "|" +"0.30",
		"8"+ "|" +"0.35",
		"9"+ "|" +"0.40",
		"10"+ "|" +"0.45",
		"11"+ "|" +"0.50",
		"12"+ "|" +"0.55",
		"13"+ "|" +"0.60",
		"14"+ "|" +"0.65",
		"15"+ "|" +"0.70",
		"16"+ "|" +"0.75",
		"17"+ "|" +"0.80",
		"18"+ "|" +"0.85",
		"19"+ "|" +"0.90",
		"20"+ "|" +"0.95",
		"21"+ "|" +"1.00",
		"22"+ "|" +"1.05",
		"23"+ "|" +"1.10",
		"24"+ "|" +"1.15",
		"25"+ "|" +"1.20",
		"26"+ "|" +"1.25",
		"27"+ "|" +"1.30",
		"28"+ "|" +"1.35",
		"29"+ "|" +"1.40",
		"30"+ "|" +"1.45",
	};
	
	
	Data_Experience (){
		_AllKey = _csvAllKey.Split('|');
		
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for ( int i = 0; i< num; i++) {
			_DataArray[i] = _csvDataArray [i].Split('|');
		}
	}
	static volatile Data_Experience _instance = null;  
	static readonly object lockHelper = new object();
	public static Data_Experience Instance() { 
		if (_instance == null) {  
			lock (lockHelper) {  
			if (_instance == null)  
				_instance = new Data_Experience ();  
			}  
		}  
		return _instance;  
	}  
	
	

	public override void print(){
		int hang = _DataArray.Length;
		int lie = _DataArray[0].Length;
		for(int i=0; i<hang; i++){
			string debugStr = i + "row: ";
			for(int j=0; j<lie; j++){
				
				debugStr = debugStr + _DataArray[i][j] + " ";
			}
			Debuger.Log(debugStr);
		}
	}
	
	////以下幾行為自動代碼	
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
	
	
	int getTypeNum(string typeName){
		for (int i=0; i<keynum(); i++) {
			if(_AllKey[i] == typeName){
				return i;
			}
		}
		
		return -1;
	}
	
	public override string getKeyFromData(string _data){
		int hang = _DataArray.Length;
		int lie = _DataArray[0].Length;
		for(int i=0; i<hang; i++){
			for(int j=0; j<lie; j++){
				if(_DataArray[i][j].Equals(_data)){
					return _AllKey[j];
				}
			}
		}
		
		return string.Empty;
	}
	
	public override string get(int num, string typeName){
		int rightNum = getTypeNum(typeName);
		if(rightNum == -1){
			Debuger.Log(typeName+ "   " + num + "  error");
			return "-1";
		}
		
		return _DataArray[num][rightNum];
	}
	
	/// <summary>
	/// Suited to the level column only; score_addition cells such as "0.05" make int.Parse throw.
	/// </summary>
	public override int getInt(int num, string typeName){
		string temp = get(num, typeName);
		return int.Parse(temp);
	}
	
	/// <summary>
	/// The invariant culture reads "0.05" with a dot separator whatever the device locale is; for
	/// example, getFloat(4, "score_addition") returns 0.2 for level 5.
	/// </summary>
	public override float getFloat(int num, string typeName){
		string temp = get(num, typeName);
		return float.Parse(temp, System.Globalization.CultureInfo.InvariantCulture);
	}
	
	
	
	
}
