// Stand-in for the Unity engine (UnityEngine): Physics ray queries against the colliders that exist (their bounds).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            bool found = false;
            foreach (RaycastHit h in RaycastAll(ray, maxDistance, layerMask))
                if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
            return found;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit>();
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                // Rays test each collider's bounds box here, whereas Unity tests the collider's
                // own shape.
                if (c.bounds.IntersectRay(ray, out float d) && d <= maxDistance)
                    hits.Add(new RaycastHit { point = ray.GetPoint(d), distance = d, collider = c });
            }
            return hits.ToArray();
        }
    }
}
