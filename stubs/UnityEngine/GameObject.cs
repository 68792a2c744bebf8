// Stand-in for the Unity engine (UnityEngine): GameObject, a named, tagged, activatable holder of components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        Transform tr;
        bool activeSelfValue = true;
        internal bool activeState, isAsset, keepOnLoad;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, Type.EmptyTypes) { }
        public GameObject(string name, params Type[] components) : this(name, false, components) { }

        // isAsset: a loaded prefab or placeholder, outside the scene (no callbacks, not found by Find).
        internal GameObject(string name, bool isAsset, params Type[] components)
        {
            this.name = name;
            this.isAsset = isAsset;
            Type trType = components.FirstOrDefault(t => typeof(Transform).IsAssignableFrom(t)) ?? typeof(Transform);
            tr = (Transform)Attach(trType);
            if (!isAsset) { EngineLoop.objects.Add(this); activeState = true; }
            foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        /// <summary>
        /// Any value is kept here, where Unity accepts only layers 0 to 31 and logs an error for
        /// any other.
        /// </summary>
        public int layer { get; set; }
        /// <summary>
        /// Any string is taken as a tag here, where Unity throws when the tag is not defined in the
        /// project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool CompareTag(string tag) => this.tag == tag;
        public bool activeSelf => activeSelfValue;
        public bool activeInHierarchy => activeSelfValue && (tr.parent == null || tr.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            RefreshActive();
        }

        // Runs the activation callbacks of this subtree where activeInHierarchy changed.
        internal void RefreshActive()
        {
            if (destroyed) return;
            bool now = activeInHierarchy && !isAsset;
            if (now != activeState)
            {
                activeState = now;
                foreach (Component c in comps.ToArray())
                    if (!c.destroyed && activeState == now) c.OnActiveChanged(now);
            }
            foreach (Transform child in tr.children.ToArray()) child.gameObject.RefreshActive();
        }

        Component Attach(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            comps.Add(c);
            if (c is MonoBehaviour mb && !isAsset) EngineLoop.behaviours.Add(mb);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type componentType)
        {
            Component c = Attach(componentType);
            if (activeState) c.OnActiveChanged(true);
            return c;
        }

        public T GetComponent<T>() { foreach (Component c in comps) if (c is T t) return t; return default; }
        public Component GetComponent(Type type) => comps.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => comps.FirstOrDefault(c => c.GetType().Name == type);
        public T[] GetComponents<T>() => comps.OfType<T>().ToArray();
        public Component[] GetComponents(Type type) => comps.Where(type.IsInstanceOfType).ToArray();

        IEnumerable<Component> InChildren(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            foreach (Component c in comps.ToArray()) yield return c;
            foreach (Transform child in tr.children.ToArray())
                foreach (Component c in child.gameObject.InChildren(includeInactive)) yield return c;
        }

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => InChildren(includeInactive).OfType<T>().FirstOrDefault();
        public Component GetComponentInChildren(Type type) => InChildren(false).FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => InChildren(includeInactive).OfType<T>().ToArray();
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { result.Clear(); result.AddRange(InChildren(includeInactive).OfType<T>()); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) => InChildren(includeInactive).Where(type.IsInstanceOfType).ToArray();

        IEnumerable<Component> InParent(bool includeInactive)
        {
            for (Transform t = tr; t != null; t = t.parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                    foreach (Component c in t.gameObject.comps.ToArray()) yield return c;
        }

        public T GetComponentInParent<T>() => InParent(false).OfType<T>().FirstOrDefault();
        public Component GetComponentInParent(Type type) => InParent(false).FirstOrDefault(type.IsInstanceOfType);
        public T[] GetComponentsInParent<T>(bool includeInactive = false) => InParent(includeInactive).OfType<T>().ToArray();

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => Send(new[] { this }, methodName, value, options);
        public void BroadcastMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
            Send(InChildren(false).Select(c => c.go).Distinct(), methodName, value, options);

        static void Send(IEnumerable<GameObject> targets, string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (GameObject g in targets.ToArray())
                foreach (MonoBehaviour b in g.comps.OfType<MonoBehaviour>().ToArray())
                    if (EngineLoop.Find(b.GetType(), methodName) != null) { received = true; EngineLoop.Call(b, methodName, value, true); }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            string[] path = name.Trim('/').Split('/');
            foreach (GameObject g in EngineLoop.objects.ToArray())
            {
                if (g.destroyed || !g.activeInHierarchy || g.name != path[path.Length - 1]) continue;
                Transform t = g.tr;
                int i = path.Length - 1;
                while (i > 0 && t.parent != null && t.parent.name == path[i - 1]) { t = t.parent; i--; }
                if (i == 0 && (!name.StartsWith("/") || t.parent == null)) return g;
            }
            return null;
        }

        /// <summary>
        /// Every type but Cube, Capsule and Cylinder gets a MeshCollider here, so a Sphere gets one
        /// too, where Unity gives a Sphere a SphereCollider.
        /// </summary>
        public static GameObject CreatePrimitive(PrimitiveType type) =>
            new GameObject(type.ToString(), typeof(MeshFilter), typeof(MeshRenderer),
                type == PrimitiveType.Cube ? typeof(BoxCollider) : type == PrimitiveType.Capsule || type == PrimitiveType.Cylinder ? typeof(CapsuleCollider) : typeof(MeshCollider));

        // Copies this subtree (objects, transforms, components) without callbacks; map holds original -> copy.
        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            var copy = new GameObject(name, false, tr.GetType()) { layer = layer, tag = tag, activeSelfValue = activeSelfValue };
            map[this] = copy;
            map[tr] = copy.tr;
            copy.tr.localPosition = tr.localPosition;
            copy.tr.localRotation = tr.localRotation;
            copy.tr.localScale = tr.localScale;
            foreach (Component c in comps) if (c != tr) map[c] = copy.Attach(c.GetType());
            copy.activeState = false;
            foreach (Transform child in tr.children)
                child.gameObject.CloneTree(map).tr.Link(copy.tr);
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            activeSelfValue = false;
            RefreshActive();
            foreach (Transform child in tr.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in comps.ToArray()) c.DestroyNow();
            tr.SetParent(null, false);
            EngineLoop.objects.Remove(this);
            destroyed = true;
        }
    }
}
