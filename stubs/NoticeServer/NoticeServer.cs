// Stand-in for the game's notice server: GET /notice/system?deviceId=&time=&sign= on 127.0.0.1:<port>,
// sign = lower-case hex MD5 of deviceId + time. Answers the notice file's JSON as it is
// ({"status":0,"content":"...","skip":n}), {"status":10004} when the file is missing or empty,
// {"status":10005} when the signature does not check, 404 for any other path.
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

public class NoticeServer
{
	private const string PATH_SYSTEM_NOTICE = "/notice/system";

	private readonly HttpListener listener = new HttpListener();
	private readonly string noticeFile;
	private Thread thread;

	private NoticeServer(int port, string noticeFile)
	{
		this.noticeFile = noticeFile;
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
	}

	// Serves on 127.0.0.1:port until Stop; the notice file is read again for every request.
	public static NoticeServer Start(int port, string noticeFile)
	{
		NoticeServer server = new NoticeServer(port, noticeFile);
		server.listener.Start();
		server.thread = new Thread(server.Serve) { IsBackground = true, Name = "NoticeServer" };
		server.thread.Start();
		return server;
	}

	public void Stop()
	{
		listener.Close();
		thread.Join();
	}

	private void Serve()
	{
		while (true)
		{
			HttpListenerContext context;
			try
			{
				context = listener.GetContext();
			}
			catch (HttpListenerException)
			{
				return;
			}
			catch (ObjectDisposedException)
			{
				return;
			}
			catch (InvalidOperationException)
			{
				return;
			}
			Answer(context);
		}
	}

	private void Answer(HttpListenerContext context)
	{
		HttpListenerRequest request = context.Request;
		HttpListenerResponse response = context.Response;
		if (request.HttpMethod != "GET" || request.Url.AbsolutePath != PATH_SYSTEM_NOTICE)
		{
			response.StatusCode = 404;
			response.Close();
			return;
		}
		string deviceId = request.QueryString["deviceId"] ?? string.Empty;
		string time = request.QueryString["time"] ?? string.Empty;
		string sign = request.QueryString["sign"] ?? string.Empty;
		string body;
		if (sign != Md5Hex(deviceId + time))
		{
			body = "{\"status\":10005}";
		}
		else
		{
			string notice = File.Exists(noticeFile) ? File.ReadAllText(noticeFile, Encoding.UTF8).Trim() : string.Empty;
			body = notice.Length > 0 ? notice : "{\"status\":10004}";
		}
		byte[] bytes = Encoding.UTF8.GetBytes(body);
		response.StatusCode = 200;
		response.ContentType = "application/json; charset=utf-8";
		response.ContentLength64 = bytes.Length;
		response.OutputStream.Write(bytes, 0, bytes.Length);
		response.Close();
	}

	private static string Md5Hex(string text)
	{
		byte[] hash = MD5.HashData(Encoding.UTF8.GetBytes(text));
		return Convert.ToHexString(hash).ToLowerInvariant();
	}
}
