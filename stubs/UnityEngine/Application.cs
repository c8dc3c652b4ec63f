// Stand-in for Unity's Debug, Application, SystemInfo, Screen, QualitySettings and RenderSettings.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        public static bool isDebugBuild { get { return false; } }
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate = -1;
        public static string dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string loadedLevelName { get; internal set; } = "";

        // Takes effect at the end of the frame: every scene object but those kept by DontDestroyOnLoad is destroyed.
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        // Nothing is destroyed; the scene itself is not written, so only the host's LevelLoader can add it.
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { Engine.LevelLoader?.Invoke(name); return new AsyncOperation(); }
        public static void Quit() { Engine.QuitRequested = true; }
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }
    }

    public static class SystemInfo
    {
        static string id;
        // Stable per machine: a hash of the machine id (or host name).
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (id == null)
                {
                    string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
                    id = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
                }
                return id;
            }
        }
        public static int graphicsDeviceID { get { return 0; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class QualitySettings
    {
        public static int masterTextureLimit;
    }

    public static class RenderSettings
    {
        public static bool fog;
    }
}
