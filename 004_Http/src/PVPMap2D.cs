/*
 * Map image that faces along the camera's forward, takes its size from the parent's BoxCollider,
 * and can be tinted temporarily. PushColor saves the current material colour on a stack before
 * applying the new one. PopColor restores the last saved colour, and ClearColors returns to the
 * first saved one and empties the stack.
 */
using UnityEngine;
using System.Collections.Generic;

public class PVPMap2D : MonoBehaviour
{
    private MeshRenderer render;
    private List<Color> colors = new List<Color>();

    void Awake()
    {
        if (null != Camera.main)
        {
            this.transform.forward = Camera.main.transform.forward;

            Init();
        }
    }

    public void Update()
    {
        if (null != Camera.main)
        {
            this.transform.forward = Camera.main.transform.forward;
        }
    }

    /// <summary>
    /// Requires a parent with a BoxCollider and a MeshRenderer on this object; raising the render
    /// queue by one draws it after other objects in the same queue.
    /// </summary>
    public void Init()
    {
        Vector3 scale           = transform.localScale;
        BoxCollider boxCollider = transform.parent.GetComponent<BoxCollider>();
        render                  = GetComponent<MeshRenderer>();
        render.material.renderQueue += 1;

        float whdis = 0.89495367f;
        
        // The collider centre is added to the parent position without the parent's rotation or
        // scale. It is then shifted along this object's own axes, which Awake has already aligned
        // with the camera.
        transform.position  = boxCollider.center + transform.parent.position;
        transform.position += transform.forward * -4.5f;
        transform.position += transform.up * -1.2f;
        transform.localScale = new Vector3(boxCollider.size.x, boxCollider.size.x * whdis, 1);
    }

    public void PushColor(Color color)
    {
        if (null != render)
        {
            Color curColor = render.material.color;
            colors.Add(curColor);

            render.material.color = color;
        }
    }

    public void PopColor()
    {
        if (colors.Count > 0 && null != render)
        {
            Color color = colors[colors.Count - 1];
            render.material.color = color;

            colors.RemoveAt(colors.Count - 1);
        }
    }

    public void ClearColors()
    { 
        if (colors.Count > 0 && null != render)
        {
            render.material.color = colors[0];
            colors.Clear();
        }
    }
}
