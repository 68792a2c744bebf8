// Stand-in for the Unity engine (UnityEngine): Application (paths from environment variables, platform, levels, quit).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, OSXWebPlayer = 3, OSXDashboardPlayer = 4, WindowsWebPlayer = 5,
        WindowsEditor = 7, IPhonePlayer = 8, XBOX360 = 10, PS3 = 9, Android = 11, LinuxPlayer = 13, LinuxEditor = 16,
        WebGLPlayer = 17, WP8Player = 21, PS4 = 25, XboxOne = 27
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

    public delegate void LogCallback(string condition, string stackTrace, LogType type);

    public static class Application
    {
        internal static bool quitRequested;
        static readonly List<(string name, bool additive, AsyncOperation op)> pendingLevels = new List<(string, bool, AsyncOperation)>();

        static string Folder(string variable, string fallback)
        {
            string path = Environment.GetEnvironmentVariable(variable);
            path = string.IsNullOrEmpty(path) ? fallback : Path.GetFullPath(path);
            Directory.CreateDirectory(path);
            return path.Replace('\\', '/');
        }

        /// <summary>
        /// Unlike Unity, where these paths are fixed by the platform and product, each read here
        /// takes an environment variable or a folder under the working, base or temp directory, and
        /// creates that folder.
        /// </summary>
        public static string persistentDataPath => Folder("GAME_PERSISTENT_DATA_PATH", Path.Combine(Environment.CurrentDirectory, "PlayerData", "persistent"));
        public static string streamingAssetsPath => Folder("GAME_STREAMING_ASSETS_PATH", Path.Combine(AppContext.BaseDirectory, "StreamingAssets"));
        public static string dataPath => Folder("GAME_DATA_PATH", Path.Combine(Environment.CurrentDirectory, "PlayerData", "data"));
        public static string temporaryCachePath => Folder("GAME_TEMP_CACHE_PATH", Path.Combine(Path.GetTempPath(), "PlayerData", "cache"));

        /// <summary>
        /// When GAME_PLATFORM is unset or names no member, this gives Android, whatever the machine
        /// runs. Unity reports the platform that is actually running.
        /// </summary>
        public static RuntimePlatform platform =>
            Enum.TryParse(Environment.GetEnvironmentVariable("GAME_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.Android;
        /// <summary>
        /// Always true here. In Unity it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying => true;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        static LogCallback logHandler;
        public static void RegisterLogCallback(LogCallback handler) => logHandler = handler;
        internal static void RaiseLog(string condition, string stackTrace, LogType type) => logHandler?.Invoke(condition, stackTrace, type);

        /// <summary>
        /// Only sets a flag for the host to read, whereas Unity closes the player.
        /// </summary>
        public static void Quit() => quitRequested = true;
        /// <summary>
        /// Only logs the address, whereas Unity opens it in the browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("[OpenURL] " + url);

        // There are no scene files: loading a level clears the scene (unless additive) at the end of the frame and
        // raises EngineLoop.LevelLoaded, where the host builds what the level holds.
        public static string loadedLevelName { get; private set; } = "";
        public static void LoadLevel(string name) => QueueLevel(name, false);
        public static void LoadLevelAdditive(string name) => QueueLevel(name, true);
        public static AsyncOperation LoadLevelAsync(string name) => QueueLevel(name, false);
        public static AsyncOperation LoadLevelAdditiveAsync(string name) => QueueLevel(name, true);

        static AsyncOperation QueueLevel(string name, bool additive)
        {
            var op = new AsyncOperation();
            pendingLevels.Add((name, additive, op));
            return op;
        }

        internal static void FinishLevelLoads()
        {
            foreach (var level in pendingLevels.ToArray())
            {
                pendingLevels.Remove(level);
                if (!level.additive)
                    foreach (GameObject g in EngineLoop.objects.ToArray())
                        if (g && g.transform.parent == null && !g.keepOnLoad) g.DestroyNow();
                loadedLevelName = level.name;
                EngineLoop.OnLevelLoaded(level.name);
                level.op.progress = 1f;
                level.op.isDone = true;
                foreach (MonoBehaviour b in EngineLoop.behaviours.ToArray())
                    if (b && b.go.activeState) EngineLoop.Call(b, "OnLevelWasLoaded", 0, true);
            }
        }

        internal static void Reset()
        {
            quitRequested = false;
            pendingLevels.Clear();
            loadedLevelName = "";
        }
    }
}
