/*
 * Draws a straight beam with a coroutine. The beam runs from the source's named bone, or from the
 * start position, to the target's "hurt_m" mount point, and is redrawn every frame until fLastTime
 * has passed since the effect's start time. DoAwake caches the child LineRenderers and sets their
 * vertex counts. AysLink depends on that cache and draws nothing without it.
 */
using System.Collections;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
using System;
using System.Collections.Generic;

public class LinkEffect : BaseEffect
{
    LineRenderer[] lineRenderers = null;
    int maxPointNum = 50;

    public override void StartEffect(EffectInfo info, ResEffectCryptoInfo fxdata,int extype = 0)
    {
        StartCoroutine(
            AysLink(
            info,fxdata,extype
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

    public IEnumerator AysLink(EffectInfo info, ResEffectCryptoInfo fxdata,int extype)
    {
        // Time already spent since the effect's start is counted first. An effect started 0.3 s
        // ago with fLastTime 1 draws for only about 0.7 s more.
        float elapsed = SingletonObj<LevelMgr>.Get().nowLevelTime - info.startTime;
        while (elapsed < fxdata.fLastTime)
        {
            elapsed += Time.deltaTime;
            Vector3 enPos = Vector3.zero;
            // A NaN x marks "no end point". If there is no target, nothing is drawn that frame,
            // but the loop keeps running.
            enPos.x = float.NaN;
            if ( null != info.targetActor)
            {
                // If the target has no "hurt_m" mount point, the beam ends at the target's
                // transform position.
                if(!info.targetActor.GetMountPointPos("hurt_m", out enPos))
                     enPos = info.targetActor.cashTransform.position;
            }            
            Vector3 stPos = Vector3.zero;
            // An empty or null bone name uses startPos, and so does a bone that the source cannot
            // find.
            if (null != info.boneName && !info.boneName.Equals(""))
            {
                if (!info.srcActor.GetMountPointPos(info.boneName, out stPos))
                     stPos = info.startPos;
            }
            else             
                stPos = info.startPos;

            if (!float.IsNaN(enPos.x))
            {
                if (null != lineRenderers)
                {
                    foreach (LineRenderer lr in lineRenderers)
                    {
                        if (lr.enabled == false)
                            lr.enabled = true;
                        for (int i = 1; i <= maxPointNum; i++)
                        {
                            // Point i sits i/50 of the way along. i=1 is at 2%, i=50 lands on the
                            // end, and the start point itself is never written.
                            Vector3 point = stPos + (enPos - stPos) * ((float)i / (float)maxPointNum); ;
                            lr.SetPosition(i - 1, point);
                        }
                    }
                }
            }
            
            // Waits one frame, so both ends are read again on each pass and the beam follows
            // moving actors.
            yield return 0;
        }       
    }
}
