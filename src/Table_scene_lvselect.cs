/*
 * Holds five rows keyed by ascending distance (600, 3000, 4800, 6600, 8400). Each row has lv_1,
 * lv_2 and lv_3 values that add up to 100, for example 30, 50 and 20 at distance 3000. The table
 * is parsed once from '|'-separated strings when Instance first runs. Values are read back by
 * zero-based row index and column name through get, getInt and getFloat.
 */
using UnityEngine;
using System;

public class Table_scene_lvselect : csvDataParent
{
	
	private const string _csvAllKey= 
		"distance|lv_1|lv_2|lv_3";
	
	//应和csv标题项一样
	private string[] _AllKey = null;
	private string[][] _DataArray = null;
	private        string[] _csvDataArray = 
	{
"600|100|0|0",
"3000|30|50|20",
"4800|0|50|50",
"6600|0|20|80",
"8400|0|10|90",
	};

	private Table_scene_lvselect()
	{
		_AllKey     = _csvAllKey.Split('|');
		int num     = _csvDataArray.Length;
		_DataArray  = new string [num][];
		for (int i =0; i<num; i++)
			_DataArray[i]  = _csvDataArray[i].Split('|');
	}


	private static volatile Table_scene_lvselect _instance = null ;
	
	private static readonly object lockHelper = new object() ;

	public static Table_scene_lvselect Instance ()
	{
		if (_instance == null)
		{
			lock (lockHelper) 
			{
				if (_instance == null)
					_instance = new Table_scene_lvselect() ;
			}
		}
		return _instance ;
	}
	

	//打印出所有内容	
	public override void print()
	{
		int  size_x = _DataArray.Length;
		int  size_y = _DataArray[0].Length;
		
		for (int i=0;i<size_x;i++)
		{
			string tempstr= i +"row: ";
			for (int j=0;j<size_y;j++)
			{
				tempstr= tempstr +_DataArray[i][j] +" ";
			}
			Debuger.Log(tempstr);
		}
	}

	public override string[] getKeyArray() {
		return _AllKey;	
	}
	public override string[][] getDataArray() {
		return _DataArray;
	}

	//数字项为多少
	public override int num() {
		return _DataArray.Length;		
	}
	//主键数
	public override int keynum() {
		// Returns 4, the header field count, which bounds the column scan in getTypeNum.
		return _AllKey.Length;		
	}
	//获得该typeName类在第几位
	private int getTypeNum( string typeName)
	{
		for (int c =0;c<keynum();c++)
		{
			if ( _AllKey[c] == typeName )
				return c;
		}
		return -1;
	}

	public override string getKeyFromData ( string _data)
	{
		int  size_x = _DataArray.Length;
		int  size_y = _DataArray[0].Length;
		
		for (int i=0;i<size_x;i++)
		{
			for (int j =0; j<size_y; j++)
			{
				// The first match in row order wins. "0" first appears in row 0, column 2, so it
				// returns "lv_2", and "50" also gives "lv_2", from row 1.
				if ( _DataArray[i][j].Equals(_data) )
					return _AllKey[j];
			}
		}
		return string.Empty;
	}

	
	//根据typeName来查找num内的元素
	//例子： get (0,"effect_id") 查找序号为0的effect_id值
	public override string get(int num, string typeName)
	{
		int typenum = getTypeNum(typeName);
		
		if (typenum == -1)
		{
			Debuger.Log( typeName+"   "+ num + "  error" );
			return "-1";	
		}
		return _DataArray[num][typenum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string tempstr=this.get(num,typeName);
		// getInt(1, "distance") parses "3000" to 3000. An unknown name gets "-1" from get and so
		// returns -1 here.
		return int.Parse(tempstr);		
	}
	public override float getFloat(int num, string typeName)
	{
		string tempstr=this.get(num,typeName);
		return float.Parse(tempstr);		
	}
}
