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
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { Console.Error.WriteLine(message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { Console.Error.WriteLine(exception); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void Break() { }
    }

    public static class Application
    {
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static int targetFrameRate = -1;
        public static string dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static string persistentDataPath = Directory.GetCurrentDirectory();
        // Build order of the levels, to name LoadLevel(int); a host may set it.
        public static string[] levelNames = new string[0];
        public static string loadedLevelName { get; internal set; } = "";
        public static int loadedLevel { get { return Array.IndexOf(levelNames, loadedLevelName); } }
        public static int levelCount { get { return levelNames.Length; } }
        public static bool isLoadingLevel { get { return Engine.pendingLevel != null; } }

        // Takes effect at the end of the frame: every scene object but those kept by DontDestroyOnLoad is destroyed.
        public static void LoadLevel(string name) { Engine.pendingLevel = name; }
        public static void LoadLevel(int index) { LoadLevel(index >= 0 && index < levelNames.Length ? levelNames[index] : index.ToString()); }
        public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
        // Nothing is destroyed; the scene itself is not written, so only the host's LevelLoader can add it.
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { Engine.LevelLoader?.Invoke(name); return new AsyncOperation(); }
        public static void LoadLevelAdditive(string name) { Engine.LevelLoader?.Invoke(name); }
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
