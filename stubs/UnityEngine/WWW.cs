// Stand-in for Unity's WWW: local files are read, http(s) is a real GET, anything else (jar:file://) fails with an error.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Task<byte[]> request;
        byte[] data = new byte[0];
        string err;
        bool finished;

        public string url { get; private set; }

        public WWW(string url)
        {
            this.url = url;
            if (url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                request = client.GetByteArrayAsync(url);
                return;
            }
            finished = true;
            string file = url.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? url.Substring(7) : null;
            if (file != null && File.Exists(file)) data = File.ReadAllBytes(file);
            else err = "Couldn't open file " + url;
        }

        public bool isDone
        {
            get
            {
                if (!finished && request != null && request.IsCompleted)
                {
                    finished = true;
                    if (request.IsCompletedSuccessfully) data = request.Result;
                    else err = request.Exception?.GetBaseException().Message ?? "request cancelled";
                }
                return finished;
            }
        }
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error { get { return isDone ? err : null; } }
        public byte[] bytes { get { return isDone ? data : new byte[0]; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } }
        public void Dispose() { }
    }
}
