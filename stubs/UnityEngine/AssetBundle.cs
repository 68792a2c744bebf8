// Stand-in for the Unity engine (UnityEngine): AssetBundle, opened from bytes; its assets are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        readonly Dictionary<(string, Type), Object> assets = new Dictionary<(string, Type), Object>();

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) => binary == null || binary.Length == 0 ? null : new AssetBundle();

        public Object mainAsset => Load(name);
        public Object Load(string name) => Load(name, typeof(Object));
        public Object Load(string name, Type type)
        {
            if (!assets.TryGetValue((name, type), out Object o) || !o)
                assets[(name, type)] = o = Resources.Placeholder(Path.GetFileNameWithoutExtension(name), type);
            return o;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in assets.Values) if (o) o.DestroyNow();
            assets.Clear();
            destroyed = true;
        }
    }
}
