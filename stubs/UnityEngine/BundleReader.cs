// Stand-in for the Unity engine (UnityEngine): BundleReader (not in Unity), builds an AssetBundle from the stand-in's JSON bundle format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    internal static class BundleReader
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        // What a field value is read against: the nodes of the object being built and the whole bundle.
        sealed class Context
        {
            public string name;
            public AssetBundle bundle;
            public Dictionary<string, GameObject> nodes;
        }

        /// <summary>
        /// A bundle built by Unity's own tools is binary, so it fails to parse here: the error is
        /// logged and null is returned.
        /// </summary>
        internal static AssetBundle Read(byte[] data)
        {
            int bom = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            JsonDocument doc;
            try { doc = JsonDocument.Parse(new ReadOnlyMemory<byte>(data, bom, data.Length - bom)); }
            catch (JsonException e) { Debug.LogError("AssetBundle: not a bundle: " + e.Message); return null; }
            using (doc)
            {
                var bundle = new AssetBundle();
                var fields = new List<Action>();
                if (doc.RootElement.TryGetProperty("objects", out JsonElement objects))
                    foreach (JsonProperty o in objects.EnumerateObject())
                    {
                        bundle.assets[o.Name] = Create(new Context { name = o.Name, bundle = bundle }, o.Value, fields);
                        bundle.main ??= o.Name;
                    }
                if (doc.RootElement.TryGetProperty("main", out JsonElement main)) bundle.main = main.GetString();
                // Field values are set once every object, node and component exists, so that references find them.
                foreach (Action set in fields) set();
                return bundle;
            }
        }

        static Object Create(Context cx, JsonElement o, List<Action> fields)
        {
            string type = o.TryGetProperty("type", out JsonElement t) ? t.GetString() : "GameObject";
            if (type == "TextAsset")
            {
                string text = o.TryGetProperty("json", out JsonElement json) ? json.GetRawText() : o.TryGetProperty("text", out JsonElement s) ? s.GetString() : "";
                return new TextAsset(Encoding.UTF8.GetBytes(text)) { name = cx.name };
            }
            if (type != "GameObject")
            {
                Type blank = FindType(type, typeof(Object));
                if (blank == null) Debug.LogError("AssetBundle " + cx.name + ": no engine type " + type);
                Object made = blank == null ? null : Resources.Placeholder(cx.name, blank);
                // Its own values (a material's texture ...), set with the others once every object exists.
                if (made != null && o.TryGetProperty("fields", out JsonElement values)) fields.Add(() => SetFields(made, values, cx));
                return made;
            }
            var root = new GameObject(cx.name, true);
            cx.nodes = new Dictionary<string, GameObject> { [""] = root };
            if (!o.TryGetProperty("nodes", out JsonElement nodes)) return root;
            foreach (JsonProperty n in nodes.EnumerateObject())
            {
                GameObject go = Node(cx.nodes, n.Name);
                foreach (JsonProperty k in n.Value.EnumerateObject())
                {
                    JsonElement v = k.Value;
                    switch (k.Name)
                    {
                        case "active": if (!v.GetBoolean()) go.SetActive(false); break;
                        case "tag": go.tag = v.GetString(); break;
                        case "layer": go.layer = v.ValueKind == JsonValueKind.String ? LayerMask.NameToLayer(v.GetString()) : v.GetInt32(); break;
                        case "position": go.transform.localPosition = (Vector3)Value(v, typeof(Vector3), cx); break;
                        case "scale": go.transform.localScale = (Vector3)Value(v, typeof(Vector3), cx); break;
                        default:
                            Type ct = FindType(k.Name, typeof(Component));
                            if (ct == null) { Debug.LogError("AssetBundle " + cx.name + ": no component type " + k.Name + " (node \"" + n.Name + "\")"); break; }
                            Component c = typeof(Transform).IsAssignableFrom(ct) ? go.transform : go.AddComponent(ct);
                            fields.Add(() => SetFields(c, v, cx));
                            break;
                    }
                }
            }
            return root;
        }

        // The node at a path, its parents made first where they are missing.
        static GameObject Node(Dictionary<string, GameObject> nodes, string path)
        {
            if (nodes.TryGetValue(path, out GameObject go)) return go;
            int slash = path.LastIndexOf('/');
            GameObject parent = Node(nodes, slash < 0 ? "" : path.Substring(0, slash));
            go = new GameObject(path.Substring(slash + 1), true);
            go.transform.Link(parent.transform);
            return nodes[path] = go;
        }

        static void SetFields(object target, JsonElement values, Context cx)
        {
            foreach (JsonProperty f in values.EnumerateObject())
            {
                if (f.Value.ValueKind == JsonValueKind.Null) continue;
                try
                {
                    if (!Member(target.GetType(), f.Name, out Type type, out Action<object, object> set))
                        throw new MissingMemberException("no field or settable property of that name");
                    set(target, Value(f.Value, type, cx));
                }
                catch (Exception e)
                {
                    Debug.LogError("AssetBundle " + cx.name + ": " + target.GetType().Name + "." + f.Name + ": " + (e.InnerException ?? e).Message);
                }
            }
        }

        // A field (any access, up the class chain), else a settable property.
        static bool Member(Type type, string name, out Type memberType, out Action<object, object> set)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members);
                if (f != null) { memberType = f.FieldType; set = f.SetValue; return true; }
            }
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperties(Members).FirstOrDefault(x => x.Name == name && x.CanWrite && x.GetIndexParameters().Length == 0);
                if (p != null) { memberType = p.PropertyType; set = p.SetValue; return true; }
            }
            memberType = null; set = null;
            return false;
        }

        static object Value(JsonElement e, Type t, Context cx)
        {
            if (e.ValueKind == JsonValueKind.Null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
            if (t.IsEnum) return e.ValueKind == JsonValueKind.Number ? Enum.ToObject(t, e.GetInt64()) : Enum.Parse(t, e.GetString(), true);
            if (t.IsPrimitive) return Convert.ChangeType(e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText(), t, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(t)) return Reference(e.GetString(), t, cx);
            if (t.Name == "EventDelegate") return Call(e, t, cx);
            if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Type et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                object[] items = e.EnumerateArray().Select(x => Value(x, et, cx)).ToArray();
                if (!t.IsArray)
                {
                    var list = (IList)Activator.CreateInstance(t);
                    foreach (object x in items) list.Add(x);
                    return list;
                }
                Array a = Array.CreateInstance(et, items.Length);
                for (int i = 0; i < items.Length; i++) a.SetValue(items[i], i);
                return a;
            }
            if (e.ValueKind == JsonValueKind.Array)
            {
                // Vector2/3/4, Quaternion, Color, Color32, Rect: the constructor that takes that many numbers.
                JsonElement[] n = e.EnumerateArray().ToArray();
                ConstructorInfo ctor = t.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == n.Length && c.GetParameters().All(p => p.ParameterType.IsPrimitive));
                if (ctor == null) throw new FormatException(t.Name + " takes no " + n.Length + " numbers");
                return ctor.Invoke(ctor.GetParameters().Select((p, i) => Value(n[i], p.ParameterType, cx)).ToArray());
            }
            object o = Activator.CreateInstance(t, true);
            SetFields(o, e, cx);
            return o;
        }

        // A path inside the same object: the node, its Transform or its component of the type; other engine objects by name in the bundle.
        static Object Reference(string path, Type t, Context cx)
        {
            if (!typeof(Component).IsAssignableFrom(t) && !t.IsAssignableFrom(typeof(GameObject)))
                return cx.bundle.assets.TryGetValue(path, out Object asset) && t.IsInstanceOfType(asset) ? asset : throw new ArgumentException("no " + t.Name + " named \"" + path + "\" in the bundle");
            if (cx.nodes == null || !cx.nodes.TryGetValue(path, out GameObject go)) throw new ArgumentException("no node \"" + path + "\"");
            if (t.IsAssignableFrom(typeof(GameObject))) return go;
            return go.GetComponent(t) ?? throw new ArgumentException("node \"" + path + "\" has no " + t.Name);
        }

        // { "target": PATH, "method": NAME, "component": TYPE }: the script on that node that has the method.
        static object Call(JsonElement e, Type t, Context cx)
        {
            string method = e.GetProperty("method").GetString();
            var go = (GameObject)Reference(e.GetProperty("target").GetString(), typeof(GameObject), cx);
            MonoBehaviour target = e.TryGetProperty("component", out JsonElement c)
                ? go.GetComponent(FindType(c.GetString(), typeof(Component)) ?? throw new ArgumentException("no component type " + c.GetString())) as MonoBehaviour
                : go.GetComponents<MonoBehaviour>().FirstOrDefault(b => HasMethod(b.GetType(), method));
            if (target == null) throw new ArgumentException("no script on \"" + e.GetProperty("target").GetString() + "\" with a method " + method);
            return Activator.CreateInstance(t, target, method);
        }

        // A method that EventDelegate can call: no parameters, or only ones with defaults.
        static bool HasMethod(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.GetMethods(Members).Any(m => m.Name == name && m.GetParameters().All(p => p.HasDefaultValue || !p.ParameterType.IsValueType))) return true;
            return false;
        }

        // An engine or script type by full or simple name, from the loaded assemblies and those they reference.
        internal static Type FindType(string name, Type baseType)
        {
            lock (types)
            {
                if (!types.TryGetValue(name, out Type found))
                {
                    found = Search(AppDomain.CurrentDomain.GetAssemblies(), name) ?? Search(Referenced(), name);
                    if (found != null) types[name] = found;
                }
                return found != null && baseType.IsAssignableFrom(found) ? found : null;
            }
        }

        static Type Search(IEnumerable<Assembly> assemblies, string name)
        {
            Type[] all = assemblies.Where(a => a == typeof(Object).Assembly || a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine")).SelectMany(a =>
            {
                try { return a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); }
            }).Where(x => typeof(Object).IsAssignableFrom(x) && !x.IsGenericTypeDefinition).ToArray();
            return all.FirstOrDefault(x => x.FullName == name) ?? all.FirstOrDefault(x => x.Name == name);
        }

        static IEnumerable<Assembly> Referenced()
        {
            var seen = new Dictionary<string, Assembly>();
            var todo = new Stack<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (todo.Count > 0)
            {
                Assembly a = todo.Pop();
                if (!seen.TryAdd(a.GetName().Name, a)) continue;
                foreach (AssemblyName r in a.GetReferencedAssemblies())
                    if (!seen.ContainsKey(r.Name) && !r.Name.StartsWith("System") && !r.Name.StartsWith("Microsoft") && r.Name != "netstandard" && r.Name != "mscorlib")
                        try { todo.Push(Assembly.Load(r)); } catch (Exception) { }
            }
            return seen.Values;
        }
    }
}
