/*
 * Holds five bonus rows keyed by an achievements count and splits them into cells when Instance()
 * first creates the shared object. Callers read a cell by row position and column name, using the
 * same lookup path as the achievement table: getTypeNum finds the column, get returns the text,
 * and getInt and getFloat parse it.
 */
using UnityEngine;

//此文件由工具自动生成，请不要修改！

public class Data_AchievementBonus : csvDataParent {
	
	//以下幾行為自動代碼
	const string _csvAllKey="achievements|bonus|handle";
	string[] _AllKey;
	string[][] _DataArray;
	
	/// <summary>
	/// Sorted by rising achievements, and bonus grows with it; handle is the text "false" in every
	/// row, so only get can read it, while getInt and getFloat throw.
	/// </summary>
	string []  _csvDataArray = new string[]{
		"5"+ "|" +"10"+ "|" +"false",
		"10"+ "|" +"20"+ "|" +"false",
		"20"+ "|" +"30"+ "|" +"false",
		"40"+ "|" +"100"+ "|" +"false",
		"60"+ "|" +"1000"+ "|" +"false",
	};
	
	
	Data_AchievementBonus (){
		_AllKey = _csvAllKey.Split('|');
		
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for ( int i = 0; i< num; i++) {
			_DataArray[i] = _csvDataArray [i].Split('|');
		}
	}
	static volatile Data_AchievementBonus _instance = null;  
	static readonly object lockHelper = new object();
	public static Data_AchievementBonus Instance() { 
		if (_instance == null) {  
			lock (lockHelper) {  
			if (_instance == null)  
				_instance = new Data_AchievementBonus ();  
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
	
	/// <summary>
	/// Rows are scanned before columns, so "10" resolves to "bonus" from row 0, not to
	/// "achievements" from row 1.
	/// </summary>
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
	/// For example, getInt(4, "bonus") reads row 4 and returns 1000.
	/// </summary>
	public override int getInt(int num, string typeName){
		string temp = get(num, typeName);
		return int.Parse(temp);
	}
	
	public override float getFloat(int num, string typeName){
		string temp = get(num, typeName);
		return float.Parse(temp);
	}
	
	
	
	
}
