/*
 * Holds a three-row table whose columns lv_1, lv_2 and lv_3 carry the same number within each row
 * (7, 47, 62). The table is built once, on the first Instance call, by splitting each row on '|'.
 * get maps a column name to its index via getTypeNum and returns the cell at row num. getInt and
 * getFloat parse that cell, and getKeyFromData maps a cell value back to a column name.
 */
using UnityEngine;
using System;

public class Table_map_1 : csvDataParent
{
	
	private const string _csvAllKey= 
		"lv_1|lv_2|lv_3";
	
	//应和csv标题项一样
	private string[] _AllKey = null;
	private string[][] _DataArray = null;
	private        string[] _csvDataArray = 
	{
"7|7|7",
"47|47|47",
"62|62|62",
	};

	private Table_map_1()
	{
		_AllKey     = _csvAllKey.Split('|');
		int num     = _csvDataArray.Length;
		_DataArray  = new string [num][];
		for (int i =0; i<num; i++)
			_DataArray[i]  = _csvDataArray[i].Split('|');
	}


	private static volatile Table_map_1 _instance = null ;
	
	private static readonly object lockHelper = new object() ;

	public static Table_map_1 Instance ()
	{
		if (_instance == null)
		{
			lock (lockHelper) 
			{
				if (_instance == null)
					_instance = new Table_map_1() ;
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
				// Because every column repeats its row's value, a match is always found at column
				// 0 first, so "47" returns "lv_1" and never lv_2 or lv_3.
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
		// Valid num is 0 to 2, so get(2, "lv_3") returns "62".
		return _DataArray[num][typenum];
	}
	
	public override int getInt(int num, string typeName)
	{
		string tempstr=this.get(num,typeName);
		return int.Parse(tempstr);		
	}
	public override float getFloat(int num, string typeName)
	{
		string tempstr=this.get(num,typeName);
		return float.Parse(tempstr);		
	}
}
