/*
 * Holds one fixed table of path rows, thirteen pipe-separated columns for distance and for the
 * left, middle and right type, frequency and min/max count, and exposes it through the
 * csvDataParent accessors. The private constructor splits the key string and the row strings once,
 * and Instance creates the single object on first use. get resolves a column name with getTypeNum
 * and returns the cell at a row index, and getInt and getFloat parse it. getKeyFromData maps a
 * value back to the column where it first appears.
 */
using UnityEngine;

public class pathData8 : csvDataParent
{
		/// <summary>
		/// Column names in table order; name i labels field i of a row, which getTypeNum relies on.
		/// </summary>
		private const string _csvAllKey = "distance|left_type|left_frequency|left_minNum|left_maxNum|middle_type|middle_frequency|middle_minNum|middle_maxNum|right_type|right_frequency|right_minNum|right_maxNum";

		private string[] _AllKey;

		/// <summary>
		/// Jagged table built in the constructor, one inner array per row, in listing order.
		/// </summary>
		private string[][] _DataArray;

		/// <summary>
		/// Rows keep the order written: distances are not ascending and repeat (430 twice, 500
		/// three times), so rows must be addressed by index.
		/// </summary>
		private string[] _csvDataArray = new string[] {
							"10|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"70|1007|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"80|-1|-1|-1|-1|41|100|1|1|-1|-1|-1|-1",
							"90|-1|-1|-1|-1|1001|100|1|1|-1|-1|-1|-1",
							"100|-1|-1|-1|-1|40|100|4|4|-1|-1|-1|-1",
							"110|-1|-1|-1|-1|1016|100|1|1|-1|-1|-1|-1",
							"130|-1|-1|-1|-1|22|100|1|1|1013|100|1|1",
							"140|40|100|4|4|-1|-1|-1|-1|-1|-1|-1|-1",
							"150|1016|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"170|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"190|-1|-1|-1|-1|1010|100|1|1|-1|-1|-1|-1",
							"200|40|100|3|3|-1|-1|-1|-1|-1|-1|-1|-1",
							"220|28|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"230|1017|100|1|1|-1|-1|-1|-1|33|100|1|1",
							"250|-1|-1|-1|-1|40|100|5|5|1016|100|1|1",
							"255|-1|-1|-1|-1|-1|-1|-1|-1|29|100|1|1",
							"270|1010|100|1|1|1016|100|1|1|-1|-1|-1|-1",
							"290|-1|-1|-1|-1|25|100|1|1|40|100|5|5",
							"310|-1|-1|-1|-1|-1|-1|-1|-1|1007|100|1|1",
							"325|-1|-1|-1|-1|-1|-1|-1|-1|1030|100|1|1",
							"335|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"350|40|100|5|5|32|100|1|1|-1|-1|-1|-1",
							"370|1016|100|1|1|-1|-1|-1|-1|1015|100|1|1",
							"390|25|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"410|1014|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"415|29|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"430|-1|-1|-1|-1|40|100|5|5|-1|-1|-1|-1",
							"430|1001|100|1|1|1016|100|1|1|-1|-1|-1|-1",
							"450|-1|-1|-1|-1|1000|100|1|1|33|100|1|1",
							"460|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"470|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"500|1017|100|1|1|-1|-1|-1|-1|1012|100|1|1",
							"498|-1|-1|-1|-1|-1|-1|-1|-1|40|100|4|4",
							"500|-1|-1|-1|-1|-1|-1|-1|-1|1015|100|2|2",
							"519|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"520|-1|-1|-1|-1|29|100|1|1|-1|-1|-1|-1",
							"530|-1|-1|-1|-1|1014|100|1|1|-1|-1|-1|-1",
							"560|-1|-1|-1|-1|-1|-1|-1|-1|41|100|1|1",
							"570|33|100|1|1|1000|100|1|1|-1|-1|-1|-1",
							"592|1030|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1",
							"610|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"134|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
							"247|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1|-1",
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
							"600|3002|100|1|1|-1|-1|-1|-1|-1|-1|-1|-1"};

		private pathData8 ()
		{

				// Each row is split once here; field j of a row pairs with _AllKey[j].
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
		private static volatile pathData8 _instance = null;

		private static readonly object lockHelper = new object ();

		public static pathData8 Instance ()
		{
				// The unlocked test skips locking after creation, the locked test stops a second
				// construction by a concurrent first caller, and volatile makes the stored
				// reference visible across threads.
				if (_instance == null) {
						lock (lockHelper) {
								if (_instance == null) {
										_instance = new pathData8 ();
								}
						}
				}

				return _instance;
		}

		public override  void print ()
		{
				int row = _DataArray.Length;
				// Column count is read from row 0 and reused for each row; an empty table throws
				// here. Row 0 prints as "0row: 10 -1 -1 ...".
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
				// Returns the stored array, not a copy, so caller writes change later key lookups.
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
				// Exact, case-sensitive match in key order; "right_type" gives 9 and unknown names
				// give -1.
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
				// First equal cell wins, scanning rows top to bottom and fields left to right:
				// "-1" hits row 0 column 1 and gives "left_type", "100" first hits row 1 column 2
				// and gives "left_frequency"; no match yields an empty string.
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
				// An unknown column name is logged and answered with "-1"; num is not checked, so
				// a bad row index throws IndexOutOfRangeException.
				if (id == -1) {
						Debuger.Log (typeName + "   " + num + "  error");
						return "-1";
				}
				// Example: get(1, "left_type") finds index 1 and returns "1007" from row 1.
				return _DataArray [num] [id];
		}

		public override int getInt (int num, string typeName)
		{
				string value = get (num, typeName);
				// int.Parse throws FormatException on non-integer text; getInt(1, "distance")
				// parses "70" to 70.
				return int.Parse (value);
		}

		public override float getFloat (int num, string typeName)
		{
				string value = get (num, typeName);
				// float.Parse uses the current culture; getFloat(4, "middle_minNum") reads "4" and
				// returns 4f.
				return float.Parse (value);
		}
}
