/*
 * Holds a fixed two-column table of 67 rows, pairing patch1 to patch67 with pathData1 to
 * pathData67. The table is parsed once into a jagged string array when Instance first builds the
 * shared object. The constructor splits the header and each row on '|'. get resolves a header name
 * to a column index through getTypeNum and then indexes the row, and getInt and getFloat parse the
 * string it returns. getKeyFromData runs the reverse lookup, from a cell value to its column name.
 */
using UnityEngine;
using System;

public class Table_PatchPathes : csvDataParent
{
	
	private const string _csvAllKey= 
		"Patch|path_1";
	
	//应和csv标题项一样
	private string[] _AllKey = null;
	private string[][] _DataArray = null;
	private        string[] _csvDataArray = 
	{
"patch1|pathData1",
"patch2|pathData2",
"patch3|pathData3",
"patch4|pathData4",
"patch5|pathData5",
"patch6|pathData6",
"patch7|pathData7",
"patch8|pathData8",
"patch9|pathData9",
"patch10|pathData10",
"patch11|pathData11",
"patch12|pathData12",
"patch13|pathData13",
"patch14|pathData14",
"patch15|pathData15",
"patch16|pathData16",
"patch17|pathData17",
"patch18|pathData18",
"patch19|pathData19",
"patch20|pathData20",
"patch21|pathData21",
"patch22|pathData22",
"patch23|pathData23",
"patch24|pathData24",
"patch25|pathData25",
"patch26|pathData26",
"patch27|pathData27",
"patch28|pathData28",
"patch29|pathData29",
"patch30|pathData30",
"patch31|pathData31",
"patch32|pathData32",
"patch33|pathData33",
"patch34|pathData34",
"patch35|pathData35",
"patch36|pathData36",
"patch37|pathData37",
"patch38|pathData38",
"patch39|pathData39",
"patch40|pathData40",
"patch41|pathData41",
"patch42|pathData42",
"patch43|pathData43",
"patch44|pathData44",
"patch45|pathData45",
"patch46|pathData46",
"patch47|pathData47",
"patch48|pathData48",
"patch49|pathData49",
"patch50|pathData50",
"patch51|pathData51",
"patch52|pathData52",
"patch53|pathData53",
"patch54|pathData54",
"patch55|pathData55",
"patch56|pathData56",
"patch57|pathData57",
"patch58|pathData58",
"patch59|pathData59",
"patch60|pathData60",
"patch61|pathData61",
"patch62|pathData62",
"patch63|pathData63",
"patch64|pathData64",
"patch65|pathData65",
"patch66|pathData66",
"patch67|pathData67",
};

	private Table_PatchPathes()
	{
		// The header fields give the column names, and their order sets the column index that get
		// uses, so the header and every row must keep the same field order.
		_AllKey     = _csvAllKey.Split('|');
		int num     = _csvDataArray.Length;
		_DataArray  = new string [num][];
		for (int i =0; i<num; i++)
			_DataArray[i]  = _csvDataArray[i].Split('|');
	}


	private static volatile Table_PatchPathes _instance = null ;
	
	private static readonly object lockHelper = new object() ;

	public static Table_PatchPathes Instance ()
	{
		if (_instance == null)
		{
			lock (lockHelper) 
			{
				if (_instance == null)
					_instance = new Table_PatchPathes() ;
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
			// The comparison is exact and case-sensitive: get(0, "patch") finds no column, while
			// get(0, "Patch") returns "patch1".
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
				// Rows are scanned in order and the first matching cell wins. For "pathData5" the
				// match is row 4, column 1, so "path_1" is returned, while "Patch" itself matches
				// no cell and yields string.Empty.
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
			// An unknown column name returns the text "-1", so getInt and getFloat on a bad name
			// give -1 instead of throwing. A num outside 0 to 66 still throws at the indexing
			// below.
			return "-1";	
		}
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
