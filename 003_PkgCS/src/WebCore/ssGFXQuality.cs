using UnityEngine;

namespace WebCore
{
    /// <summary>
    /// Device quality level. A device with less than LowMemLimitMB of memory runs in low-memory mode,
    /// in which Tick frees unused assets every UnloadInterval seconds.
    /// </summary>
    public class ssGFXQuality
    {
        private const int LowMemLimitMB = 1024;
        private const float UnloadInterval = 60f;

        private static ssGFXQuality s_instance;
        private float m_lastUnload;

        public static ssGFXQuality Instance
        {
            get
            {
                if (null == s_instance)
                    s_instance = new ssGFXQuality();
                return s_instance;
            }
        }

        public bool LowMemMode { get; private set; }

        private ssGFXQuality()
        {
            LowMemMode = SystemInfo.systemMemorySize < LowMemLimitMB;
            m_lastUnload = Time.realtimeSinceStartup;
        }

        public void Tick()
        {
            if (LowMemMode && Time.realtimeSinceStartup - m_lastUnload >= UnloadInterval)
            {
                m_lastUnload = Time.realtimeSinceStartup;
                Resources.UnloadUnusedAssets();
            }
        }
    }
}
