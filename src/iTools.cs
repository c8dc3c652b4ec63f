using UnityEngine;
using System;
using System.Text;

/// <summary>
/// Small shared tools: random numbers with the upper bound excluded, Base64 for values kept in
/// memory, bucket labels for BI and the device class.
/// </summary>
public class iTools {
	/// <summary>
	/// 0 .. max - 1.
	/// </summary>
	public static int random(int max) {
		return UnityEngine.Random.Range(0, max);
	}

	/// <summary>
	/// min .. max - 1.
	/// </summary>
	public static int random(int min, int max) {
		return UnityEngine.Random.Range(min, max);
	}

	public static string EncodeBase64(string value) {
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
	}

	public static string DecodeBase64(string value) {
		return Encoding.UTF8.GetString(Convert.FromBase64String(value));
	}

	/// <summary>
	/// The step-wide bucket a value falls in, as "low-high"; from max on, "max+".
	/// </summary>
	public static string Interval(int value, int max, int step) {
		if (value >= max) {
			return max + "+";
		}
		int low = value / step * step;
		return low + "-" + (low + step);
	}

	public static bool isHighPhone() {
		return SystemInfo.processorCount >= 4 && SystemInfo.systemMemorySize >= 1024;
	}
}
