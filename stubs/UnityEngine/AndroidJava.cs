// Stand-in for the Unity engine (UnityEngine): AndroidJavaObject, AndroidJavaClass, AndroidJNI; there is no Java VM here: a Java object asked for is a plain object that takes the calls, calls do nothing and give default values, but the game activity's voice recorder.
using System;
using System.IO;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly string className;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public void Call(string methodName, params object[] args)
        {
            if (className == "currentActivity") Activity.Call(methodName, args);
        }
        public T Call<T>(string methodName, params object[] args) => Answer<T>(methodName);
        public T GetStatic<T>(string fieldName) => Answer<T>(fieldName);
        public IntPtr GetRawObject() => IntPtr.Zero;
        public void Dispose() { }

        // A Java object (such as "currentActivity") is a plain object; anything else is the default value.
        static T Answer<T>(string name) => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name) : default;
    }

    // The game's activity (UnityPlayer.currentActivity): its voice recorder records a blank clip. StopRecord writes silent 16-bit
    // PCM for the time since StartRecord and answers the speech recognition (nothing heard: empty text) to ChatVoiceHelper's
    // OnVoiceResult, as UnitySendMessage does; ChangePcmToMp3 writes that length of silent MP3 (MPEG-2.5 layer III frames,
    // 8 kHz mono, 8 kbit/s: 72 bytes for 576 samples, zero side info).
    static class Activity
    {
        static string pcmPath;
        static int rate;
        static float started;

        public static void Call(string methodName, object[] args)
        {
            switch (methodName)
            {
                case "StartRecord":
                    pcmPath = (string)args[0];
                    rate = (int)args[1];
                    started = Time.realtimeSinceStartup;
                    break;
                case "StopRecord":
                    if (pcmPath == null) break;
                    File.WriteAllBytes(pcmPath, new byte[2 * (int)(rate * (Time.realtimeSinceStartup - started))]);
                    pcmPath = null;
                    GameObject.Find("ChatVoiceHelper")?.SendMessage("OnVoiceResult", "", SendMessageOptions.DontRequireReceiver);
                    break;
                case "ChangePcmToMp3":
                    long frames = (new FileInfo((string)args[0]).Length / 2 * 8000 / rate + 575) / 576;
                    byte[] frame = new byte[72];
                    frame[0] = 0xFF; frame[1] = 0xE3; frame[2] = 0x18; frame[3] = 0xC0;
                    using (FileStream mp3 = File.Create((string)args[1]))
                        for (long n = 0; n < frames; n++) mp3.Write(frame, 0, frame.Length);
                    break;
            }
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public static class AndroidJNI
    {
        public static IntPtr FindClass(string name) => IntPtr.Zero;
        public static IntPtr NewGlobalRef(IntPtr obj) => IntPtr.Zero;
    }
}
