/*
 * Holds showDir and gizmosColor settings; its OnDrawGizmos draws nothing.
 */
using UnityEngine;

public class ScenePoint : MonoBehaviour
{
    public bool showDir = false;
    public Color gizmosColor = Color.blue;

    void OnDrawGizmos()
    {
    }
}
