// Stand-in for the Unity engine (UnityEngine): Material, a shader and its named properties held in tables.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        Dictionary<string, float> m_Floats = new Dictionary<string, float>();
        Dictionary<string, Texture> m_Textures = new Dictionary<string, Texture>();
        Dictionary<string, Vector2> m_Offsets = new Dictionary<string, Vector2>();
        Dictionary<string, Vector2> m_Scales = new Dictionary<string, Vector2>();

        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            renderQueue = source.renderQueue;
            m_Colors = new Dictionary<string, Color>(source.m_Colors);
            m_Floats = new Dictionary<string, float>(source.m_Floats);
            m_Textures = new Dictionary<string, Texture>(source.m_Textures);
            m_Offsets = new Dictionary<string, Vector2>(source.m_Offsets);
            m_Scales = new Dictionary<string, Vector2>(source.m_Scales);
        }

        public Shader shader { get; set; }
        /// <summary>
        /// The queue is fixed at 2000 whatever the shader is, while Unity reports the shader's own
        /// queue until a value is set on the material.
        /// </summary>
        public int renderQueue { get; set; } = 2000;

        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => m_Offsets.TryGetValue("_MainTex", out Vector2 v) ? v : Vector2.zero; set => m_Offsets["_MainTex"] = value; }
        public Vector2 mainTextureScale { get => m_Scales.TryGetValue("_MainTex", out Vector2 v) ? v : Vector2.one; set => m_Scales["_MainTex"] = value; }

        public void SetTextureOffset(string name, Vector2 value) => m_Offsets[name] = value;
        public void SetTextureScale(string name, Vector2 value) => m_Scales[name] = value;
        public void SetColor(string name, Color value) => m_Colors[name] = value;
        public Color GetColor(string name) => m_Colors.TryGetValue(name, out Color c) ? c : Color.white;
        public void SetFloat(string name, float value) => m_Floats[name] = value;
        public float GetFloat(string name) => m_Floats.TryGetValue(name, out float f) ? f : 0f;
        public void SetInt(string name, int value) => m_Floats[name] = value;
        public int GetInt(string name) => (int)GetFloat(name);
        public void SetTexture(string name, Texture value)
        {
            if (!s_PropertyIds.Contains(name)) s_PropertyIds.Add(name);
            m_Textures[name] = value;
        }
        public Texture GetTexture(string name) => m_Textures.TryGetValue(name, out Texture t) ? t : null;
        // A property id numbers the texture property names in the order they are first set on any material.
        public Texture GetTexture(int nameID) => nameID >= 0 && nameID < s_PropertyIds.Count ? GetTexture(s_PropertyIds[nameID]) : null;
        static readonly List<string> s_PropertyIds = new List<string>();
    }
}
