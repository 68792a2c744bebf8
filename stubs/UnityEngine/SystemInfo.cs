// Stand-in for the Unity engine (UnityEngine): SystemInfo, facts about the machine the stand-in runs on.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel => "PC";
        /// <summary>
        /// Derived from the machine and user names rather than from the hardware as in the engine,
        /// so two users of one machine get different ids.
        /// </summary>
        public static string deviceUniqueIdentifier =>
            Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).ToLowerInvariant();
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static int processorCount => Environment.ProcessorCount;
        public static string processorType => RuntimeInformation.ProcessArchitecture.ToString();
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
        public static string graphicsDeviceName => "Null Device";
        public static string graphicsDeviceVersion => "NullGfx";
    }
}
