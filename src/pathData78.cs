/*
 * Holds one fixed table of path rows, thirteen pipe-separated columns for distance and for the
 * left, middle and right type, frequency and min/max count, and serves it through the
 * csvDataParent accessors. The private constructor splits the key string and the row strings once,
 * and Instance builds that single object on first use. get turns a column name into an index with
 * getTypeNum and reads the cell by row index, and getInt and getFloat parse that text.
 * getKeyFromData goes the other way, from a cell value back to its column name.
 */
using UnityEngine;

public class pathData78 : csvDataParent
{
		/// <summary>
		/// Column names in table order: index i here names field i of a row, so getTypeNum relies
		/// on this order matching the row strings.
		/// </summary>
		private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

		private string[] _AllKey;

		/// <summary>
		/// Jagged table filled in the constructor, one string array per row; row indexes follow the
		/// listing order of _csvDataArray.
		/// </summary>
		private string[][] _DataArray;

		/// <summary>
		/// Rows stay in the order written, so distances are not ascending and one can repeat (300
		/// appears twice); callers address rows by index, not by distance.
		/// </summary>
		private string[] _csvDataArray = new string[] {
							"10|26|100|1|1|26|100|1|1|26|100|1|1",
							"30|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"45|-1|-1|-1|-1|-1|-1|-1|-1|1000|100|1|1",
							"60|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
							"65|41|100|1|1|-1|-1|-1|-1|29|100|1|1",
							"75|1001|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"90|-1|-1|-1|-1|-1|-1|-1|-1|1017|100|1|1",
							"105|1001|100|1|1|27|100|1|1|-1|-1|-1|-1",
							"120|-1|-1|-1|-1|-1|-1|-1|-1|1001|100|1|1",
							"135|-1|-1|-1|-1|-1|-1|-1|-1|1013|100|1|1",
							"150|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"165|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"180|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
							"195|-1|-1|-1|-1|1016|100|1|1|1001|100|1|1",
							"210|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"215|1012|100|1|1|41|100|1|1|-1|-1|-1|-1",
							"227|1029|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"225|-1|-1|-1|-1|1001|100|1|1|1030|100|1|1",
							"240|1013|100|1|1|-1|-1|-1|-1|1014|100|1|1",
							"245|21|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"255|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
							"270|40|100|10|16|40|100|8|8|-1|-1|-1|-1",
							"275|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
							"285|1007|100|1|1|1007|100|1|1|1001|100|1|1",
							"300|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"315|-1|-1|-1|-1|1010|100|1|1|27|100|1|1",
							"330|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"345|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"360|1016|100|1|1|-1|-1|-1|-1|29|100|1|1",
							"375|-1|-1|-1|-1|1007|100|1|1|1001|100|1|1",
							"390|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"400|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
							"415|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
							"420|-1|-1|-1|-1|35|100|1|1|-1|-1|-1|-1",
							"435|-1|-1|-1|-1|-1|-1|-1|-1|1014|100|1|1",
							"450|1013|100|1|1|1001|100|1|1|-1|-1|-1|-1",
							"465|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"480|40|100|5|5|-1|-1|-1|-1|1017|100|1|1",
							"495|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"510|-1|-1|-1|-1|1007|100|1|1|1001|100|1|1",
							"525|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"530|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
							"540|25|100|1|1|1007|100|1|1|-1|-1|-1|-1",
							"555|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
							"570|1000|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"575|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
							"585|-1|-1|-1|-1|1010|100|1|1|1001|100|1|1",
							"600|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"134|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
							"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"342|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
							"464|-1|-1|-1|-1|-1|-1|-1|-1|38|100|1|1",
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
							"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

		private pathData78 ()
		{

				// Splitting here once means later lookups only index into arrays; field j of a row
				// pairs with _AllKey[j].
				_AllKey = _csvAllKey.Split ('|');
				int count = _csvDataArray.Length;
				_DataArray = new string[count][];
				for (int i=0; i < count; i++)
                        _DataArray [i] = _csvDataArray [i].Split ('|');
		}

		/// <summary>
		/// / Singlton类
		/// 线程安全的 Singlton
		/// </summary>
		private static volatile pathData78 _instance = null;

		private static readonly object lockHelper = new object ();

		public static pathData78 Instance ()
		{
				// The outer test skips the lock once an instance exists, and the inner test under
				// lockHelper stops two first callers from both constructing; volatile makes the
				// stored reference visible to other threads.
				if (_instance == null) {
						lock (lockHelper) {
								if (_instance == null) {
										_instance = new pathData78 ();
								}
						}
				}

				return _instance;
		}

		public override  void print ()
		{
				int row = _DataArray.Length;
				// Column count is taken from row 0 and used for each row, so an empty table throws
				// here; row 0 prints as "0row: 10 26 100 1 1 ..." with a trailing space.
				int col = _DataArray [0].Length;
				for (int i=0; i < row; i++) {
						string msg = i.ToString () + "row: ";
						for (int j=0; j < col; j++) {
								msg = msg + _DataArray [i] [j] + " ";
						}
						Debuger.Log (msg);
				}
		}

		public override string[] getKeyArray ()
		{
				// Returns the field itself, not a copy, so writes by a caller change what
				// getTypeNum matches.
				return _AllKey;
		}

		public override string[][] getDataArray ()
		{
				return _DataArray;
		}

		public override int num ()
		{
				return _DataArray.Length;
		}

		public override int keynum ()
		{
				return _AllKey.Length;
		}

		private int getTypeNum (string typeName)
		{
				// Exact, case-sensitive match in key order: "left_type" gives 1, "right_maxNum"
				// gives 12, and any other name gives -1.
				for (int i=0; i < keynum(); i++) {
						if (_AllKey [i] == typeName)
								return i;
				}
				return -1;
		}

		public override string getKeyFromData (string _data)
		{
				int row = _DataArray.Length;
				int col = _DataArray [0].Length;
				// Scans rows top to bottom and each row left to right, returning the column of the
				// first equal cell: "100" first matches row 0 column 2 and gives "left_frequency",
				// "1000" first matches row 2 column 9 and gives "right_type"; no match gives an
				// empty string.
				for (int i=0; i < row; i++) {
						for (int j=0; j < col; j++) {
								if (_DataArray [i] [j].Equals (_data)) {
										return _AllKey [j];
								}
						}
				}
				return string.Empty;
		}

		public override string get (int num, string typeName)
		{
				int id = getTypeNum (typeName);
				// An unknown column name is logged and answered with "-1", the same text the table
				// stores in its cells; num is not range-checked, so a bad row index throws
				// IndexOutOfRangeException.
				if (id == -1) {
						Debuger.Log (typeName + "   " + num + "  error");
						return "-1";
				}
				// Example: get(0, "left_type") finds index 1 and returns "26" from row 0.
				return _DataArray [num] [id];
		}

		public override int getInt (int num, string typeName)
		{
				string value = get (num, typeName);
				// int.Parse throws FormatException on non-integer text; getInt(0, "distance")
				// parses "10" to 10, and the unknown-key fallback parses to -1.
				return int.Parse (value);
		}

		public override float getFloat (int num, string typeName)
		{
				string value = get (num, typeName);
				// float.Parse follows the current culture; getFloat(0, "left_frequency") reads
				// "100" and returns 100f.
				return float.Parse (value);
		}
}
