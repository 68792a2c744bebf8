/*
 * Component holding showGizmo and loop flags; its OnDrawGizmos draws nothing.
 */
using UnityEngine;

public class PathLine : MonoBehaviour {
	public bool showGizmo;
    public bool loop;

    void OnDrawGizmos()
    {
    }
}
