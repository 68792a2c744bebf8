using Assets.Scripts.Common;

/// <summary>
/// Plays fxData's sound once, on its start frame, unless sound effects are stopped.
/// </summary>
public class FRI_AudioEffect : FRI_BaseEffect
{
    public FRI_AudioEffect(FrameSkillEffectControl ufi, SkillContext skillcontext, EffectContext effectcontext)
        : base(ufi, skillcontext, effectcontext)
    {
        dirty = false;
    }

    public override void Tick()
    {
        base.Tick();
        if (null != fxData && escapeframe == fxData.uBFrame && !MonoSingleton<SoundManager>.Instance().stopAllEffect)
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect(fxData.effectName);
    }

    public override void Refresh()
    {
        dirty = false;
    }
}
