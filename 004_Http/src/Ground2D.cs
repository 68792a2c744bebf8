/*
 * Keeps the ground image turned to the main camera's forward every frame; Init sets the height to
 * the current x scale times a fixed factor.
 */
using UnityEngine;

public class Ground2D : MonoBehaviour
{
    void Awake()
    {
        if (null != Camera.main)
        {
            this.transform.forward = Camera.main.transform.forward;
        }
    }

    public void Update()
    {
        if (null != Camera.main)
        {
            this.transform.forward = Camera.main.transform.forward;
        }
    } 

    public void Init()
    {
        float whdis = 0.5633803f;

        Vector3 scale = transform.localScale;

        transform.localScale = new Vector3(scale.x, scale.x * whdis, 1);
    }
}
