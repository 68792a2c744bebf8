/*
 * Draws a beam by sampling the effect's trajectory into the LineRenderers of the spawned effect
 * object. Tick sets dirty on every frame, so Refresh runs every frame. Refresh spawns the effect
 * if it is not there yet, then FreshLink rebuilds the trajectory from the current start and end
 * positions and writes its sampled points. InitLineRenders caches the renderers and sizes them
 * once.
 */
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;
 
 
 
 
public class FRI_LinkEffect: FRI_TrajEffect
{
    protected LineRenderer[] lineRenderers = null;
    /// <summary>
    /// FreshLink writes exactly this many points and InitLineRenders sets the vertex count to it,
    /// so both must use the same value.
    /// </summary>
    protected int maxPointNum = 10;

    public FRI_LinkEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        : base(ufi, skillcontext, effectcontext)
    {

    }

    public override void Tick()
    {
        base.Tick();
        dirty = true;
    }

    public override void NormalSkillTick()
    {
    }


    

    public override void Refresh()
    {
        // An escape frame of 0 means nothing is drawn yet. dirty stays set, so the next refresh
        // tries again.
        if (null == item || 0 == escapeframe) return;

        if (null == resEffect)        
            DoEffect(item, bind);        

        FreshLink();

        dirty = false;
    }

   

    public virtual void FreshLink()
    {
        if (item == null || 0 == escapeframe) return;        

        InitLineRenders();

        if (lineRenderers != null
        && null != resTraj.traj)
        {
            resTraj.traj.StartPos = GetStartPos();
            resTraj.traj.Rotation = GetStartRot();
            resTraj.traj.EndPos = GetEndPos();
            // Init runs after the start, rotation and end are set, so the samples follow where
            // both ends are this frame.
            resTraj.traj.Init(true);
            // With fLastTime 1.0 and 10 points, samples fall at 0.1 through 1.0. The first point
            // is at one step along, not at the start.
            float delta = fxData.fLastTime / maxPointNum;
            foreach (LineRenderer lr in lineRenderers)
            {
                if (lr.enabled == false)
                    lr.enabled = true;
                for (int i = 1; i <= maxPointNum; i++)
                {
                    Vector3 point, norm;
                    resTraj.traj.Sample(i * delta, out point, out norm);
                    lr.SetPosition(i-1, point);
                }
            }
        }
    }

    public virtual void InitLineRenders()
    {
        // Caching happens only once the spawned object exists, so until then each FreshLink tries
        // again.
        if (lineRenderers == null && resEffect != null
            && null != resEffect._obj)
        {
            lineRenderers = resEffect._obj.GetComponentsInChildren<LineRenderer>();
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
}
