using UnityEngine;

/// <summary>
/// Points along the camera's forward. Update is public so callers can apply it immediately.
/// </summary>
public class Ground2D : MonoBehaviour
{
    void Awake()
    {
        if (null != Camera.main)
        {
            Vector3 camForward = Camera.main.transform.forward * 1.0f;
            this.transform.forward = camForward;
        }
    }

    public void Update()
    {
        if (null != Camera.main)
        {
            Vector3 camForward = Camera.main.transform.forward * 1.0f;
            this.transform.forward = camForward;
        }
    } 

    /// <summary>
    /// Height follows the x scale through a fixed ratio, so set x before calling.
    /// </summary>
    public void Init()
    {
        float whdis = 0.5633803f;

        Vector3 scale = transform.localScale;

        transform.localScale = new Vector3(scale.x, scale.x * whdis, 1);
    }
}
