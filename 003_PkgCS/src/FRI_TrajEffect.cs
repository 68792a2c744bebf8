using UnityEngine;

/// <summary>
/// An effect that moves along the trajectory named by fxData.trajName, from the caster's bone to
/// the target, between fxData's start and last times. When it ends it shows the "_end" effect at
/// the landing point unless EndEffect is turned off.
/// </summary>
public class FRI_TrajEffect : FRI_BaseEffect
{
    protected ResTraj resTraj = null;
    protected bool EndEffect = true;

    public FRI_TrajEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        : base(ufi, skillcontext, effectcontext)
    {
        bind = false;
        InitTraj();
    }

    protected void InitTraj()
    {
        if (null != resTraj || null == fxData || string.IsNullOrEmpty(fxData.trajName))
            return;
        resTraj = Util.LoadTrajectoryImmediate(fxData.trajName);
        if (null != resTraj && null != resTraj.traj)
        {
            if (fxData.fLastTime > 0)
                resTraj.traj.LiveTime = fxData.fLastTime;
            resTraj.traj.StartPos = GetStartPos();
            resTraj.traj.Rotation = GetStartRot();
            resTraj.traj.EndPos = GetEndPos();
            resTraj.traj.Init(true);
            postion = resTraj.traj.StartPos;
        }
    }

    public Vector3 GetStartPos()
    {
        if (Util.IsValidVector3(effectContext.startPos))
            return effectContext.startPos;
        Vector3 pos = Vector3.zero;
        Actor3D src = effectContext.srcActor;
        if (null == src)
            return pos;
        if (!src.GetMountPointPos(fxData.boneName, out pos))
            pos = src.cashTransform.position;
        return pos;
    }

    public Quaternion GetStartRot()
    {
        Vector3 dir = Util.IsValidVector3(effectContext.startDir) ? effectContext.startDir : GetEndPos() - GetStartPos();
        if (!Util.IsValidVector3(dir) || dir.sqrMagnitude <= 0)
            return null != effectContext.srcActor ? effectContext.srcActor.cashTransform.rotation : Quaternion.identity;
        return Quaternion.LookRotation(dir);
    }

    /// <summary>
    /// The target's "hurt_m" bone, else its place, else the target position of the context.
    /// </summary>
    public Vector3 GetEndPos()
    {
        Actor3D target = effectContext.targetActor;
        if (null != target)
        {
            Vector3 pos;
            if (!target.GetMountPointPos("hurt_m", out pos))
                pos = target.cashTransform.position;
            return pos;
        }
        return effectContext.targetPos;
    }

    public override void Tick()
    {
        base.Tick();
        TickTraj(escapeframe);
        if (EndEffect && null != fxData && escapeframe == fxData.uLastFrame && Util.IsValidVector3(postion))
        {
            ResEffectCryptoInfo endfx = new ResEffectCryptoInfo(fxData.meshName, fxData.boneName, fxData.effectName + "_end", fxData.bundleName + "_end", Assets.Scripts.Framework.ResDataModule.EEffectType.eSkill);
            Actor3D holder = null != effectContext.targetActor ? effectContext.targetActor : effectContext.srcActor;
            if (null != holder)
                holder.DoEffect(endfx, postion, -1, 1f, true);
        }
    }

    /// <summary>
    /// Samples the trajectory at the time of the frame, following a moving target.
    /// </summary>
    public virtual void TickTraj(ulong frame)
    {
        if (null == resTraj || null == resTraj.traj || null == fxData)
            return;
        if (frame < fxData.uBFrame || frame > fxData.uLastFrame)
            return;
        resTraj.traj.EndPos = GetEndPos();
        resTraj.traj.Init(false);
        Vector3 pos, dir;
        resTraj.traj.Sample((frame - fxData.uBFrame) * Const.timePerFrame, out pos, out dir);
        postion = pos;
        if (dir.sqrMagnitude > 0)
            rotation = Quaternion.LookRotation(dir);
        dirty = true;
    }
}
