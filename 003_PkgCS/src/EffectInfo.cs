/*
 * Carries what one effect spawn needs, from source and target actors to positions, scale, duration
 * and the skill. Init fills all of it except boneName, clearing effect and stamping startTime with
 * the current level time.
 */
using UnityEngine;

using RESINFO;

public struct EffectInfo
{
    public Actor3D srcActor;
    public Actor3D targetActor;
    public Vector3 targetPos;
    public Vector3 startPos;
    public Vector3 startDir;
    public ResEffect effect;
    public SkillInfo skill;

    public Vector3 meshScale;
    public float lastTime;
    public float startTime;
    public string boneName;


    public void Init(Actor3D src, Actor3D target, Vector3 srcpos,
        Vector3 destpos, Vector3 dir, Vector3 scale, float lasttime,
        SkillInfo userskill)
    {
        this.srcActor = src;
        this.targetActor = target;
        this.targetPos = destpos;
        this.startPos = srcpos;
        this.startDir = dir;
        this.effect = null;
        this.skill = userskill;
        this.meshScale = scale;
        this.lastTime = lasttime;
        startTime = LevelMgr.Get().nowLevelTime;
    }
}
