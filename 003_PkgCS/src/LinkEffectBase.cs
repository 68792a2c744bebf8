/*
 * Redraws a beam between two GameObjects every frame by rewriting the positions on each
 * LineRenderer under this object. AysLink uses the renderers that DoAwake cached and sized, and
 * draws nothing if that cache is null.
 */
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Draws a straight beam between two objects for duration seconds, then hides its own object.
/// </summary>
public class LinkEffectBase : UBehaviorEx
{
    LineRenderer[] lineRenderers = null;
    /// <summary>
    /// Vertex count set on each renderer. AysLink writes exactly this many points.
    /// </summary>
    int maxPointNum = 50;

    /// <summary>
    /// Each call starts a separate coroutine, so calls that overlap both write to the same
    /// renderers.
    /// </summary>
    public void StartEffect(float duration, GameObject fromObj, GameObject toObj)
    {
        StartCoroutine(
            AysLink(
            duration, fromObj, toObj
            ));
    }

    public override void DoAwake()
    {
        if (null == lineRenderers)
        {
            lineRenderers = GetComponentsInChildren<LineRenderer>();
            if (null != lineRenderers)
            {
                foreach (LineRenderer lr in lineRenderers)
                {
                    lr.SetVertexCount(maxPointNum);
                    lr.useWorldSpace = true;
                }
            }
        }
    }

    public IEnumerator AysLink(float duration, GameObject fromObj, GameObject toObj)
    {
        float elapsed = 0;
        // A duration of 0 or less skips the loop, and the object is hidden at once.
        while (elapsed < duration)        
        {            
            elapsed += Time.deltaTime;                

            if (null != lineRenderers)
            {
                foreach (LineRenderer lr in lineRenderers)
                {
                    if (lr.enabled == false)
                        lr.enabled = true;
                    for (int i = 1; i <= maxPointNum; i++)
                    {
                        // Both transforms are read every frame, so the beam follows the objects as
                        // they move. Point i is i/50 of the way, from 2% at i=1 to the end at
                        // i=50.
                        Vector3 point = fromObj.transform.position + (toObj.transform.position - fromObj.transform.position) * ((float)i / (float)maxPointNum); ;
                        lr.SetPosition(i-1, point);
                    }
                }
            }  

            yield return 0;
        }

        // Runs only after the loop has counted past duration.
        gameObject.SetActive(false);
    }
}
