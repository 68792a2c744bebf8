// Stand-in for the Unity engine (UnityEngine): Renderer and its kinds; nothing is drawn, what is set is held.
namespace UnityEngine
{
    public class Renderer : Component
    {
        Material m_Shared;
        bool m_Instanced;

        public bool enabled { get; set; } = true;
        public bool castShadows { get; set; } = true;
        public bool receiveShadows { get; set; } = true;
        public int sortingLayerID { get; set; }

        public Material sharedMaterial { get => m_Shared; set { m_Shared = value; m_Instanced = false; } }

        // Like the engine: the first read gives this renderer its own copy of the shared material.
        public Material material
        {
            get
            {
                if (!m_Instanced || m_Shared == null)
                {
                    m_Shared = m_Shared != null ? new Material(m_Shared) { name = m_Shared.name + " (Instance)" } : new Material((Shader)null);
                    m_Instanced = true;
                }
                return m_Shared;
            }
            set { m_Shared = value; m_Instanced = true; }
        }

        // World box of the mesh (from a MeshFilter or a skinned mesh) or a point at the object.
        public Bounds bounds
        {
            get
            {
                Mesh mesh = this is SkinnedMeshRenderer s ? s.sharedMesh : GetComponent<MeshFilter>()?.sharedMesh;
                return mesh == null ? new Bounds(transform.position, Vector3.zero) : transform.TransformBounds(mesh.bounds);
            }
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
    }

    public class LineRenderer : Renderer
    {
        Vector3[] m_Positions = new Vector3[0];

        public bool useWorldSpace { get; set; } = true;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;

        public int positionCount
        {
            get => m_Positions.Length;
            set => System.Array.Resize(ref m_Positions, value);
        }
        public void SetVertexCount(int count) => positionCount = count;
        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
        public Vector3 GetPosition(int index) => m_Positions[index];
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        /// <summary>
        /// Clear has an empty body, since this stub keeps no trail points; in Unity it removes
        /// every point the trail has laid down so far.
        /// </summary>
        public void Clear() { }
    }
}
