// Stand-in for NGUI: NGUITools, helpers to add children, switch objects on and off, and find things.
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = Object.Instantiate(prefab);
        go.name = prefab.name;
        Attach(parent, go);
        return go;
    }

    public static T AddChild<T>(GameObject parent) where T : Component
    {
        GameObject go = AddChild(parent);
        go.name = typeof(T).Name;
        return go.AddComponent<T>();
    }

    static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null) return;
        Transform t = go.transform;
        t.SetParent(parent.transform, false);
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    // Turning on an object whose children are all off turns the children on as well (older scenes keep
    // children off and expect the parent switch to bring them up); compatibilityMode false turns on the object alone.
    public static void SetActive(GameObject go, bool state, bool compatibilityMode = true)
    {
        if (go == null) return;
        if (state) Activate(go.transform, compatibilityMode);
        else go.SetActive(false);
    }

    static void Activate(Transform t, bool compatibilityMode)
    {
        t.gameObject.SetActive(true);
        if (!compatibilityMode) return;
        int n = t.childCount;
        for (int i = 0; i < n; i++) if (t.GetChild(i).gameObject.activeSelf) return;
        for (int i = 0; i < n; i++) Activate(t.GetChild(i), true);
    }

    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }
    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null) return null;
        for (Transform t = go.transform; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        Camera main = Camera.main;
        if (main != null && (main.cullingMask & mask) != 0) return main;
        foreach (Camera cam in Camera.allCameras)
            if ((cam.cullingMask & mask) != 0) return cam;
        return null;
    }

    public static void SetLayer(GameObject go, int layer)
    {
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++) SetLayer(t.GetChild(i).gameObject, layer);
    }

    public static void Destroy(Object obj)
    {
        if (obj == null) return;
        GameObject go = obj as GameObject;
        if (go != null) go.transform.SetParent(null, false);
        Object.Destroy(obj);
    }

    // Marks an asset changed for the editor to save; a player has no editor.
    public static void SetDirty(Object obj) { }

    // "rrggbb" at the offset; each pair of hex digits is a channel.
    public static Color ParseColor(string text, int offset)
    {
        int r = HexPair(text, offset), g = HexPair(text, offset + 2), b = HexPair(text, offset + 4);
        return new Color(r / 255f, g / 255f, b / 255f);
    }

    static int HexPair(string s, int i) { return (Hex(s[i]) << 4) | Hex(s[i + 1]); }

    static int Hex(char c)
    {
        if (c >= '0' && c <= '9') return c - '0';
        if (c >= 'a' && c <= 'f') return c - 'a' + 10;
        if (c >= 'A' && c <= 'F') return c - 'A' + 10;
        return 0;
    }
}
