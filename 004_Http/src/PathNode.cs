/*
 * Marker component with no data; its OnDrawGizmos draws nothing.
 */
using UnityEngine;

public class PathNode : MonoBehaviour {
    void OnDrawGizmos()
    {
    }
}
