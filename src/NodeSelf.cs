using UnityEngine;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

/// <summary>
/// Requests to the game's server. The reply (or the error) is handed to the callback on the main
/// thread.
/// </summary>
public class NodeSelf
{
	public delegate void Callback(string value);

	/// <summary>
	/// The game server's address: the one setting of this class (the notice server stand-in runs
	/// on this machine).
	/// </summary>
	public static string SERVER_ADDRESS = "http://127.0.0.1:18765/";

	private const string PATH_SYSTEM_NOTICE = "notice/system";

	private static NodeSelf _instance = null;
	public static NodeSelf instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new NodeSelf();
			}
			return _instance;
		}
	}

	/// <summary>
	/// GET notice/system?deviceId=..&time=..&sign=..; ok gets the reply's JSON {status, content,
	/// skip}, err gets the failure's message when the server cannot be reached or answers no 200.
	/// </summary>
	public void GetSystemNotice(string deviceId, Callback ok, Callback err)
	{
		string time = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
		string url = SERVER_ADDRESS + PATH_SYSTEM_NOTICE
			+ "?deviceId=" + Uri.EscapeDataString(deviceId)
			+ "&time=" + time
			+ "&sign=" + Sign(deviceId + time);
		Get(url, ok, err);
	}

	/// <summary>
	/// The request signature: MD5 of the parameters' values joined in order, as lower-case hex.
	/// </summary>
	private static string Sign(string values)
	{
		using (MD5 md5 = MD5.Create())
		{
			byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(values));
			StringBuilder sb = new StringBuilder();
			foreach (byte b in hash)
			{
				sb.Append(b.ToString("x2"));
			}
			return sb.ToString();
		}
	}

	private void Get(string url, Callback ok, Callback err)
	{
		Thread thread = new Thread(() =>
		{
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
				request.Timeout = 5000;
				using (WebResponse response = request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				{
					string reply = reader.ReadToEnd();
					Loom.QueueOnMainThread(() => ok(reply));
				}
			}
			catch (Exception e)
			{
				string error = e.Message;
				Loom.QueueOnMainThread(() => err(error));
			}
		});
		thread.IsBackground = true;
		thread.Start();
	}
}
