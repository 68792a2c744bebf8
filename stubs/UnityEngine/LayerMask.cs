// Stand-in for the Unity engine (UnityEngine): LayerMask, the layer-name table.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct LayerMask
    {
        // The engine's built-in layers; the project's own layers (set in the editor, absent here) take the free
        // user slots 8..31 in the order they are first asked for.
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null };
        static readonly Dictionary<string, int> s_Layers = new Dictionary<string, int>();

        static LayerMask() { for (int i = 0; i < s_Names.Length; i++) if (s_Names[i] != null) s_Layers[s_Names[i]] = i; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName)) return -1;
            lock (s_Layers)
            {
                if (s_Layers.TryGetValue(layerName, out int layer)) return layer;
                int next = 8 + (s_Layers.Count - 5);
                if (next > 31) return -1;
                s_Layers[layerName] = next;
                return next;
            }
        }
    }
}
