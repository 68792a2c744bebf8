using UnityEngine;

/// <summary>
/// A frame-driven skill effect: it counts the frames of its controller since it was created, does
/// the skill work on the frame skillContext.existFrame, and shows fxData on the controller's
/// EffectComment when refreshed. It ends once both the work frame and the effect's last frame
/// have passed.
/// </summary>
public class FRI_BaseEffect : FrameRefreshItem<EffectComment>
{
    protected SkillContext skillContext;
    protected EffectContext effectContext;
    protected ResEffect resEffect = null;
    protected ulong beginFrame;
    protected ulong escapeframe = 0;
    protected Vector3 postion = Util.InvalidVector3;
    protected Quaternion rotation = Quaternion.identity;
    public bool bind = true;

    public ResEffectCryptoInfo fxData { get { return effectContext.fxData; } }

    public FRI_BaseEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        : base(ufi)
    {
        skillContext = skillcontext;
        effectContext = effectcontext;
        // Items made during a tick first tick on the controller's next frame, which counts as 0.
        beginFrame = ufi.frame + 1;
        if (Util.IsValidVector3(effectcontext.targetPos) && null == effectcontext.targetActor)
            postion = effectcontext.targetPos;
        if (Util.IsValidVector3(effectcontext.startDir) && effectcontext.startDir.sqrMagnitude > 0)
            rotation = Quaternion.LookRotation(effectcontext.startDir);
        // The view is only known at the next refresh, so the effect shows there.
        dirty = true;
    }

    public override void Tick()
    {
        ulong frame = frameInterface.frame;
        escapeframe = frame > beginFrame ? frame - beginFrame : 0;
        NormalSkillTick();
    }

    /// <summary>
    /// The skill work runs once, on the frame the context names (0 for an immediate hit).
    /// </summary>
    public virtual void NormalSkillTick()
    {
        if (null == skillContext.skillInfo || escapeframe != skillContext.existFrame)
            return;
        skillContext.skillInfo.DoWork(skillContext, fxData, false);
    }

    public override void Refresh()
    {
        if (null == item)
            return;
        if (null == resEffect)
            DoEffect(item, bind);
        else if (!bind && Util.IsValidVector3(postion))
            resEffect.UpdatePosAndRot(postion, rotation);
        dirty = false;
    }

    /// <summary>
    /// A bound effect goes on fxData's bone of the view's actor; an unbound one at postion when it is
    /// set, else at that bone's place.
    /// </summary>
    protected void DoEffect(EffectComment view, bool bindbone)
    {
        if (null == fxData)
            return;
        Vector3 pos = bindbone ? Util.InvalidVector3 : postion;
        resEffect = view.DoEffect(fxData, pos, -1f, Vector3.one, bindbone);
        if (null != resEffect && !bindbone && Util.IsValidVector3(postion))
            resEffect.UpdatePosAndRot(postion, rotation);
    }

    public override bool NeedDestroy()
    {
        ulong last = null == fxData ? 0 : fxData.uLastFrame;
        if (skillContext.existFrame > last)
            last = skillContext.existFrame;
        return escapeframe > last;
    }
}
