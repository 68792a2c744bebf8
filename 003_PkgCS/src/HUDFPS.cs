using UnityEngine;

/// <summary>
/// Frame-rate readout for test builds: frames are counted over each UpdateInterval of real time
/// and the rate is drawn in the top-left corner.
/// </summary>
public class HUDFPS : MonoBehaviour
{
    public float UpdateInterval = 0.5f;

    private float m_fps;
    private int m_frames;
    private float m_intervalStart;

    private void Start()
    {
        m_intervalStart = Time.realtimeSinceStartup;
    }

    private void Update()
    {
        ++m_frames;
        float elapsed = Time.realtimeSinceStartup - m_intervalStart;
        if (elapsed >= UpdateInterval)
        {
            m_fps = m_frames / elapsed;
            m_frames = 0;
            m_intervalStart = Time.realtimeSinceStartup;
        }
    }

    private void OnGUI()
    {
        GUI.Label(new Rect(5, 5, 120, 20), string.Format("{0:F1} FPS", m_fps));
    }
}
