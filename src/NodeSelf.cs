using UnityEngine;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;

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

	private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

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
		string time = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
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
		client.GetStringAsync(url).ContinueWith(task =>
		{
			if (task.Status == System.Threading.Tasks.TaskStatus.RanToCompletion)
			{
				string reply = task.Result;
				Loom.QueueOnMainThread(() => ok(reply));
			}
			else
			{
				string error = task.Exception != null ? task.Exception.GetBaseException().Message : "request timed out";
				Loom.QueueOnMainThread(() => err(error));
			}
		});
	}
}
