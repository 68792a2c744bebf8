using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;

/// <summary>
/// The touch screen's stand-in: commands typed on standard input, one a line, carried out between frames.
/// click PATH, type PATH TEXT, tap PATH, hold PATH N, show, wait N. PATH starts at a scene root or at FormRoot.
/// </summary>
public static class Touch
{
    static readonly ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
    static GameObject formRoot;
    static int waitFrames;
    static Action afterFrame;

    public static void Start(GameObject root)
    {
        formRoot = root;
        var reader = new Thread(() =>
        {
            for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) lines.Enqueue(line);
        }) { IsBackground = true };
        reader.Start();
    }

    // Runs after each frame: a touch that spans frames goes on first, then the commands up to the next wait.
    public static void BetweenFrames()
    {
        if (afterFrame != null)
        {
            Action next = afterFrame;
            afterFrame = null;
            next();
            return;
        }
        if (waitFrames > 0 && --waitFrames > 0) return;
        while (waitFrames == 0 && afterFrame == null && lines.TryDequeue(out string line))
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("[Touch] " + line);
            Run(line);
        }
    }

    static void Run(string line)
    {
        string[] parts = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = parts.Length > 1 ? parts[1].Trim() : "";
        switch (parts[0])
        {
            case "click": Click(arg); break;
            case "type": TypeText(arg); break;
            case "tap": Tap(arg); break;
            case "hold": Hold(arg); break;
            case "show": Show(); break;
            case "wait":
                if (int.TryParse(arg, out int n) && n >= 0) waitFrames = n;
                else Say("wait needs a frame count");
                break;
            default: Say("unknown command " + parts[0] + " (click, type, tap, hold, show, wait)"); break;
        }
    }

    static void Say(string text) => Console.WriteLine("[Touch] " + text);

    // A scene root or FormRoot, then children by name (inactive ones too).
    static GameObject Find(string path)
    {
        string[] names = path.Trim('/').Split('/', 2);
        GameObject root = names[0] == "FormRoot" ? formRoot : GameObject.Find("/" + names[0]);
        if (root == null) { Say("no active scene root named " + names[0]); return null; }
        if (names.Length == 1) return root;
        Transform t = root.transform.Find(names[1]);
        if (t == null) Say("nothing at " + path);
        return t != null ? t.gameObject : null;
    }

    // What NGUI's UICamera ray reaches: an active object with an enabled collider.
    static GameObject Touchable(string path)
    {
        GameObject go = Find(path);
        if (go == null) return null;
        if (!go.activeInHierarchy) { Say(path + " is not active"); return null; }
        Collider col = go.GetComponent<Collider>();
        if (col == null || !col.enabled) { Say(path + " has no enabled collider; a touch does not reach it"); return null; }
        return go;
    }

    // As NGUI's UICamera: press, release and click.
    static void Click(string path)
    {
        GameObject go = Touchable(path);
        if (go == null) return;
        UICamera.Notify(go, "OnPress", true);
        Lift(go);
    }

    // Presses the object as click does, keeps it pressed for N frames, then releases it (a press-and-hold, such as recording a voice clip).
    static void Hold(string arg)
    {
        string[] parts = arg.Split(' ', 2);
        if (parts.Length < 2 || !int.TryParse(parts[1], out int frames) || frames < 1) { Say("hold needs a path and a frame count"); return; }
        GameObject go = Touchable(parts[0]);
        if (go == null) return;
        UICamera.Notify(go, "OnPress", true);
        Release(go, frames);
    }

    static void Release(GameObject go, int frames) => afterFrame = frames > 1 ? () => Release(go, frames - 1) : () => Lift(go);

    static void Lift(GameObject go)
    {
        UICamera.Notify(go, "OnPress", false);
        UICamera.Notify(go, "OnClick", null);
    }

    static void TypeText(string arg)
    {
        string[] parts = arg.Split(' ', 2);
        GameObject go = Find(parts[0]);
        if (go == null) return;
        UIInput input = go.GetComponent<UIInput>();
        if (!go.activeInHierarchy || input == null) { Say(parts[0] + (input == null ? " has no UIInput" : " is not active")); return; }
        input.value = parts.Length > 1 ? parts[1] : "";
    }

    // Presses the pointer where the main camera sees the object (its collider's centre), for one frame, then lifts it.
    static void Tap(string path)
    {
        GameObject go = Find(path);
        if (go == null) return;
        Camera cam = Camera.main;
        if (cam == null) { Say("no camera tagged MainCamera"); return; }
        Collider col = go.GetComponent<Collider>();
        Vector3 screen = cam.WorldToScreenPoint(col != null ? col.bounds.center : go.transform.position);
        if (screen.z <= 0f) { Say(path + " is behind the main camera"); return; }
        screen.z = 0f;
        Input.SetPointer(screen, true);
        afterFrame = () => { Input.SetPointer(screen, false); waitFrames = 1; };
    }

    static void Show()
    {
        if (formRoot == null) { Say("no FormRoot"); return; }
        var open = formRoot.transform.Cast<Transform>().Where(t => t.gameObject.activeInHierarchy).ToList();
        Console.WriteLine("[show] {0} open form(s)", open.Count);
        foreach (Transform form in open)
        {
            string path = "FormRoot/" + form.name;
            Console.WriteLine(path);
            ShowWidgets(form, path);
        }
    }

    static void ShowWidgets(Transform t, string path)
    {
        var parts = new List<string>();
        foreach (Component c in t.GetComponents<Component>())
        {
            switch (c)
            {
                case UILabel l: parts.Add("UILabel \"" + Escape(l.text) + "\""); break;
                case UIInput i: parts.Add("UIInput \"" + Escape(i.value) + "\""); break;
                case UIProgressBar p: parts.Add(p.GetType().Name + " " + p.value.ToString("0.###")); break;
                case UIToggle g: parts.Add("UIToggle " + (g.value ? "on" : "off")); break;
                case UIButton b: parts.Add("UIButton " + (b.isEnabled ? "enabled" : "disabled")); break;
            }
        }
        Collider col = t.GetComponent<Collider>();
        if (col != null && col.enabled && t.GetComponent<UIButton>() == null && t.GetComponent<UIToggle>() == null) parts.Add("clickable");
        if (parts.Count > 0) Console.WriteLine("  " + path + "  " + string.Join("  ", parts));
        foreach (Transform child in t)
            if (child.gameObject.activeInHierarchy) ShowWidgets(child, path + "/" + child.name);
    }

    static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\"", "\\\"");
}
