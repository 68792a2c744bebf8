// Stand-in for NGUI: UICamera, the event source of the UI; Notify is how the host or a test sends a touch event.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    static readonly List<UICamera> list = new List<UICamera>();
    static readonly List<GameObject> pressed = new List<GameObject>();

    // The camera of the last event sent (at first the first UI camera).
    public static Camera currentCamera;

    public static Camera mainCamera
    {
        get
        {
            foreach (UICamera c in list)
            {
                Camera cam = c != null ? c.GetComponent<Camera>() : null;
                if (cam != null) return cam;
            }
            return null;
        }
    }

    void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
        if (currentCamera == null) currentCamera = GetComponent<Camera>();
    }
    void OnDisable() { list.Remove(this); }

    public static bool IsPressed(GameObject go)
    {
        pressed.RemoveAll(p => p == null);
        return pressed.Contains(go);
    }

    // Sends an event ("OnClick", "OnPress" with a bool, "OnDrag" with a Vector2 ...) to the object's scripts, as a touch would.
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy) return;
        if (currentCamera == null) currentCamera = mainCamera;
        if (funcName == "OnPress" && obj is bool down)
        {
            if (down) { if (!pressed.Contains(go)) pressed.Add(go); }
            else pressed.Remove(go);
        }
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }
}
