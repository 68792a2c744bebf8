// Most callers write ssLogger unqualified without importing Debugger; this makes it visible to them.
global using Debugger;
using UnityEngine;

namespace Debugger
{
    /// <summary>
    /// The game's log. Log and LogWarning are written only while EnableCommonLog is on (set by Init
    /// from the build flags); LogError is always written. A message with arguments is a format string.
    /// </summary>
    public static class ssLogger
    {
        public static bool EnableCommonLog = !Const.ReleaseVersion;

        public static void Init()
        {
            EnableCommonLog = Const.DebugMode && !Const.ReleaseVersion;
        }

        public static void Log(object message, params object[] args)
        {
            if (EnableCommonLog)
                Debug.Log(Format(message, args));
        }

        public static void LogWarning(object message, params object[] args)
        {
            if (EnableCommonLog)
                Debug.LogWarning(Format(message, args));
        }

        public static void LogError(object message, params object[] args)
        {
            Debug.LogError(Format(message, args));
        }

        private static string Format(object message, object[] args)
        {
            string format = null == message ? "null" : message.ToString();
            return (null == args || args.Length == 0) ? format : string.Format(format, args);
        }
    }
}
