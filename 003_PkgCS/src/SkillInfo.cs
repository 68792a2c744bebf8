/*
 * Holds one skill of an actor at run time: its resource data, its cooldown and action time in
 * frames, and an aim that is either a target actor or a position, never both. DoWork is the entry
 * point for a cast. It picks the targets, then applies knock-back, buffs and labels through
 * DoStateAndEffect, then damage through DoDamage, and then summons through DoSummon. DoSummon
 * reads the skill's call-monster group, creates each monster with the method chosen by its call
 * type, places it by its born type, sets its AI, and dispatches a NormalCallMonster event. The
 * passive methods add the skill's haste, range and damage bonuses onto an actor. Timing checks
 * compare the stored frame numbers against LevelMgr's current level frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RESINFO;
using Assets.Scripts.Scripts3D;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Common;
using Assets.Scripts.Scripts3D.Actor.FRI_Actor;

public class SkillInfo
{
    public ResSkillCryptoInfo skillData;
    public ulong beginTime;  //技能开始帧号
    public ulong postTime;   //技能释放帧号
    public ulong coolDownEx; //换算到帧单位的cooldown时间
    public ulong durationEx; //换算到帧单位的action时间
    public bool running;
    //目标锁定精度为厘米
    private Actor3D _target;
    /// <summary>
    /// Kept in step with _target by the two property setters: a valid position clears the target,
    /// and a non-null target invalidates the position.
    /// </summary>
    private Vector3 _position;
    //施放技能时与技能对应的轮数
    private int indexOfWork;
    //技能有效标志，如果此标志为false那么技能不生效
    private bool _valid;

    public Actor3D Target 
    { 
        get
        {
            return _target;
        }
        set 
        { 
            // Setting null clears only the target and leaves _position as it was. This is why
            // ClearAimTarget also resets the position.
            _target = value;
            if (null != _target) _position = Util.InvalidVector3;
        }
    }

    public Vector3 position 
    { 
        get
        {
            return _position;
        }
        set 
        { 
            // An invalid vector, such as Util.InvalidVector3, is stored but leaves any current
            // target in place.
            _position = value;
            if (Util.IsValidVector3(_position)) _target = null;
        }
    }

    public bool valid 
    {
        get
        {
            return _valid;
        }
        set
        {
            _valid = value;
        }
    }

    public bool IsCooling()
    {
        // For example, with beginTime 100 and coolDownEx 30, the skill is cooling through frame
        // 129 and is ready from frame 130 on.
        return beginTime + coolDownEx > LevelMgr.Get().nowLevelFrame;
    }

    public bool Finished()
    {
        // The check is measured from postTime, not beginTime. For example, with postTime 200 and
        // durationEx 15, the skill counts as finished from frame 215 on.
        return postTime + durationEx <= LevelMgr.Get().nowLevelFrame;
    }

    public bool IsPassive()
    {
        // Type 1 and the derive type 4 both count as passive.
        return skillData.iSkillType == 1 || IsPassiveDerive();
    }

    public bool IsPassiveDerive()
    {
        return skillData.iSkillType == 4;
    }

    public bool IsLinkSkill()
    {
        return skillData.iSkillType == 5;
    }

    /// <summary>
    /// Blocks creating an instance without resource data, since every timing value is derived from
    /// that data.
    /// </summary>
    private SkillInfo() { }

    public SkillInfo(ResSkillCryptoInfo data)
    {
        this.skillData = data;
        // iCooldown and iActionTime are in milliseconds. For example, 1500 becomes 1.5 seconds
        // before it is converted to frames. beginTime stays 0, so IsCooling returns true until the
        // level frame reaches coolDownEx.
        this.coolDownEx = Const.secondToFrame(data.iCooldown / 1000.0f);
        this.durationEx = Const.secondToFrame(data.iActionTime / 1000.0f);
        this.running = false;
        // Going through the setter with null leaves _position at its default zero vector. _valid
        // keeps its default of false until it is set.
        this.Target = null;
        this.indexOfWork = 0;
    }

    public List<int> GetCategorys()
    {
        // The category filter is decoded by ActorInfo.
        return ActorInfo.FGetCategorys(skillData.iCategoryFilter);
    }

    public Actor3D GetAimTarget()
    {
        return Target;
    }

    public void ClearAimTarget()
    {
        Target = null;
        // Both assignments are needed, because clearing the target alone does not reset the
        // position.
        position = Util.InvalidVector3;
    }

    //返回为真标识找到了攻击点。返回为假标识没有找到攻击点。target为null或者position为InvalidVector3标识没有找到攻击点
    public bool LocateAttackPoint(Actor3D attacker)
    {
        // Only the target is assigned. A non-null result also invalidates the position through the
        // setter.
        Target = SkillPointChose.GetPointActor(attacker, this);
        return null != Target;
    }

    //判断是否召唤技能
    public bool IsSummonSkill()
    {
        // iChildId is the call-monster group id that DoSummon looks up.
        return skillData.iChildId > 0;
    }

    public bool IsBlewSkill()
    {
        // Compares the skill's action name with the name in the animation table for the matching
        // enum entry.
        return skillData.szAction == FrameAnimationControl.AnimationName[(int)AnimationEnum.ANU_blew];
    }
    //出生技能ANU_born
    public bool IsBornSkill()
    {
        return skillData.szAction == FrameAnimationControl.AnimationName[(int)AnimationEnum.ANU_born];
    }

    //判断是否需要召唤怪物
    public bool NeedSummonMonster(Actor3D srcActor)
    {
        // Returns true when the summon skill's source has no child array yet, or has an empty slot
        // once its dead children are removed. It returns false when this is not a summon skill,
        // when the actor is null, or when every slot is filled.
        bool ret = false;
        if (IsSummonSkill() && null != srcActor)
        {
            List<ResCallMonsterInfo> monsterInfo = ResDataSingleton<MonsterDataManager>.Instance().GetCallMonsterInfoByGroupId(skillData.iChildId);
            if (null == srcActor.childs)
            {
                return true;
            }
            else //是否重新死亡，如果死亡重建生物,召唤后的数目也无法进行召唤
            {
                // Dead children are removed first so that their slots count as free in the scan
                // below. The scan covers the whole array, including the extra slots.
                srcActor.RemoveDieChilds();
                for (int i = 0; i < srcActor.childs.Length; ++i)
                {
                    if (null == srcActor.childs[i])
                    {
                        ret = true;
                        break;
                    }
                }
            }
        }
        return ret;
    }

    //召唤怪兽
    public void DoSummon(SkillContext context)
    {
        // Non-summon skills return here, before any group lookup.
        if (!IsSummonSkill()) return;

        List<ResCallMonsterInfo> monsterInfo = ResDataSingleton<MonsterDataManager>.Instance().GetCallMonsterInfoByGroupId(skillData.iChildId);

        // A null or empty group summons nothing.
        if (monsterInfo != null && monsterInfo.Count > 0)
        {
            foreach (ResCallMonsterInfo monster in monsterInfo)
            {
                MonsterParam monsterParam = null;
                int nSkillLevel = context.srcActor.actorInfo.GetSkillLevel(context.skillInfo.skillData);
                monsterParam = ResDataSingleton<MonsterDataManager>.Instance().BuildMonsterParam(monster, nSkillLevel);
                // A null parameter ends the whole summon with return, not just the current group
                // entry.
                if (monsterParam == null)
                {
                    return;
                }
                // The summoned monster takes the source actor's current level, replacing any level
                // from the built parameter.
                monsterParam.MonsterLevel = (uint)context.srcActor.actorInfo.GetCurrentLevel();
                ResDataSingleton<MonsterDataManager>.Instance().InheritTowerAttribute(ref monsterParam, monster, context.srcActor.actorInfo);
                if (null == monster)
                {
                    continue;
                }
                // Despite its name, true means "stop after one creation for this entry". Every
                // case except the normal tower call sets it to false, so those cases create
                // iMonsterCnt monsters. The normal call also sets it to false only on the cast
                // that first allocates the child array.
                bool bSummonMore = true;
                for (int i = 0; i < monster.iMonsterCnt; i++)
                {
                    Actor3D acr = null;
                    Vector3 postion = new Vector3(0, 0, 0);
                    switch (monster.nCallMonsterType)
                    {
                        case (int)CallMonsterType.CallMonsterType_Normal:
                            {
                                //1防御塔普通召唤
                                //判断总的召唤数量，如果和召唤物 上限相同，那么不再申请内存（除非召唤数量上来了）
                                int MaxAmount = 0;
                                // Sums iMonsterCnt over the whole group. For example, entries of 3
                                // and 2 give 5, which allocates an array of 18: 5 normal slots
                                // plus 13 extra slots.
                                foreach (ResCallMonsterInfo resMon in monsterInfo)
                                {

                                    MaxAmount += resMon.iMonsterCnt;
                                }
                                // The array is allocated only once. Later casts reuse it even if
                                // the group's counts change.
                                if (MaxAmount > 0 && null == context.srcActor.childs)
                                {
                                    context.srcActor.childs = new Actor3D[MaxAmount+13];
                                    bSummonMore = false;
                                }

                                for (int k = 0; k < context.srcActor.childs.Length; ++k)
                                {
                                    if (null == context.srcActor.childs[k])
                                    {
                                        // Reassigns the loop counter to the first empty slot. That
                                        // index then drives the loop's remaining count and the
                                        // square-formation position below. TowerNormalCall's own
                                        // scan also starts from slot 0.
                                        i = k;
                                        break;
                                    }
                                }
                                acr = TowerNormalCall(context, monsterInfo, monsterParam, monster);
                                postion = context.srcActor.summonFlagPos;

                                break;
                            }
                        case (int)CallMonsterType.CallMonsterType_Big:
                            {
                                //2 防御塔大怪召唤
                                bSummonMore = false;
                                acr = TowerBigCall(context, monster, monsterParam);
                                postion = context.location;
                                break;
                            }
                        case (int)CallMonsterType.CallMonsterType_CallTower:
                            {
                                //4 防御塔呼叫召唤
                                bSummonMore = false;
                                acr = TowerCallTower(context, monster, monsterParam);
                                postion = context.location;
                                break;
                            }
                        case (int)CallMonsterType.CallMonsterType_MonsterCall:
                            {
                                // 3 怪物召唤
                                bSummonMore = false;
                                acr = MonsterCall(context, monster, monsterParam);
                                postion = context.srcActor.cashTransform.localPosition;
                                break;
                            }
                        case (int)CallMonsterType.CallMonster_SummonChlidNum:
                            bSummonMore = false;
                            postion = context.srcActor.cashTransform.localPosition;
                            // The re-summon fills the child array of the source's parent, not of
                            // the source.
                            acr = SummonMonsterCallSummonMonster(context.srcActor.parent, monsterInfo, monsterParam, monster);
                            break;
                        case (int)CallMonsterType.CallMonsterType_CallTow:
                            //6 防御塔呼出（阳光电梯）
                            bSummonMore = false;
                            postion = context.srcActor.cashTransform.localPosition;
                            acr = TowerCall(context, monster, monsterParam);
                            break;
                        case (int)CallMonsterType.CallBossType_CallTow:
                            bSummonMore = false;
                            postion = context.srcActor.cashTransform.localPosition;
                            acr = BossMonsterCall(context, monster, monsterParam);
                            break;
                    }
                    // Any failed creation ends the whole summon, including the remaining group
                    // entries.
                    if (acr == null)
                    {
                        return;
                    }
                    // A born type not listed here leaves the monster where its creation method
                    // placed it.
                    switch (monster.nCallMonsterBorn)
                    {
                        case (int)CallMonsterBornType.BornType_Square:
                            //1 矩阵创建
                            BornTypeSquare(acr, i, postion);
                            break;
                        case (int)CallMonsterBornType.BornType_Target:
                            //3 目标位置创建
                            BornTypeTarget(acr, postion);
                            break;
                        case (int)CallMonsterBornType.BornType_Trigon:
                            //2 三角形
                            BornTypeTrigon(acr, context.srcActor, i, postion);
                            break;
                        case (int)CallMonsterBornType.BornType_BigTrigon:
                            //4 大三角形
                            BornTypeBigTrigon(acr, context.srcActor, i);
                            break;
                        case (int)CallMonsterBornType.BornType_TowerSide:
                            //5 防御塔一侧
                            BornTypeTowerSide(acr, context.srcActor);
                            break;
                    }
                    // Records the final spawn position on the new actor, for its own later summons
                    // and for tower-side placement.
                    acr.summonFlagPos = acr.cashTransform.localPosition;
                    acr.actorInfo.SetFsmAI((EFSMAI)monster.iFSMAI);
                    acr.FlagCall = monster.nCallMonsterType;

                    NormalCallMonster call = new NormalCallMonster();
                    call.clmonster = acr;

                    VD.Instance().Processor.gameEventManager.Dispatch(call);

                    // With the normal tower call on a reused array, only one monster is created
                    // per entry on each cast.
                    if (bSummonMore)
                    {
                        break;//单个召唤后续不再召唤
                    }
                }
            }
        }

    }

    //通用塔召唤(4017)防御塔普通召唤
    public Actor3D TowerNormalCall(SkillContext context, List<ResCallMonsterInfo> monsterInfo, MonsterParam monsterParam, ResCallMonsterInfo monster)
    {
        // 先判断指定的召唤任务是否需要执行
        if (NeedSummonMonster(context.srcActor)) // 如果需要
        {
            if (monsterInfo != null && monsterInfo.Count > 0)
            {
                if (null != monster)
                {
                    // Slots are scanned from 0 up to the group's total count, leaving the thirteen
                    // extra slots free, and the first free slot that yields a child is used.
                    for (int i = 0; i < context.srcActor.childs.Length - 13; i++)
                    {
                        if (null == context.srcActor.childs[i])
                        {
                            EActorCamp bornId = EActorCamp.ePlayerSummonCamp;
                            //childs  两种类型，主基地岗位塔，瞭望塔
                            MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, bornId, -1, 0f, "");
                            Actor3D soldiar = context.srcActor.CreateChild(info, i);
                            if (null != soldiar)
                            {
                                return soldiar;
                            }
                        }
                    }
                }
            }
        }
        return null;
    }
    //通用塔大怪召唤(4018)
    public Actor3D TowerBigCall(SkillContext context, ResCallMonsterInfo monster, MonsterParam monsterParam)
    {
        // Creates the monster in the player summon camp through Actor3D.CreateMonster. It is not
        // stored in the source's child array.
        if (null != monster)
        {
            //怪物构造参数

            MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, EActorCamp.ePlayerSummonCamp, -1, 0f, "");
            return Actor3D.CreateMonster(context.srcActor, info);
        }
        return null;
    }

    //通用塔呼出(4019)
    public Actor3D TowerCallTower(SkillContext context, ResCallMonsterInfo monster, MonsterParam monsterParam)
    {
        if (null != monster)
        {
            MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, EActorCamp.ePlayerSummonCamp, -1, 0f, "");
            Actor3D acr = Actor3D.CreateMonster(context.srcActor, info);
            // Copies at most the first 10 skills from GetSkill into Avbskl, bounded by Avbskl's
            // length. An index where GetSkill returns null keeps its existing entry.
            for (int j = 0; j < 10 && acr.Avbskl.Length > j; j++)
            {
                SkillInfo sk = null;
                sk = acr.GetSkill(j);
                if (null != sk)
                    acr.Avbskl[j] = sk;
            }

            // An actor with the CallTower AI is made unselectable, and its skinned mesh gets the
            // Custom/Alpha_TwoTexAdd shader with a grey colour at alpha 160/255, about 0.63.
            if (acr.actorInfo.GetFsmAI() == EFSMAI.CallTower)
            {
                acr.Select = false;
                if (acr.mesh != null)
                {
                    SkinnedMeshRenderer mesh = acr.mesh._obj.GetComponentInChildren<SkinnedMeshRenderer>();
                    if (mesh != null)
                    {
                        float alpha = 160f / 255f;
                        if (alpha > 1)
                            alpha = 1;
                        mesh.material.shader = Shader.Find("Custom/Alpha_TwoTexAdd");
                        Color c = new Color(0.588f, 0.588f, 0.588f, alpha);
                        mesh.material.color = c;
                        mesh.material.SetColor("_MainColor", c);
                    }
                }
            }
            return acr;
        }
        return null;
    }

    //通用怪物召唤(4020)
    public Actor3D MonsterCall(SkillContext context, ResCallMonsterInfo monster, MonsterParam monsterParam)
    {
        // Creates the monster in the monster camp, starting on the source's path line index.
        if (null != monster)
        {
            //怪物构造参数

            MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, EActorCamp.eMonsterCamp, context.srcActor.pathLine.index, 0f, "");
            Actor3D monster3d = Actor3D.CreateMonster(context.srcActor, info);
            // Assigns the same path line object, so the source and the summon follow one path.
            monster3d.pathLine = context.srcActor.pathLine;
            monster3d.NavAgent.Predis = context.srcActor.NavAgent.Predis;
            //加 修改路径线标号
            monster3d.pathLine.index = context.srcActor.pathLine.index;
            //下一个就走，反回一个文节，step减去一个文节的工时
            monster3d.NowPathNode = context.srcActor.NowPathNode - 1;
            return monster3d;
        }
        return null;
    }

    //召唤物再召唤
    public Actor3D SummonMonsterCallSummonMonster(Actor3D ParAcr, List<ResCallMonsterInfo> monsterInfo, MonsterParam monsterParam, ResCallMonsterInfo monster)
    {
        if (monsterInfo != null && monsterInfo.Count > 0)
        {

            //怪物构造参数
            if (null != monster)
            {
                // Scans the parent's child slots 5 through 12 and returns the first child that
                // CreateChild produces there. It returns null when none is produced.
                for (int i = 5; i < 13; i++)
                {
                    if (null == ParAcr.childs[i])
                    {
                        EActorCamp bornId = EActorCamp.ePlayerSummonCamp;
                        MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, bornId, -1, 0f, "");
                        Actor3D soldiar = ParAcr.CreateChild(info, i);
                        if (null != soldiar)
                        {
                            return soldiar;
                        }
                    }
                }
            }
        }
        return null;
    }

    //防御塔呼出（阳光电梯）
    public Actor3D TowerCall(SkillContext context, ResCallMonsterInfo monster, MonsterParam monsterParam)
    {
        if (null != monster)
        {
            // Unlike the other tower calls, this one creates the monster in the player camp. It
            // then fills Avbskl the same way as TowerCallTower.
            MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, EActorCamp.ePlayerCamp, -1, 0f, "");
            Actor3D monster3d = Actor3D.CreateMonster(context.srcActor, info);
            for (int j = 0; j < 10 && monster3d.Avbskl.Length > j; j++)
            {
                SkillInfo sk = null;
                sk = monster3d.GetSkill(j);
                if (null != sk)
                    monster3d.Avbskl[j] = sk;
            }
            return monster3d;

        }
        return null;
    }

    //boss召唤
    public Actor3D BossMonsterCall(SkillContext context, ResCallMonsterInfo monster, MonsterParam monsterParam)
    {
        if (null != monster)
        {
            // Creates the monster in the monster camp with path index -1, with no path or skill
            // copying.
            MonsterCreateInfo info = new MonsterCreateInfo(monsterParam, EActorCamp.eMonsterCamp, -1, 0f, "");
            return Actor3D.CreateMonster(context.srcActor, info);

        }
        return null;
    }

    //1 矩阵创建
    public void BornTypeSquare(Actor3D act, int index, Vector3 postion)
    {
        // Lays monsters out in rows of three spaced one unit apart. For example, index 4 lands at
        // x + 1, z - 1.
        postion.x += (index % 3) * 1;
        postion.z -= (index / 3) * 1;
        act.cashTransform.position = postion;
    }
    //3 目标位置创建
    public void BornTypeTarget(Actor3D act, Vector3 postion)
    {
        act.cashTransform.position = postion;
    }
    //2 三角形
    public void BornTypeTrigon(Actor3D act, Actor3D SrcAct, int index, Vector3 postion)
    {

        //使用左手参考，Z轴分配给右侧，x轴分配给前方
        act.cashTransform.position = postion + (index % 3 - 1) * SrcAct.summonPosDir * 1;
        if (index == 1)
        {
            //绑定特殊处理:前面的伞兵永远在最前方
            act.transform.localPosition = new Vector3(act.cashTransform.position.x, act.cashTransform.position.y, act.cashTransform.position.z - 1);
        }
    }
    //4 大三角形
    public void BornTypeBigTrigon(Actor3D act, Actor3D SrcAct, int index)
    {
        // Centred on the source's skill target position: index 0 is offset 2 along -x, index 1 2
        // along +z, index 2 2 along +x, and any other index sits at the centre.
        Vector3 postion = SrcAct.m_skillTargetPos;
        if (index == 0)
            postion.x -= 2;
        else if (index == 1)
            postion.z += 2;
        else if (index == 2)
            postion.x += 2;
        act.cashTransform.position = postion;
    }
    //5	防御塔一侧
    public void BornTypeTowerSide(Actor3D act, Actor3D SrcAct)
    {
        // Places the monster at the source's summonFlagPos, ignoring the index.
        Vector3 postion = SrcAct.summonFlagPos;
        act.cashTransform.position = postion;

    }

    /// <summary>
    /// Order matters: states and effects first, then damage, then summons. When targetOnly is set, only
    /// context.targetActor is hit.
    /// </summary>
    public void DoWork(SkillContext context, ResEffectCryptoInfo fxdata = null, bool targetOnly = false)
    {
        // Exceptions are logged and swallowed. A failure in one stage skips the stages after it;
        // for example, an exception in damage means no summon happens.
        try
        {
            // With targetOnly, the list holds only context.targetActor, even when that value is
            // null.
            List<Actor3D> targetActors = targetOnly ? new List<Actor3D>() { context.targetActor } : SkillTargetChose.GetTargets(context);
            DoStateAndEffect(context, fxdata, targetActors);

            DoDamage(context, targetActors);

            DoSummon(context);
        }
        catch (Exception e)
        {
            Util.Log(e.ToString());
        }
    }

    //#eDamageSkill
    //#eRangeSkill
    //#eAOESkill
    //#eLinearSkill
    //#eLinearSkillEx1
    //#eCleaveSkill
    public void DoDamage(SkillContext context, List<Actor3D> actors)
    {
        // Only skill functions 0, 3, 4 and 5 deal damage here, each at full percent on every
        // listed actor. Any other function, a null list or a null source does nothing.
        Actor3D srcActor = context.srcActor;

        if (null != actors && null != srcActor)
        {
            int damageCount = 0;
            switch (skillData.iSkillFunc)
            {
                case 0: //#eDamageSkill
                case 3: //#eAOESkill
                case 4: //#eLinearSkill
                case 5: //#eLinearSkillEx1
                    {
                        foreach (Actor3D dstActor in actors)
                        {
                            float percent = 1.0f;
                            doDamageByPercentage(srcActor, dstActor, percent);
                            ++damageCount;
                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    public void doDamageByPercentage(Actor3D src, Actor3D dest, float percent = 1.0f)
    {
        // A target already at zero or less Hp is killed again without any damage calculation.
        if (dest.actorInfo.Hp <= 0)
        {
            if (dest.actorInfo.Hp <= 0)
            {
                dest.doKill();
            }
        }
        else
        {
            // Targets under a different actorMgr than the attacker are skipped.
            if (dest.actorMgr != src.actorMgr) return;
            //宿主技能扣血，并且最终技能不能对建筑造成伤害
            bool bHaveSkill = false;
            // Looks at the attacker's currently selected skill, which may not be this one. A
            // ground, self or summon skill sets bHaveSkill. This flips GetSkillDamage's last
            // argument to false and stops the hate update.
            if (src.selectedSkill != null)
            {
                if (src.selectedSkill.skillData.iValidTarget == (int)VaildTarget.VaildTarget_Ground
                    || src.selectedSkill.skillData.iValidTarget == (int)VaildTarget.VaildTarget_Self
                    || src.selectedSkill.IsSummonSkill())
                {
                    bHaveSkill = true;
                }
            }

            // nHurt stays 0 when skillData is null. CauseDamage is still set to 0 and Hp does not
            // change.
            int nHurt = 0;
            if (skillData == null)
            {
                UnityEngine.Debug.LogError("指针为空");
            }
            if (skillData != null)
            {
                nHurt = FRI_HurtCalculate.GetSkillDamage(src, dest, skillData, percent, !bHaveSkill);

            }
            //不为0显示掉血动作
            if (nHurt > 0)
            {
                //设置伤害制造者
                dest.AttackActor = src;
                dest.HurtEffect();
            }
            //记录伤害值
            src.CauseDamage = nHurt;
            dest.actorInfo.Hp -= nHurt;
            // The kill runs only while the target is still active.
            if (dest.actorInfo.Hp <= 0 && dest.IsActive())
            {
                dest.doKill();
            }
            else if (dest.HaveHateList() && !bHaveSkill)
            {
                //如果召唤物存在，那么一定是 士兵，伤害 自动怪物
                if ((src.GetSelfCamp() == EActorCamp.ePlayerSummonCamp) && (dest.GetSelfCamp() == EActorCamp.eMonsterCamp))
                {
                    dest.hateActor = src;
                }
            }
        }
    }

    public float GetFinalPhysicalDamage(Actor3D attacker, Actor3D defencer)
    {
        ActorInfo infoatk = attacker.actorInfo;
        ActorInfo infodef = defencer.actorInfo;
        //物攻 * (1 (1标识是基础100%值) + (物理攻防差值(攻方属性物理穿透 - 守方属性物理防御) / 10000值域百分比)).
        float ret = infoatk.GetAttackExt(EAttackExtType.ePhysicalAttack) * ((10000f + infoatk.GetAttackExtPenetration(EAttackExtType.ePhysicalAttack) - infodef.GetDefenceExt(EAttackExtType.ePhysicalAttack)) / 10000f);
        //攻方的物理暴击率是否触发成功
        if (VDMath.IsReachRandom(Mathf.RoundToInt(attacker.actorInfo.GetPhysicalCrit())))
        {
            //暴击伤害翻倍*2.
            ret *= 2f;
        }
        return ret;
    }

    public float GetFinalMagicalDamage(Actor3D attacker, Actor3D defencer)
    {
        ActorInfo infoatk = attacker.actorInfo;
        ActorInfo infodef = defencer.actorInfo;
        // Uses a 1000 scale, where the physical formula uses 10000. For example, attack 100,
        // penetration 50 and defence 150 give 100 × 900 / 1000 = 90, and a critical hit makes it
        // 180.
        if (VDMath.IsReachRandom(Mathf.RoundToInt(attacker.actorInfo.GetMagicalCrit())))
        {
            return infoatk.GetAttackExt(EAttackExtType.eMagicalAttack) * ((1000f + infoatk.GetAttackExtPenetration(EAttackExtType.eMagicalAttack) - infodef.GetDefenceExt(EAttackExtType.eMagicalAttack)) / 1000f) * 2f;
        }
        else
            return infoatk.GetAttackExt(EAttackExtType.eMagicalAttack) * ((1000f + infoatk.GetAttackExtPenetration(EAttackExtType.eMagicalAttack) - infodef.GetDefenceExt(EAttackExtType.eMagicalAttack)) / 1000f);
    }

    public void DoStateAndEffect(SkillContext context, ResEffectCryptoInfo fxdata, List<Actor3D> actors)
    {
        // Knock-back runs before the buff is applied.
        DoTransport(context, actors);

        //effect
        EffectContext data = EffectContext.EmptyContext;
        data.srcActor = context.srcActor;
        data.targetActor = context.targetActor;
        data.targetPos = context.location;
        data.fxData = fxdata;
        //state
        SingleStatusDataCrypto trgdata = null;
        if (null != actors)
        {
            if (context.skillInfo.skillData.iBuffID > 0 && actors.Count > 0)
            {
                // Falls back to level 1 of the buff when the requested level has no data.
                trgdata = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData((uint)context.skillInfo.skillData.iBuffID, context.skillInfo.skillData.iBuffLevel);
                if (trgdata == null)
                    trgdata = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData((uint)context.skillInfo.skillData.iBuffID, 1);
                // BuffLevel is overwritten with the skill's level before the state is created.
                trgdata.BuffLevel = context.skillInfo.skillData.iSkillLevel;
                // The label is shown at most once per cast, not once per target.
                DoStateFlyLabel(context, trgdata);
            }
            foreach (Actor3D trgActor in actors)
            {
                // DoState returns at once when there is no buff data, so skills without a buff
                // skip every target.
                DoState(context, trgActor, trgdata);
                if (null != fxdata && null != trgActor && data.targetPos == Util.InvalidVector3)
                {
                    data.targetActor = trgActor;
                    data.targetPos = Util.InvalidVector3;
                }
            }
        }
    }
    //#SFT_CATACLYSM_FLY#SFT_BEATBACK_FLY#SFT_GRAVITON_FLY
    private void DoStateFlyLabel(SkillContext context, SingleStatusDataCrypto trgdata)
    {
        //技能效果根据优化原则只能动态加一次飘字，之前的参数如果为空则不执行
        if (context.targetActor == null && !float.IsNaN(context.location.x))
        {
            // Shown only for position casts, meaning no target actor and a location whose x is not
            // NaN, and only when the status data asks for a label.
            if (trgdata.ShowLab)
            {
                ShowLabelOnPosition(context.location, trgdata.ShowContent, trgdata.FormatId);
            }

        }
    }

    public void ShowLabelOnPosition(Vector3 pos, string content, uint formatId)
    {
        // Returns early when fly labels are turned off in FlyResMgr.
        if (!SingleObj<FlyResMgr>.Inst.EnabelGameFlyLabelEffect)
            return;
        ResLabelFormatCryptoInfo bornformat = new ResLabelFormatCryptoInfo(ResDataSingleton<SkillDataManager>.Instance().GetResLabelFormatDataById(formatId));
        SingleObj<FlyResMgr>.Inst.ShowFlyLab(pos, content, bornformat, Vector3.zero, true);
    }


    public void DoState(SkillContext context, Actor3D dest, SingleStatusDataCrypto trgdata)
    {
        if (trgdata == null)
            return;

        // Targets that are inactive or still under born protection get neither the state nor a
        // resist label.
        if (null != dest && dest.IsActiveNoBornProtect())
        {
            if (FRI_HurtCalculate.CalHitRate(trgdata, context.srcActor, dest, this.skillData))
            {
                StateContext con;
                con = new StateContext();
                con.attacker = context.srcActor;
                con.data = trgdata;
                con.info = context.skillInfo;
                con.skillLevel = context.srcActor.actorInfo.GetSkillLevel(context.skillInfo.skillData);
                con.target = dest;
                con.ty = BuffType.HaveAttack;
                // Only the main target shows the state's fly label.
                con.showFlyLabel = dest == context.targetActor;
                dest.skillEffectContorl.CreateStateInfo(con);

            }
            else
            {
                // A failed hit roll shows a resist label instead of the state.
                dest.ShowEffectLabel("抵抗", "right_m", 3);
            }
        }
    }

    private void DoTransport(SkillContext context, List<Actor3D> actors)
    {
        // Runs for any non-zero send distance, whether negative or positive. It is skipped when
        // the source is null or has the Bose AI.
        if (context.skillInfo.skillData.fSendDistance < 0f || context.skillInfo.skillData.fSendDistance > 0f)
        {
            if ((null != context.srcActor) && (context.srcActor.actorInfo.GetFsmAI() != EFSMAI.Bose))
            {
                int buffhitprobility = context.srcActor.actorInfo.GetBuffHit();
                float skillhitprobility = context.srcActor.actorInfo.GetSkillHit(context.skillInfo.skillData);
                int skilllevel = context.srcActor.actorInfo.GetSkillLevel(context.skillInfo.skillData);
                //理论为100%。500为50%， 不满50%算50%，1000为100%，超过100%算100%
                //命中基础数值  +技能命中率*1000 + (技能使用者等级 - 目标等级)*1000 – 目标抗性
                foreach (Actor3D trgActor in actors)
                {
                    int targetlevel = trgActor.actorInfo.GetCurrentLevel();
                    int targetanti = trgActor.actorInfo.GetResistanceExt(ResistanceType.EStun);
                    // For example, buff hit 500, skill hit 200, skill level 3 against target level
                    // 2 (+1000) and stun resistance 300 give 1400. A negative sum is clamped to 0.
                    int hitrate = Mathf.RoundToInt(buffhitprobility + (skillhitprobility) + ((skilllevel - targetlevel) * 1000) - targetanti);
                    hitrate = hitrate < 0 ? 0 : hitrate;//命中结果
                    if (VDMath.IsReachRandom(hitrate))
                        trgActor.backToDistance(context.skillInfo.skillData.fSendDistance);
                }
            }
        }
    }
    private bool CalHitRate(SingleStatusDataCrypto data, Actor3D src, Actor3D dst)
    {
        bool bHit = false;
        if (null != src && null != dst && null != data)
        {

            int srchitbuff = src.actorInfo.GetBuffHit();
            float srchitskill = src.actorInfo.GetSkillHit(skillData);
            int crtattlevel = (src.actorInfo.GetCurrentLevel() - dst.actorInfo.GetCurrentLevel()) * 1000;
            int defhit = CalHitDefence(data, dst);
            // The sum is rounded up. For example, 500 + 200.4 + 0 − 300 = 400.4, which becomes
            // 401. Missing arguments give false.
            float ret = srchitbuff + srchitskill + crtattlevel - defhit;
            bHit = VDMath.IsReachRandom(Mathf.CeilToInt(ret));
        }
        return bHit;
    }
    private int CalHitDefence(SingleStatusDataCrypto data, Actor3D target)
    {
        int ret = 0;
        // BuffType is read as bit flags. A buff that has both the slow and the stun flags adds
        // both resistances.
        uint state = (uint)data.BuffType;
        //减速
        if ((state & (uint)StateType.SlowDownState) != 0)
        {
            ret += target.actorInfo.GetResistanceExt(ResistanceType.ESlow);
        }
        //眩晕
        if ((state & (uint)StateType.VertigoState) != 0)
        {
            ret += target.actorInfo.GetResistanceExt(ResistanceType.EStun);
        }
        return ret;
    }
    //被动技能修改属性
    public void DoPassiveHaste(Actor3D actor)
    {
        foreach (SkillInfo sk in actor.ActorSkills)
        {
            if (sk == null)
                continue;
            // Durations are recomputed from the resource data, so repeated calls do not compound.
            // For example, 60 frames with haste 1.5 become 40.
            sk.durationEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(sk.skillData.iActionTime / 1000.0f) / actor.actorInfo.GetSkillHaste(sk.skillData));
            sk.coolDownEx = (ulong)Mathf.RoundToInt(Const.secondToFrame(sk.skillData.iCooldown / 1000.0f) / actor.actorInfo.GetSkillHaste(sk.skillData));
        }
        // The speed is scaled from its current value, so each call multiplies it again.
        float hited = actor.navAgent.speed * actor.actorInfo.GetSkillHaste(skillData);
        if (hited != actor.navAgent.speed)
            actor.navAgent.speed = hited;
        if (null == actor.animation)
            return;
        // The animation speed is set from the constant base value, so it does not compound.
        actor.animationControl.nowAnimationSpeed = Const.AnimationSpeed * actor.actorInfo.GetSkillHaste(skillData);
    }

    public void DoPassiveDamageEx(Actor3D actor)
    {
        for (int i = 0; i < (int)EAttackExtType.Null; ++i)
        {
            // Adds the rounded-up bonus for each attack type, so each call adds again. For
            // example, a bonus of 2.1 adds 3.
            actor.actorInfo.damageEx[i] += Mathf.CeilToInt(actor.actorInfo.GetSkillAttackExt(skillData, (EAttackExtType)i));
        }
    }
    //被动技能修改属性
    public void DoPassiveSkill(Actor3D actor)
    {
        DoPassiveHaste(actor);
        // The range is additive, so calling this twice doubles the added range.
        actor.actorInfo.attackRange += skillData.fAttackDistance;
        DoPassiveDamageEx(actor);
    }

    public void DoPassiveDerive(Actor3D actor, List<ResEffectCryptoInfo> effects)
    {
        if (null != actor)
        {
            // Only derive skills apply anything. The actor keeps a reference to the passed effects
            // list.
            if (skillData.iSkillType == (uint)SkillType.SST_Derive)
            {
                DoPassiveDamageEx(actor);
                actor.EffectInfosExt = effects;
                if (skillData.ActiveChildSkill > 0)
                {
                    // A positive ActiveChildSkill selects the actor's available skills by that
                    // value.
                    actor.SetAvailableskillsByIndex(skillData.ActiveChildSkill);
                }
            }
        }
    }
}
