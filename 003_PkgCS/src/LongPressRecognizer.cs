using UnityEngine;

/// <summary>
/// Sends OnLongPress to its object once the object stays pressed for Duration seconds; removing
/// the component cancels it.
/// </summary>
public class LongPressRecognizer : MonoBehaviour
{
    public float Duration = 0.5f;
    private float _pressTime = -1f;

    void OnPress(bool pressed)
    {
        _pressTime = pressed ? Time.realtimeSinceStartup : -1f;
    }

    void Update()
    {
        if (_pressTime < 0f || Time.realtimeSinceStartup - _pressTime < Duration)
            return;
        _pressTime = -1f;
        SendMessage("OnLongPress", null, SendMessageOptions.DontRequireReceiver);
    }
}
