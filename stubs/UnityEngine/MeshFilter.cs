// Stand-in for the Unity engine (UnityEngine): MeshFilter, the mesh a renderer would draw.
namespace UnityEngine
{
    public class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }

        // Like the engine: reading gives this filter its own copy of a shared mesh.
        bool m_Own;
        public Mesh mesh
        {
            get
            {
                if (!m_Own) { sharedMesh = sharedMesh != null ? Object.Instantiate(sharedMesh) : new Mesh(); m_Own = true; }
                return sharedMesh;
            }
            set { sharedMesh = value; m_Own = true; }
        }
    }
}
