/*
 * Holds a pending effect until a frame deadline fixed at construction. Once DoEnd sees that frame
 * reached, it runs the skill on the target if the source actor is still active.
 */
using UnityEngine;

using RESINFO;

public class EffectEndInfo
{
    public EffectInfo info;
    public ResEffectCryptoInfo fxdata;

    ulong endFrame;

    public EffectEndInfo(EffectInfo info, ResEffectCryptoInfo fxdata)
    {
        this.info = info;
        this.fxdata = fxdata;
        // For example, if secondToFrame gives 30 and the level is at frame 100, endFrame is 130,
        // so DoEnd returns false at 129 and true at 130.
        this.endFrame = Const.secondToFrame(fxdata.fLastTime) + LevelMgr.Get().nowLevelFrame;
    }

    public bool DoEnd()
    {
        if (endFrame <= LevelMgr.Get().nowLevelFrame)
        {
            if (null != info.srcActor && info.srcActor.IsActive())
            {
                SkillContext context = default(SkillContext);
                context.skillInfo = info.skill;
                context.targetActor = info.targetActor;
                context.srcActor = info.srcActor;
                context.location = info.targetPos;
                info.skill.DoWork(context);
            }

            // Returns true past the deadline even when the skill did not run, so the entry counts
            // as finished.
            return true;
        }

        return false;
    }
}
