/*
 * Holds a fixed table of pipe-separated rows, split once into a jagged string array when the
 * single shared instance is first requested through Instance(). Each row has one field per name in
 * the key string, and callers read a cell by row position and column name through get, getInt or
 * getFloat, which all turn the name into a column index first. The parsed arrays are the only
 * state and nothing in this class changes them after construction.
 */
using System;
using UnityEngine;



public class pathData103:csvDataParent
{
		private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
		/// <summary>
		/// Column names in order; a name's index here is the index of its field in every parsed
		/// row.
		/// </summary>
		private string[] _AllKey;
		/// <summary>
		/// Parsed table with one string array per entry of _csvDataArray, in the same order, so the
		/// row number passed to get is an array position, not a distance value.
		/// </summary>
		private string[][] _DataArray;
		private string[] _csvDataArray = new string[] {
		"10|26|100|1|1|26|100|1|1|26|100|1|1",
		"30|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"35|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"45|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"60|-1|-1|-1|-1|25|100|1|1|-1|-1|-1|-1",
		"75|-1|-1|-1|-1|1013|100|2|2|-1|-1|-1|-1",
		"90|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"125|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"120|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
		"135|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"150|30|100|1|1|1000|100|1|1|-1|-1|-1|-1",
		"165|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
		"175|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
		"180|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
		"195|1001|100|1|1|-1|-1|-1|-1|1001|100|1|1",
		"210|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
		"225|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
		"240|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"255|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
		"270|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"285|-1|-1|-1|-1|1000|100|1|1|32|100|1|1",
		"295|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"300|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"315|-1|-1|-1|-1|-1|-1|-1|-1|1016|100|1|1",
		"320|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
		"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"340|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"345|-1|-1|-1|-1|32|100|1|1|-1|-1|-1|-1",
		"345|-1|-1|-1|-1|1007|100|1|1|-1|-1|-1|-1",
		"360|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
		"375|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"390|1001|100|1|1|-1|-1|-1|-1|1017|100|1|1",
		"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|-1|-1|-1|-1|-1|-1|-1|-1|27|100|1|1",
		"435|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1",
		"445|-1|-1|-1|-1|1013|100|1|1|-1|-1|-1|-1",
		"455|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
		"460|-1|-1|-1|-1|22|100|1|1|-1|-1|-1|-1",
		"487|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
		"500|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
		"513|-1|-1|-1|-1|-1|-1|-1|-1|1029|100|1|1",
		"518|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"526|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
		"539|-1|-1|-1|-1|1033|100|1|1|-1|-1|-1|-1",
		"552|-1|-1|-1|-1|-1|-1|-1|-1|1032|100|1|1",
		"565|-1|-1|-1|-1|1029|100|1|1|-1|-1|-1|-1",
		"465|1001|100|1|1|-1|-1|-1|-1|1007|100|1|1",
		"480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"495|-1|-1|-1|-1|1010|100|1|1|1007|100|1|1",
		"513|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"525|-1|-1|-1|-1|-1|-1|-1|-1|35|100|1|1",
		"540|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"555|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"570|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
		"579|40|100|4|4|29|100|1|1|-1|-1|-1|-1",
		"585|33|100|1|1|-1|-1|-1|-1|1010|100|1|1",
		"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"247|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
		"464|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"559|38|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"102|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"130|3001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"160|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"200|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		"230|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"250|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"290|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"320|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"350|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		"400|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"430|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"470|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"500|3001|100|1|1|-1|-1|-1|-1|3001|100|1|1",
		"540|3003|100|1|1|-1|-1|-1|-1|3003|100|1|1",
		"590|3000|100|1|1|-1|-1|-1|-1|3000|100|1|1",
		"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"
                                            };
		/// <summary>
		/// Splits the key string and every row on '|'; the constructor is private so that
		/// Instance() is the only way to build the table.
		/// </summary>
		private pathData103()
		{ 
				this._AllKey = _csvAllKey.Split('|');
				int length = this._csvDataArray.Length;
				this._DataArray = new string[length][];
				for (int i = 0; i < length; i++)
				{
            this._DataArray[i] = this._csvDataArray[i].Split('|');
				}
		}
		/// <summary>
		/// Marked volatile so that a thread that sees a non-null reference also sees the arrays the
		/// constructor filled in.
		/// </summary>
		private static volatile pathData103 _instance = null;
        private static readonly object lockHelper = new object();
		/// <summary>
		/// Double-checked locking: the outer check skips the lock once the table exists, and the
		/// inner check stops two threads that both saw null from each building one.
		/// </summary>
		public static pathData103 Instance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new pathData103();
                }
            }
            return _instance;
        }
		/// <summary>
		/// Logs one line per row, for example "0row: 10 26 100 1 1 ..." with a trailing space; the
		/// field count is read from row 0 and used for every row.
		/// </summary>
		public override void print()
		{
				int length = this._DataArray.Length;
				int length2 = this._DataArray[0].Length;
				for (int i = 0; i < length; i++)
				{
						string text = i + "row: ";
						for (int j = 0; j < length2; j++)
						{
								text = text + this._DataArray[i][j] + " ";
						}
						Debuger.Log(text);
				}
				return;
		}
		public override string[] getKeyArray()
		{
				return this._AllKey;
		}
		/// <summary>
		/// Returns the internal array itself, so any change a caller makes is seen by every later
		/// lookup on the shared instance.
		/// </summary>
		public override string[][] getDataArray()
		{
				return this._DataArray;
		}
		public override int num()
		{
				return this._DataArray.Length;
		}
		public override int keynum()
		{
				return this._AllKey.Length;
		}
		/// <summary>
		/// Linear, case-sensitive exact match over the column names; returns the first matching
		/// index or -1.
		/// </summary>
		private int getTypeNum(string typeName)
		{
				for (int i = 0; i < this.keynum(); i++)
				{
						if (this._AllKey[i] == typeName)
						{
								return i;
						}
				}
				return -1;
		}
		/// <summary>
		/// Scans row by row, left to right, and returns the column name of the first cell whose
		/// text equals _data, or an empty string if none does; for "100" the first hit is row 0,
		/// field 2, so the result is "left_frequency".
		/// </summary>
		public override string getKeyFromData(string _data)
		{
				int length = this._DataArray.Length;
				int length2 = this._DataArray[0].Length;
				for (int i = 0; i < length; i++)
				{
						for (int j = 0; j < length2; j++)
						{
								if (this._DataArray[i][j].Equals(_data))
								{
										return this._AllKey[j];
								}
						}
				}
				return string.Empty;
		}
		/// <summary>
		/// An unknown column name is logged and yields "-1", which a caller cannot tell apart from
		/// a stored "-1" cell; num must lie between 0 and num() - 1 or the array access throws.
		/// Example: get(1, "left_type") reads the row "30|1030|..." and returns "1030".
		/// </summary>
		public override string get(int num, string typeName)
		{
				int typeNum = this.getTypeNum(typeName);
				if (typeNum == -1)
				{
						Debuger.Log(string.Concat(new object[]{
				typeName,
				"   ",
				num,
				"  error"
				}));
						return "-1";
				}
				return this._DataArray[num][typeNum];
		}
		/// <summary>
		/// Parses the looked-up cell with int.Parse, so an unknown column gives -1 and text that is
		/// not an integer throws.
		/// </summary>
		public override int getInt(int num, string typeName)
		{
				string value = this.get(num, typeName);
				return int.Parse(value);
		}
		/// <summary>
		/// Same lookup as getInt but parsed with float.Parse; for example, "100" becomes 100f.
		/// </summary>
		public override float getFloat(int num, string typeName)
		{
				string value = this.get(num, typeName);
				return float.Parse(value);
		}
}
