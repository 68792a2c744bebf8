// Stand-in for the Unity engine (UnityEngine): Mesh, vertex data held in memory.
namespace UnityEngine
{
    public class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0];

        public Vector3[] vertices { get => (Vector3[])m_Vertices.Clone(); set { m_Vertices = value ?? new Vector3[0]; RecalculateBounds(); } }
        /// <summary>
        /// Unlike Unity, which hands out a copy on each read, these return the stored array itself,
        /// and triangles are not checked against the vertices.
        /// </summary>
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get; set; } = new Color[0];
        public Vector3[] normals { get; set; } = new Vector3[0];
        public Bounds bounds { get; set; }
        public int vertexCount => m_Vertices.Length;

        public void Clear() { m_Vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; colors = new Color[0]; normals = new Vector3[0]; bounds = default; }

        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = default; return; }
            Bounds b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (Vector3 v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }

    }
}
