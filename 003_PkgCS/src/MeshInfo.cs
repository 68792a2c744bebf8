using UnityEngine;

/// <summary>
/// Display settings on a model prefab: the colour and multiplier of its show shader, and the
/// effects ("a,b") to attach to its bones ("x,y"), paired by index.
/// </summary>
public class MeshInfo : MonoBehaviour
{
    public Color color = Color.white;
    public float value = 1f;
    public string boneName;
    public string effectname;
}
