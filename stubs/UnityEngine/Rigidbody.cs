// Stand-in for the Unity engine (UnityEngine): Rigidbody, Collision and ContactPoint; no simulation runs, values are held.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool isKinematic { get; set; }
        public bool useGravity { get; set; } = true;
    }

    public class Collision
    {
        public ContactPoint[] contacts { get; } = new ContactPoint[0];
    }

    public struct ContactPoint
    {
        public Vector3 point { get; }
        public Vector3 normal { get; }
    }
}
