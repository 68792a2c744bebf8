// Stand-in for the Unity engine (UnityEngine): Resources, loading files under GAME_RESOURCES_PATH, else blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<(string, Type), Object> loaded = new Dictionary<(string, Type), Object>();
        static readonly string[] textExtensions = { ".txt", ".bytes", ".xml", ".json", ".csv", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] imageExtensions = { ".png", ".jpg", ".jpeg" };

        public static Object Load(string path) => Load(path, typeof(Object));
        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path, Type systemTypeInstance)
        {
            lock (loaded)
            {
                if (!loaded.TryGetValue((path, systemTypeInstance), out Object o) || !o)
                    loaded[(path, systemTypeInstance)] = o = FromDisk(path, systemTypeInstance);
                return o;
            }
        }

        /// <summary>
        /// Nothing is unloaded here and the returned operation is already done, whereas the engine
        /// frees unreferenced assets in the background.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { progress = 1f, isDone = true };
        public static void UnloadAsset(Object assetToUnload)
        {
            lock (loaded) foreach (var key in loaded.Where(kv => kv.Value == assetToUnload).Select(kv => kv.Key).ToArray()) loaded.Remove(key);
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            lock (loaded) return Object.SceneObjects(type, true).Concat(loaded.Values.Where(o => o && type.IsInstanceOfType(o))).Distinct().ToArray();
        }

        static string Existing(string path, string[] extensions)
        {
            string root = Environment.GetEnvironmentVariable("GAME_RESOURCES_PATH");
            if (string.IsNullOrEmpty(root)) return null;
            return extensions.Select(e => Path.Combine(root, path + e)).FirstOrDefault(File.Exists);
        }

        static Object FromDisk(string path, Type type)
        {
            string name = Path.GetFileName(path);
            string text = (type == typeof(Object) || type == typeof(TextAsset)) ? Existing(path, textExtensions) : null;
            if (text != null) return new TextAsset(File.ReadAllBytes(text)) { name = name };
            // A prefab kept in Resources: one object in the bundle format (BundleReader).
            string prefab = type.IsAssignableFrom(typeof(GameObject)) ? Existing(path, new[] { ".prefab" }) : null;
            if (prefab != null) return BundleReader.Read(File.ReadAllBytes(prefab)).mainAsset;
            string image = (type == typeof(Object) || typeof(Texture).IsAssignableFrom(type) && type.IsAssignableFrom(typeof(Texture2D))) ? Existing(path, imageExtensions) : null;
            if (image != null)
            {
                var tex = new Texture2D(2, 2) { name = name };
                tex.LoadImage(File.ReadAllBytes(image));
                return tex;
            }
            // Where no file matches, this stub still returns a blank object of the asked type,
            // unlike the engine, whose Resources.Load returns null for a missing asset, so a null
            // check after Load seldom fires here.
            return Placeholder(name, type);
        }

        // A blank object of the asked type: a GameObject asset (with the component when a component is asked) or a new instance.
        internal static Object Placeholder(string name, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject))
                return new GameObject(name, true);
            if (typeof(Component).IsAssignableFrom(type))
            {
                var go = new GameObject(name, true, type);
                return go.GetComponent(type);
            }
            if (type == typeof(Texture)) type = typeof(Texture2D);
            if (type == typeof(TextAsset)) return new TextAsset(new byte[0]) { name = name };
            if (type == typeof(Texture2D)) return new Texture2D(2, 2) { name = name };
            ConstructorInfo ctor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(c => c.GetParameters().All(p => p.ParameterType != type)).OrderBy(c => c.GetParameters().Length).FirstOrDefault();
            if (ctor == null) return null;
            var o = (Object)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
            o.name = name;
            return o;
        }
    }
}
