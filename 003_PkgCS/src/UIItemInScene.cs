/*
 * Keeps a UI transform over a world position, scaled by scale divided by the main camera's
 * orthographic size.
 */
using UnityEngine;

public class UIItemInScene
{
    public float scale;
    public Vector3 position;
    public Transform uRoot;
    public void Update()
    {
        if (null != uRoot && uRoot.gameObject.activeSelf)
        {
            uRoot.position = Util.WorldToUIWorld(position);
            uRoot.localScale = Vector3.one*scale/Camera.main.orthographicSize;
        }
    }
}
