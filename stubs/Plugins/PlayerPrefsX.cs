// Stand-in for the PlayerPrefsX helper: a bool array kept in PlayerPrefs as a string of '1'/'0'.
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetBoolArray(string key, bool[] boolArray)
	{
		char[] chars = new char[boolArray.Length];
		for (int i = 0; i < boolArray.Length; i++) chars[i] = boolArray[i] ? '1' : '0';
		PlayerPrefs.SetString(key, new string(chars));
		return true;
	}

	public static bool[] GetBoolArray(string key)
	{
		if (!PlayerPrefs.HasKey(key)) return new bool[0];
		string s = PlayerPrefs.GetString(key);
		bool[] result = new bool[s.Length];
		for (int i = 0; i < s.Length; i++) result[i] = s[i] == '1';
		return result;
	}
}
