/*
 * Holds a six-row achievement table with the same six columns as Data_Achievement and splits it
 * into cells when Instance() first creates the shared object. Its index and group values are not
 * consecutive from zero, so lookups by row position do not match the index field. getTypeNum maps
 * a column name to a position, get reads the text, and getInt and getFloat parse it.
 */
using UnityEngine;

//此文件由工具自动生成，请不要修改！

//这个文件是给创投包使用的！ 和Data_Achievement中的成就选项不一样

public class Data_Achievement_CT : csvDataParent {
	
	//以下幾行為自動代碼
	const string _csvAllKey="index|group|type|name|desc|param";
	string[] _AllKey;
	string[][] _DataArray;
	
	/// <summary>
	/// Index values start at 51 and skip from 53 to 57, so get(0, "index") returns "51", and row
	/// position 3 holds index 57; callers must pass positions 0..5.
	/// </summary>
	string []  _csvDataArray = new string[]{
		"51"+ "|" +"17"+ "|" +"CollideGasCylinder"+ "|" +"火爆浪子"+ "|" +"撞上煤气罐5次"+ "|" +"5",
		"52"+ "|" +"17"+ "|" +"CollideGasCylinder"+ "|" +"火爆浪子"+ "|" +"撞上煤气罐10次"+ "|" +"10",
		"53"+ "|" +"17"+ "|" +"CollideGasCylinder"+ "|" +"火爆浪子"+ "|" +"撞上煤气罐100次"+ "|" +"100",
		"57"+ "|" +"19"+ "|" +"SignInDays"+ "|" +"夜巴黎VIP"+ "|" +"累计签到10次"+ "|" +"10",
		"58"+ "|" +"19"+ "|" +"SignInDays"+ "|" +"夜巴黎VIP"+ "|" +"累计签到30次"+ "|" +"30",
		"59"+ "|" +"19"+ "|" +"SignInDays"+ "|" +"夜巴黎VIP"+ "|" +"累计签到100次"+ "|" +"100",

	};
	
	
	Data_Achievement_CT (){
		_AllKey = _csvAllKey.Split('|');
		
		int num = _csvDataArray.Length;
		_DataArray = new string[num][];
		for ( int i = 0; i< num; i++) {
			_DataArray[i] = _csvDataArray [i].Split('|');
		}
	}
	static volatile Data_Achievement_CT _instance = null;  
	static readonly object lockHelper = new object();
	public static Data_Achievement_CT Instance() { 
		if (_instance == null) {  
			lock (lockHelper) {  
			if (_instance == null)  
				_instance = new Data_Achievement_CT ();  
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
	/// Returns the header of the first matching cell, so "17" gives "group" from row 0 even though
	/// no index cell equals it.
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
	/// For example, getInt(5, "param") reads row 5 and returns 100; an unknown column yields -1.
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
