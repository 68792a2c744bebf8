/*
 * Marker component whose OnDrawGizmos is empty, so it draws nothing.
 */
using UnityEngine;

public class ScenPointRoot : MonoBehaviour
{
    void OnDrawGizmos()
    {

    }
}
