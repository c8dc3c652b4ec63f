using UnityEngine;

/// <summary>
/// The game's save store over PlayerPrefs. The *Cncrypt pair keeps its value Base64-encoded under the
/// same key, so gold, diamonds, levels and unlock lists are not plain text in the save.
/// </summary>
public static class DataSave
{
	public static bool HasKey(string key)
	{
		return PlayerPrefs.HasKey(key);
	}

	public static int GetInt(string key, int defaultValue)
	{
		return PlayerPrefs.GetInt(key, defaultValue);
	}

	public static void SetInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	public static string GetString(string key, string defaultValue)
	{
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public static int GetIntCncrypt(string key, int defaultValue)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return defaultValue;
		}
		return int.Parse(GetStringCncrypt(key, string.Empty));
	}

	public static void SetIntCncrypt(string key, int value)
	{
		SetStringCncrypt(key, value.ToString());
	}

	public static string GetStringCncrypt(string key, string defaultValue)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return defaultValue;
		}
		return iTools.DecodeBase64(PlayerPrefs.GetString(key, string.Empty));
	}

	public static void SetStringCncrypt(string key, string value)
	{
		PlayerPrefs.SetString(key, iTools.EncodeBase64(value));
	}

	/// <summary>
	/// Writes every change since the last Save to storage.
	/// </summary>
	public static void Save()
	{
		PlayerPrefs.Save();
	}
}
