// Stand-in for the Unity engine (UnityEngine): Collider and its shapes, held values and world bounds for Physics.
namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        // Local box of the shape; the world bounds enclose it after the transform.
        internal virtual Bounds LocalBounds => new Bounds(Vector3.zero, Vector3.one);

        public Bounds bounds => transform.TransformBounds(LocalBounds);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds LocalBounds => new Bounds(center, size);
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
        internal override Bounds LocalBounds
        {
            get
            {
                Vector3 s = Vector3.one * (radius * 2f);
                s[direction] = Mathf.Max(height, radius * 2f);
                return new Bounds(center, s);
            }
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        internal override Bounds LocalBounds => sharedMesh != null ? sharedMesh.bounds : base.LocalBounds;
    }
}
