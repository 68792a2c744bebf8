// Stand-in for the Unity engine (UnityEngine): Debug, logging to the console (errors to stderr).
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        static readonly object gate = new object();

        static void Write(LogType type, object message, string stackTrace = null)
        {
            string text = message?.ToString() ?? "Null";
            lock (gate)
            {
                if (type == LogType.Log) Console.Out.WriteLine(text);
                else if (type == LogType.Warning) Console.Out.WriteLine("[Warning] " + text);
                else Console.Error.WriteLine("[" + type + "] " + text + (stackTrace != null ? "\n" + stackTrace : ""));
            }
            Application.RaiseLog(text, stackTrace ?? "", type);
        }

        public static void Log(object message) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogException(Exception exception) => Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
        /// <summary>
        /// This does nothing here, where Unity pauses the editor; the DrawLine and DrawRay
        /// overloads below draw nothing either, where Unity draws lines in the Scene view.
        /// </summary>
        public static void Break() { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }
}
