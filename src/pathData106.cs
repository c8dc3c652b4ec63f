/*
 * Holds a fixed table of pipe-separated rows, parsed once into a jagged string array when
 * Instance() first builds the shared object. Reads resolve a column name to its index and return
 * that field of the requested row, as text or parsed to int or float.
 */
using System;
using UnityEngine;



public class pathData106:csvDataParent
{
		private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
		private string[] _AllKey;
		/// <summary>
		/// Rows keep the order of _csvDataArray, and get addresses them by that position.
		/// </summary>
		private string[][] _DataArray;
		private string[] _csvDataArray = new string[] {
		"80|40|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
		"130|-1|-1|-1|-1|40|100|3|3|-1|-1|-1|-1",
		"150|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
		"200|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
		"230|40|100|8|8|-1|-1|-1|-1|-1|-1|-1|-1",
		"280|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"300|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"330|-1|-1|-1|-1|21|100|1|1|-1|-1|-1|-1",
		"350|40|100|10|10|40|100|10|10|40|100|10|10",
		"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
		"450|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"470|40|100|6|6|-1|-1|-1|-1|-1|-1|-1|-1",
		"480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"510|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"
                                            };
		private pathData106()
		{ 
				this._AllKey = _csvAllKey.Split('|');
				int length = this._csvDataArray.Length;
				this._DataArray = new string[length][];
				for (int i = 0; i < length; i++)
				{
            this._DataArray[i] = this._csvDataArray[i].Split('|');
				}
		}
		private static volatile pathData106 _instance = null;
        private static readonly object lockHelper = new object();
		/// <summary>
		/// The outer null check avoids locking after the first build, and the inner check under the
		/// lock keeps a second thread from replacing the instance.
		/// </summary>
		public static pathData106 Instance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new pathData106();
                }
            }
            return _instance;
        }
		/// <summary>
		/// Every row is printed with as many fields as row 0 has.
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
		/// Returns the internal array, so edits a caller makes through it are shared.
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
		/// Scans rows in order; "100" is first found at row 0, field 2, so the result is
		/// "left_frequency". Returns an empty string when nothing matches.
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
		/// Example: get(0, "left_minNum") resolves to column 3 of "80|40|100|6|6|..." and returns
		/// "6". A name not in the key list is logged and gives "-1"; a row index past the end
		/// throws.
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
		/// An unknown column parses to -1, and non-integer text makes int.Parse throw.
		/// </summary>
		public override int getInt(int num, string typeName)
		{
				string value = this.get(num, typeName);
				return int.Parse(value);
		}
		public override float getFloat(int num, string typeName)
		{
				string value = this.get(num, typeName);
				return float.Parse(value);
		}
}
