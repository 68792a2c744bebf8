// Stand-in for the Unity engine (UnityEngine): Light, LightType and PrimitiveType; settings held.
namespace UnityEngine
{
    public enum LightType { Spot, Directional, Point, Area }
    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public int cullingMask { get; set; } = -1;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
    }
}
