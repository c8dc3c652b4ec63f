/*
 * Holds a fixed table of pipe-separated rows, parsed once into a jagged string array inside the
 * shared instance returned by Instance(). get finds the named column's index and returns that
 * field of the requested row. getInt and getFloat parse that text.
 */
using System;
using UnityEngine;



public class pathData105:csvDataParent
{
		private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";
		private string[] _AllKey;
		/// <summary>
		/// One split row per entry of _csvDataArray, in the same order; row indexes passed to get
		/// are positions here.
		/// </summary>
		private string[][] _DataArray;
		private string[] _csvDataArray = new string[] {
		"80|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1",
		"130|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
		"150|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"170|-1|-1|-1|-1|-1|-1|-1|-1|40|100|5|5",
		"200|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
		"230|-1|-1|-1|-1|40|100|8|8|-1|-1|-1|-1",
		"280|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
		"300|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"330|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
		"350|40|100|10|10|40|100|10|10|40|100|10|10",
		"370|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"405|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"420|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
		"450|-1|-1|-1|-1|-1|-1|-1|-1|40|100|3|3",
		"470|-1|-1|-1|-1|40|100|6|6|-1|-1|-1|-1",
		"480|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
		"510|40|100|5|5|-1|-1|-1|-1|-1|-1|-1|-1",
		"530|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1"
                                            };
		private pathData105()
		{ 
				this._AllKey = _csvAllKey.Split('|');
				int length = this._csvDataArray.Length;
				this._DataArray = new string[length][];
				for (int i = 0; i < length; i++)
				{
            this._DataArray[i] = this._csvDataArray[i].Split('|');
				}
		}
		private static volatile pathData105 _instance = null;
        private static readonly object lockHelper = new object();
		/// <summary>
		/// Double-checked locking on the volatile _instance, so the table is built once even when
		/// several threads call at the same time.
		/// </summary>
		public static pathData105 Instance()
        {
            if (_instance == null)
            {
                lock (lockHelper)
                {
                    if (_instance == null)
                        _instance = new pathData105();
                }
            }
            return _instance;
        }
		/// <summary>
		/// Row 0's field count is used for every row when logging.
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
		/// Case-sensitive linear search; returns -1 when typeName is not a column name.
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
		/// Returns the column name of the first cell equal to _data in row-major order; "100" first
		/// appears at row 0, field 6, giving "middle_frequency".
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
		/// Example: get(9, "middle_minNum") reads field 7 of the row "350|40|100|10|10|..." and
		/// returns "10". An unknown name logs and returns "-1", and an out-of-range row throws.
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
		/// int.Parse throws on text that is not an integer.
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
