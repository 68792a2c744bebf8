// Stand-in for the Unity engine (UnityEngine): AssetBundle, the named objects of a bundle in the stand-in's own format (BundleReader).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        internal readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
        internal string main;

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) => binary == null || binary.Length == 0 ? null : BundleReader.Read(binary);

        public Object mainAsset => main == null ? null : Load(main);
        public Object Load(string name) => Load(name, typeof(Object));

        // The named object when it is of the asked type; a GameObject asked as a component type gives that component of its root.
        public Object Load(string name, Type type)
        {
            if (destroyed || name == null || !assets.TryGetValue(name, out Object o) || !o) return null;
            if (type.IsInstanceOfType(o)) return o;
            return o is GameObject go && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects) foreach (Object o in assets.Values) if (o) o.DestroyNow();
            assets.Clear();
            destroyed = true;
        }
    }
}
