// Stand-in for NGUI: UIRoot, the top of a UI hierarchy; Broadcast sends a message to every UI under a root.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    static readonly List<UIRoot> list = new List<UIRoot>();

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    public static void Broadcast(string funcName)
    {
        foreach (UIRoot root in list.ToArray())
            if (root != null) root.BroadcastMessage(funcName, null, SendMessageOptions.DontRequireReceiver);
    }
}
