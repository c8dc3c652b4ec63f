/*
 * Checks at startup that the package's classes.dex hashes to the digest returned by the native
 * parkour library. When the two differ, the application quits unless the channel is CU. Start runs
 * as a coroutine: it reads the expected digest, loads the dex bytes through WWW, then hashes them
 * with getFileHash.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public class JNI : MonoBehaviour
{
	public const string CLASSDEX = "classes.dex";

	[DllImport("parkour", EntryPoint = "getDexMD5")]
	public static extern string getDexMD5();

	private IEnumerator Start()
	{
		// Without the native library there is no digest, and the comparison below refuses.
		string md5String = null;
		try
		{
			md5String = JNI.getDexMD5();
		}
		catch (DllNotFoundException)
		{
		}
		Debuger.Log("md5String is , md5 : " + md5String);
		string fullName = "jar:file://" + Application.dataPath + "!/" + "classes.dex";
		WWW www = new WWW(fullName);
		yield return www;
		string dexMd5 = JNI.getFileHash(www.bytes);
		Debuger.Log("dexMd5 is : " + dexMd5);
		if (!dexMd5.Equals(md5String) && !ChannelMgr.instance.IsCU)
		{
			Application.Quit();
		}
		yield break;
	}

	public static string getFileHash(byte[] data)
	{
		string result;
		try
		{
			if (data == null)
			{
				result = "read byte[] data error!";
				return result;
			}
			MD5 mD = new MD5CryptoServiceProvider();
			byte[] array = mD.ComputeHash(data);
			StringBuilder stringBuilder = new StringBuilder();
			// Each byte becomes two hex digits and the result is lowercased, so 16 bytes give 32
			// characters; for example 0xAB becomes "ab".
			for (int i = 0; i < array.Length; i++)
			{
				stringBuilder.Append(array[i].ToString("X2"));
			}
			string text = stringBuilder.ToString();
			result = text.ToLower();
		}
		catch (FileNotFoundException ex)
		{
			Console.WriteLine(ex.Message);
			result = "file not found";
		}
		return result;
	}
}
