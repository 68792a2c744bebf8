/*
 * Static helpers that choose skills and targets for actor state machines. SkillFindEnemy walks an
 * actor's available skills and calls SkillEnemy for each one. SkillEnemy calls SkillNormalSelect,
 * which checks the skill with CanUseSkill and ChooseCool, picks camps with SelectCampAndType and
 * gathers visible actors with FindActor3DInSight. It then sorts them, removes bosses with
 * ClearBoss, filters by category and range, and orders the rest with SkillWeightSelect. The chosen
 * skill and target are written to the actor's selectedSkill. Other helpers decode packed trigger
 * fields into conditions, sort cards, evaluate quadratic level formulas and build grid points.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets.Scripts.Scripts3D.Core.FSM
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own; every change is made to the actors,
    /// skills and lists passed in.
    /// </summary>
    class FsmConstFunc
    {
        /// <summary>
        /// Returns the skill unchanged, so a null skill stays null; callers treat a null result as
        /// "cannot use".
        /// </summary>
        public static SkillInfo CanUseSkill(SkillInfo info, Actor3D act)
        {
            if (info == null) return null;
            return info;
        }

        /// <summary>
        /// Builds the list of camp ids to search for targets. The source actor's own camp is used
        /// unless m_Camp is not -1, in which case m_Camp replaces it.
        /// </summary>
        public static List<int> SelectCampAndType(SkillContext context, int m_Camp = -1)
        { 
            List<int> iCampList = new List<int>(); //需要查找的阵营
            EActorCamp camp = context.srcActor.GetSelfCamp();
            if (m_Camp != -1) camp = (EActorCamp)m_Camp;

            if (context.skillInfo == null) Debug.LogError("阵营筛选规则and类型筛选规则 中的技能参数为空");
            // A work target of 0 means only the actor's own (or overridden) camp is searched,
            // whatever the filter value.
            if (context.skillInfo.skillData.iWorkTarget == 0)//自己或自己的小伙伴
            {
                iCampList.Add((int)camp);
                return iCampList;
            }
            // Player, player-summon and NPC camps share one rule set; every other camp falls to
            // the else branch below.
            if (camp == EActorCamp.ePlayerCamp|| camp == EActorCamp.ePlayerSummonCamp|| camp == EActorCamp.eNpcCamp)
            {
                if (context.skillInfo.skillData.iWorkTarget == 2)//全体
                {
                    iCampList.Add((int)EActorCamp.eMonsterCamp);
                }
                else//敌方
                {
                    // Filter 3 yields only eOtherMonsterCamp, filter 1 only AllyTower, and any
                    // other filter value yields both.
                    if (context.skillInfo.skillData.iFilter == 3)//3种类型
                    {
                        iCampList.Add((int)EActorCamp.eOtherMonsterCamp);
                    }
                    else if (context.skillInfo.skillData.iFilter == 1)//攻击你的
                    {
                        iCampList.Add((int)EActorCamp.AllyTower);
                    }
                    else//普通小怪和建筑类型
                    {
                        iCampList.Add((int)EActorCamp.AllyTower);
                        iCampList.Add((int)EActorCamp.eOtherMonsterCamp);
                    }
                }
            }
            else //怪物阵营
            {
                // For these camps a work target of 2 goes through the same filter mapping as the
                // enemy branch above, while any other value targets the player camp.
                if (context.skillInfo.skillData.iWorkTarget == 2)//全体
                {
                    if (context.skillInfo.skillData.iFilter == 3)//3种类型
                    {
                        iCampList.Add((int)EActorCamp.eOtherMonsterCamp);
                    }
                    else if (context.skillInfo.skillData.iFilter == 1)//攻击你的
                    {
                        iCampList.Add((int)EActorCamp.AllyTower);
                    }
                    else//普通小怪和建筑类型
                    {
                        iCampList.Add((int)EActorCamp.AllyTower);
                        iCampList.Add((int)EActorCamp.eOtherMonsterCamp);
                    }
                }
                else
                {
                    iCampList.Add((int)EActorCamp.ePlayerCamp);
                }

            }
            return iCampList;
        }
        
        /// <summary>
        /// The target's category bits must all be present in the skill's filter. Example: target 6
        /// (0b110) and filter 4 (0b100) give 6 &amp; 4 = 4, which is less than 6, so the result is
        /// false. With filter 7 the AND is 6, so the result is true.
        /// </summary>
        public static bool SkillToUnit(Actor3D target, SkillInfo skill)//技能是否能指向此目标
        {
            int iCategory = skill.skillData.iCategoryFilter;
            int target_iCategory = target.actorInfo.GetCategorysData();
            if ((target_iCategory & iCategory) < target_iCategory) return false;
            return true;
        }
        //筛选出范围内存活并且具有攻击性的Actor
        public static List<Actor3D> FindActor3DInSight(Actor3D actor, List<int> CampList)
        {
            List<Actor3D> RetList_Enemy = new List<Actor3D>();
            if (null == actor || CampList.Count <= 0)
            {
                return RetList_Enemy;
            }
            for (int i = 0; i < CampList.Count; i ++)
            {
                // m_Camps is indexed by the camp id, so the ids in CampList must be valid indices.
                List<Actor3D> EnemyInCamp = actor.actorMgr.m_Camps[CampList[i]];
                if (null == EnemyInCamp)
                {
                    // A null camp list ends the whole scan, so camps after it in CampList are not
                    // searched.
                    break;
                }
                for (int es = 0, ee = EnemyInCamp.Count; es < ee; es++)
                {
                    Actor3D a = EnemyInCamp[es];
                    // Only actors that are active, not stealthed and have Select set are
                    // candidates.
                    if (a != null && a.IsActive() && !a.isStealth && a.Select)
                    {
                        float fDistance = VDMath.GetDistanceTo2D(actor.transform.position, a.transform.position);
                        float fRadius = a.NavAgent.radius;
                        // Distance is measured to the target's edge by subtracting its NavAgent
                        // radius. Example: a distance of 10 with radius 1 gives 9, which is inside
                        // a sight range of 10.
                        if (fDistance - fRadius < actor.actorInfo.GetSightRange())
                        {
                            RetList_Enemy.Add(a);
                        }
                    }
                }
            }
            return RetList_Enemy;
        }

        /// <summary>
        /// Range check against the target's edge. The allowed reach is the skill's attack distance
        /// plus the actor's own attack distance. Example: a distance of 5 with radius 0.5 gives
        /// 4.5, which is less than 3 + 2, so the result is true.
        /// </summary>
        public static bool SkillDistanceUnit(Actor3D src, Actor3D target, SkillInfo skill)
        {
            float fRadius = target.NavAgent.radius;
            float fDis = VDMath.GetDistanceTo2D(target.cashTransform.position, src.cashTransform.position);
            if (fDis - fRadius < skill.skillData.fAttackDistance + src.actorInfo.GetAttackDistance())
            {
                return true;
            }
            return false;
        }

        public static Actor3D FindNearestActor3D(List<Actor3D> ListActor, Actor3D src)
        {
            Actor3D TargetActor = null;
            TargetActor = null;
            if (null == ListActor || null == src)
            {
                return TargetActor;
            }
            // Starts at 1000, so actors at 1000 or more are never chosen. The result is null if
            // the list is empty or every actor is that far away.
            float fNearDis = 1000;
            foreach (Actor3D it in ListActor)
            {
                float fTempDis = VDMath.GetDistanceTo2D(it.cashTransform.position, src.cashTransform.position);
                // The strict less-than keeps the earliest actor in the list when distances tie.
                if (fTempDis < fNearDis)
                {
                    fNearDis = fTempDis;
                    TargetActor = it;
                }
            }
            return TargetActor;
        }

        //检测此技能可否释放
        public static bool UnitCanSKillAttack(Actor3D target,Actor3D src,SkillInfo targetinfo)
        {
            if (null == target || null == src || null == targetinfo)
            {
                return false;
            }
            SkillInfo Info = CanUseSkill(targetinfo, src);//召唤技能
            if (Info == null) return false;

            // The cooldown is checked with the caller's skill object before the summon and
            // active-skill checks on Info.
            if (ChooseCool(src,targetinfo) == false)//冷却是否可释放
            {
                return false;
            }
            // Summon skills that still need to summon, and skills with iValidTarget 0, are
            // rejected here because they have no enemy target.
            if((Info.IsSummonSkill() && Info.NeedSummonMonster(src))|| Info.skillData.iValidTarget == 0)//非主动技能
            {
                return false;
            }

            List<int> SelectList = FsmConstFunc.SelectCampAndType(new SkillContext(){srcActor=src,skillInfo=Info}, -1);//阵营筛选
            if (SelectList.Count <= 0)
            {
                return false;
            }
            List<Actor3D> ListActor = FindActor3DInSight(src, SelectList);//视野中获取
            if (ListActor.Count <= 0)//没有敌人
            {
                return false;
            }
            // The target only counts if it is among the camp-filtered actors in sight, and it must
            // also pass the category and range checks.
            foreach (Actor3D it in ListActor)
            {
                if (it == target)
                {
                    if (SkillToUnit(it, Info))
                    {
                        if (SkillDistanceUnit(src, it, Info))
                        {
                            src.selectedSkill = Info;
                            // Target is set on the SkillInfo object itself, so the same skill
                            // instance now carries this target.
                            src.selectedSkill.Target = it;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        //是否只攻击敌方防御塔
        public static bool OnlyAttackTower(Actor3D acr)
        {
            bool onlyTower = true;
            foreach (SkillInfo s in acr.m_AvailablesKills)
            {
                if (s == null) continue;
                if (s.skillData == null) continue;
                if (s.skillData.iFilter != 1) onlyTower = false;
            }
            return onlyTower;
        }
        //触发器
        public static List<FsmTrigger> AnalysisTrigger(List<FsmTrigger> SrcTri, FsmTrigger[] tar)
        {
            SrcTri = new List<FsmTrigger>();
            for (int i = 0; i < 3; i++)
            {
                // Indexes tar[0] to tar[2], so a non-null tar needs at least three entries.
                // Entries with type 0 are skipped.
                if (tar != null && tar[i].type != 0)
                {
                    FsmTrigger[] SrcArray;
                    SrcArray = new FsmTrigger[3];

                    SrcArray[0].type = tar[i].type / 100;
                    SrcArray[0].argument = tar[i].argument / 1000000;
                    SrcArray[0].Prob = tar[i].Prob / 1000000;

                    SrcArray[1].type = tar[i].type % 100 / 10;
                    SrcArray[1].argument = tar[i].argument / 1000 % 1000;
                    SrcArray[1].Prob = tar[i].Prob / 1000 % 1000;

                    SrcArray[2].type = tar[i].type % 10;
                    SrcArray[2].argument = tar[i].argument % 1000;
                    SrcArray[2].Prob = tar[i].Prob % 1000;

                    for (int j = 0; j < 3; j++)
                    {
                        // A zero digit in the packed type means that slot is empty and is not
                        // added.
                        if (SrcArray[j].type != 0)
                        {
                            SrcTri.Add(SrcArray[j]);
                        }
                    }
                }
            }
            return SrcTri;
        }
        //效果型技能的条件
        public static List<FSMConditionBase> AnalysisCondition(Actor3D src)
        {
            if (src.FSMTriggerList == null)
            {
                src.FSMTriggerList = new List<FSMConditionBase>();
            }
            if (src.TriggerList != null && src.TriggerList.Count != 0)
            {
                foreach (FsmTrigger it in src.TriggerList)
                {
                    // Type 1 builds a time condition, type 2 a hurt condition, and any other type
                    // a life condition. All of them target the attack state and use the trigger's
                    // Prob and argument.
                    if (it.type == 1)
                    {
                        TimeCondition Time_con = new TimeCondition();
                        Time_con.InitTimeCondition(src, NewFSMState.FSM_Attack, it.Prob, it.argument);
                        src.FSMTriggerList.Add(Time_con);
                    }
                    else if (it.type == 2)
                    {
                        HurtCondition Hurt_con = new HurtCondition();
                        Hurt_con.InitHurtCondition(src, NewFSMState.FSM_Attack, it.Prob, it.argument);
                        // The hurt condition is given the actor's max HP when it is built, not its
                        // current HP.
                        Hurt_con.HP = (int)src.actorInfo.GetMaxHp();
                        src.FSMTriggerList.Add(Hurt_con);
                    }
                    else
                    {
                        LifeCondition Life_con = new LifeCondition();
                        Life_con.InitLifeCondition(src, NewFSMState.FSM_Attack, it.Prob, it.argument);
                        src.FSMTriggerList.Add(Life_con);
                    }
                }
            }
            return src.FSMTriggerList;
        }
        //按距离排序
        public static void FindNearActor(List<Actor3D> li)
        {
            for (int i = li.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    if (li[j].disToEnd > li[j + 1].disToEnd)
                    {
                        Actor3D Temp = li[j];
                        li[j] = li[j + 1];
                        li[j + 1] = Temp;
                    }
                }
            }
        }

        /// <summary>
        /// Maps 1–6 to Roman numerals; any other number returns an empty string.
        /// </summary>
        public static string NumberChangeArab(int num)
        {
            if (num == 1)
            {
                return "I";
            }
            else if (num == 2)
            {
                return "II";
            }
            else if (num == 3)
            {
                return "III";
            }
            else if (num == 4)
            {
                return "IV";
            }
            else if (num == 5)
            {
                return "V";
            }
            else if (num == 6)
            {
                return "VI";
            }
            return "";
        }
        //按标记筛选
        public static void FindMarkLessThanNum(int num, ref List<Actor3D> li)
        {
            List<Actor3D> newlist = new List<Actor3D>();
            for (int i = 0; i < li.Count; i++)
            {
                if (li[i].FlagOfMark <= num)
                {
                    newlist.Add(li[i]);
                }
            }
            li = newlist;
        }
        /// <summary>
        /// Decides whether a skill may fire given its cooldown. If the summon checks throw for this
        /// actor, the skill is treated as unusable.
        /// </summary>
        public static bool ChooseCool(Actor3D m_Actor3D,SkillInfo info)
        {
            try
            {
                info.IsSummonSkill();
                info.NeedSummonMonster(m_Actor3D);
            }
            catch (Exception)
            {
                return false;
            }
            // A tower actor's first summon bypasses the cooldown once. FirstCall then stays true,
            // so later calls go through the normal check.
            if(m_Actor3D.FirstCall == false && info.IsSummonSkill() && info.NeedSummonMonster(m_Actor3D) && m_Actor3D.actorInfo.GetFsmAI() == EFSMAI.Tower)//防御塔召唤怪物的
            {
                m_Actor3D.FirstCall = true;
                return true;
            }
            // Cooldown only blocks the skill when the actor's trigger flag is EState. In any other
            // trigger mode the method returns true even while the skill is cooling.
            if(m_Actor3D.m_FlagOfTrigger == EFlagOfTrigger.EState)
            {
                if(info.IsCooling())//未冷却
                {
                    return false;
                }
            }
            return true;
        }
        //卡牌排序
        public static void SortCard(List<CardBase> list_base)
        {
            // First pass is a plain bubble sort, descending by Level.
            for (int i = list_base.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    if (list_base[j].Level < list_base[j + 1].Level)
                    {
                        CardBase temp = list_base[j];
                        list_base[j] = list_base[j + 1];
                        list_base[j + 1] = temp;
                    }
                }
            }

            // Pass two reorders cards within each run of equal Level by StarLevel, highest first;
            // pass three then does the same by EnhanceLevel within runs of equal Level and StarLevel.
            for (int i = 0; i < list_base.Count - 1; i++)
            {
                for (int j = i; j < list_base.Count - 1; j++)
                {
                    int begin_index = j;
                    int end_index = list_base.Count - 1;
                    // Finds where the run of equal Level that starts at j ends. If the run reaches
                    // the end of the list, end_index stays at the last index.
                    for (int k = j; k < list_base.Count - 1; k++)
                    {
                        if (list_base[k].Level != list_base[k+1].Level)
                        {
                            end_index = k;
                            break;
                        }
                    }
                    if (begin_index < end_index)
                    {
                        for (; end_index > begin_index; end_index--)
                        {
                            for (; begin_index < end_index; begin_index++)
                            {
                                if (list_base[begin_index].StarLevel < list_base[begin_index + 1].StarLevel)
                                {
                                    CardBase temp = list_base[begin_index];
                                    list_base[begin_index] = list_base[begin_index + 1];
                                    list_base[begin_index + 1] = temp;
                                }
                            }
                        }

                    }
                }
            }
            for (int i = 0; i < list_base.Count - 1; i++)
            {
                for (int j = i; j < list_base.Count - 1; j++)
                {
                    int begin_index = j;
                    int end_index = list_base.Count - 1;
                    // A run here also ends when StarLevel changes, so cards are only swapped when
                    // both Level and StarLevel match.
                    for (int k = j; k < list_base.Count - 1; k++)
                    {
                        if (list_base[k].StarLevel != list_base[k + 1].StarLevel || list_base[k].Level != list_base[k + 1].Level)
                        {
                            end_index = k;
                            break;
                        }
                    }
                    if (begin_index < end_index)
                    {
                        for (; end_index > begin_index; end_index--)
                        {
                            for (; begin_index < end_index; begin_index++)
                            {
                                if (list_base[begin_index].EnhanceLevel < list_base[begin_index + 1].EnhanceLevel)
                                {
                                    CardBase temp = list_base[begin_index];
                                    list_base[begin_index] = list_base[begin_index + 1];
                                    list_base[begin_index + 1] = temp;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the list holds both a boss-AI actor and at least one non-boss actor outside the NPC
        /// camp, it returns a new list of only those non-boss, non-NPC actors. Otherwise it returns
        /// the same list instance, and a null input returns null.
        /// </summary>
        public static List<Actor3D> ClearBoss(List<Actor3D> li)
        {
            if (li == null) return li;
            List<Actor3D> NewList = new List<Actor3D>();
            bool hasBoss = false;
            bool hasOtherMonster = false;
            for (int i = 0; i < li.Count; i++)
            {
                if (li[i].actorInfo.GetFsmAI() != EFSMAI.Bose && li[i].GetSelfCamp() != EActorCamp.eNpcCamp)
                {
                    hasOtherMonster = true;
                }
                if (li[i].actorInfo.GetFsmAI() == EFSMAI.Bose)
                {
                    hasBoss = true;
                }
            }
            if (hasBoss && hasOtherMonster)
            {
                for (int i = 0; i < li.Count; i++)
                {
                    if (li[i].actorInfo.GetFsmAI() != EFSMAI.Bose && li[i].GetSelfCamp() != EActorCamp.eNpcCamp)
                    {
                        NewList.Add(li[i]);
                    }
                }
                return NewList;
            }

            return li;
        }
        /// <summary>
        /// Makes the summoned unit and the monster target each other, and raises the monster's mark
        /// count that FindMarkLessThanNum filters on.
        /// </summary>
        public static void CallMonsterMarkMonster(Actor3D CallMonster, Actor3D Monster)//召唤物攻击敌人
        {
            CallMonster.hateActor = Monster;
            Monster.FlagOfMark += 1;
            Monster.hateActor = CallMonster;
        }

        /// <summary>
        /// Scores each candidate, then sorts the list in place by weight, highest first. All
        /// weights are reset to 0 first. The last entry gets iFar and the first gets iNear, so the
        /// list is expected to be in distance order already. Sex codes 2 and 1 add iMan and iWoman.
        /// </summary>
        public static Actor3D SkillWeightSelect(SkillInfo info, ref List<Actor3D> li)
        {
            if (li == null || info == null) return null;
            if (li.Count < 1) return null;
            for (int i = 0; i < li.Count; i++)
            {
                li[i].Weight = 0;
            }

            li[li.Count - 1].Weight += info.skillData.iFar;
            li[0].Weight += info.skillData.iNear;
            for (int i = 0; i < li.Count; i++)//男
            {
                if (li[i].actorInfo.GetSex() == 2)
                {
                    li[i].Weight += info.skillData.iMan;
                }
            }
            for (int i = 0; i < li.Count; i++)//女
            {
                if (li[i].actorInfo.GetSex() == 1)
                {
                    li[i].Weight += info.skillData.iWoman;
                }
            }
            // One random actor has its weight set to iRandom, replacing the weight built so far
            // rather than adding to it.
            int randomIndex = VDMath.Random(0, li.Count);
            if (li[randomIndex] != null)
            {
                li[randomIndex].Weight = info.skillData.iRandom;
            }
            for (int i = 0; i < li.Count; i++)
            {
                // Actors that already have the skill's iState effect gain iWeight.
                if(li[i].skillEffectContorl.HaveStateType(info.skillData.iState))li[i].Weight += info.skillData.iWeight;
            }
            if (li.Count == 1) return li[0];
            for (int i = li.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                    if (li[j].Weight < li[j + 1].Weight)
                    {
                        Actor3D temp = li[j];
                        li[j] = li[j + 1];
                        li[j + 1] = temp;
                    }
            }
            // After the descending sort this returns the last entry, the one with the lowest
            // weight. Callers that read the list itself see the highest weight at index 0.
            return li[li.Count - 1];
        }

        /// <summary>
        /// Bubble sort in place, ascending by 2D distance to src. Distances are recomputed for
        /// every comparison.
        /// </summary>
        public static void MonsterSelectEnemy(Actor3D src, List<Actor3D> li)
        {
            for (int i = li.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < i; j++)
                {
                    float fDis1 = VDMath.GetDistanceTo2D(li[j].cashTransform.position, src.cashTransform.position);
                    float fDis2 = VDMath.GetDistanceTo2D(li[j + 1].cashTransform.position, src.cashTransform.position);
                    if (fDis1 > fDis2)
                    {
                        Actor3D Temp = li[j];
                        li[j] = li[j + 1];
                        li[j + 1] = Temp;
                    }
                }
            }
        }
        //一个类似函数的运行数据解析
        public static int AnalysisData(byte[] data, int skillLevel)
        {
            if (data != null)
            {
                int startIndex = 0;

                // Each read passes startIndex and gets back the position after the value, so the
                // three reads are sequential.
                int squareFactor = Util.GetIntByte(ref data, out startIndex, startIndex, 124);
                int linearFactor = Util.GetIntByte(ref data, out startIndex, startIndex, 124);
                int constantTerm = Util.GetIntByte(ref data, out startIndex, startIndex, 124);

                return squareFactor * (int)Mathf.Pow(skillLevel, 2) + linearFactor * skillLevel + constantTerm;
            }
            return 0;
        }

        /// <summary>
        /// Same quadratic as above with the coefficients given as text. The array needs at least
        /// three entries. A coefficient that fails to parse counts as 0.
        /// </summary>
        public static int AnalysisData(string[] data, int skillLevel)
        {
            if (data != null)
            {
                int squareFactor;
                int.TryParse(data[0], out squareFactor);
                int linearFactor;
                int.TryParse(data[1], out linearFactor);
                int constantTerm;
                int.TryParse(data[2], out constantTerm);

                return squareFactor * (int)Mathf.Pow(skillLevel, 2) + linearFactor * skillLevel + constantTerm;
            }
            return 0;
        }

        /// <summary>
        /// 根据防御塔的编号，找到玩家卡包里此防御塔的实例ID
        /// </summary>
        /// <param name="ResID"></param>
        public static ulong GetTowerInstanceID(int ResID)
        {
            // Scans every owned card; if several cards share the ResID, the last one wins. Returns
            // 0 if none match.
            List<CardBase> cardList = CardPack.GetAllOwnedCards();
            ulong TowerID = 0;

            foreach(CardBase card in cardList)
            {
                if (card.ResID == ResID)
                    TowerID = card.InstanceID;
            }

            return TowerID;
        }

        //3*3格子
        public static Vector3[] CreateSpeed(Vector3 vec)
        {
            Vector3[] result = new Vector3[9];
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    Vector3 xx = vec;
                    xx.z = xx.z + (i - 1);
                    xx.x = xx.x + (j - 1);
                    result[i * 3 + j] = xx;
                }
            }
            return result;
        }
            //找出场景中的Boss
        public static Actor3D FindBossMonster(List<Actor3D> li)
        {
            if (li == null)
            {
                return null;
            }
            for (int i = 0; i < li.Count; i++)
            {
                if (li[i] != null && li[i].IsActive() && li[i].actorInfo.GetFsmAI() == EFSMAI.Bose)
                {
                    return li[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 找技能目标
        /// </summary>
        /// <param name="m_Actor3D">自己</param>
        /// <param name="skillinfo">技能</param>
        /// <param name="actorList"></param>
        public static bool SkillNormalSelect(Actor3D m_Actor3D,SkillInfo skillinfo, ref List<Actor3D> actorList) 
        { 
            //召唤技能判断
            SkillInfo Info = CanUseSkill(skillinfo, m_Actor3D);//召唤技能
            //判断可用
            if (Info == null) return false;

            //召唤技能且需要释放召唤技能
            if (Info.IsSummonSkill() && Info.NeedSummonMonster(m_Actor3D))
            {
                // In a PVP level, summon skills are held back until the game event manager reports
                // that it has started.
                if (SingletonObj<GameEventMgr>.Get().Start == false && LevelInfoCenter.Instance().levelHandle.lvTp == LevelType.PVPlevel)//PVP关卡召唤技能在出怪时间之前不释放
                {
                    return false;
                }
                else//不是pvp
                {
                    if (ChooseCool(m_Actor3D, skillinfo) == false)
                    {
                        return false;
                    }
                    else
                    {
                        m_Actor3D.selectedSkill = Info;
                        return true;
                    }
                }
            }
            //冷却
            if (ChooseCool(m_Actor3D, skillinfo) == false)
            {
                return false;
            }
            //不是主动技能
            if (Info.skillData.iValidTarget == 0 && !Info.IsSummonSkill())
            {
                m_Actor3D.selectedSkill = Info;
                m_Actor3D.selectedSkill.Target = m_Actor3D;
                return true;
            }

             //阵营筛选
             List<int> SelectList = FsmConstFunc.SelectCampAndType(new SkillContext() { srcActor = m_Actor3D, skillInfo = Info }, -1);
            // actorList is replaced here, so whatever list the caller passed in is discarded.
            actorList = FindActor3DInSight(m_Actor3D,SelectList);

            //远近排序
            if (m_Actor3D.GetSelfCamp() == EActorCamp.ePlayerCamp)
                FindNearActor(actorList);
            else
                MonsterSelectEnemy(m_Actor3D, actorList);
            // ClearBoss can return a new list, so the boss filter runs after sorting but before
            // the range checks.
            actorList = ClearBoss(actorList);

            if (actorList == null || actorList.Count <= 0) return false;

            List<Actor3D> NewList = new List<Actor3D>();
            foreach (Actor3D it in actorList)
            {
                //阵营类型筛选
                if(SkillToUnit(it,skillinfo))
                {
                    //距离筛选
                    if (SkillDistanceUnit(m_Actor3D,it, skillinfo))
                    {
                        NewList.Add(it);
                    }
                }
            }

            // The return value is not used. The list is reordered in place by weight, so
            // NewList[0] becomes the highest-weighted candidate.
            SkillWeightSelect(skillinfo,ref NewList);

            actorList = NewList;

            return false;
        }

        /// <summary>
        /// /找普通技能
        /// </summary>
        /// <param name="m_Actor3D">自己</param>
        /// <param name="skillinfo">技能</param>
        /// <returns></returns>
        public static bool SkillEnemy(Actor3D m_Actor3D, SkillInfo skillinfo)
        {
            List<Actor3D> actorList = new List<Actor3D>();

            // A true result means SkillNormalSelect already set selectedSkill. Otherwise the first
            // entry of the weighted list becomes the target.
            bool summon = SkillNormalSelect(m_Actor3D, skillinfo, ref actorList);

            if (summon)
            {
                return true;
            }

            if (actorList.Count <= 0)
            {
                return false;
            }
            // Stores the caller's skill object, which is the same object CanUseSkill returned.
            m_Actor3D.selectedSkill = skillinfo;
            m_Actor3D.selectedSkill.Target = actorList[0];
            return true;
        }

        /// <summary>
        /// Like SkillEnemy, but tied to a single follow target. The cooldown is checked before the
        /// null-skill check, and m_Follow only has to be in range, with no camp, sight or category
        /// filtering.
        /// </summary>
        public static bool SkillEnemyFllow(Actor3D m_Actor3D, SkillInfo skillinfo, Actor3D m_Follow)
        {
            if (m_Follow == null)
            {
                return false;
            }
            if (ChooseCool(m_Actor3D, skillinfo) == false)
            {
                return false;
            }
            SkillInfo Info = CanUseSkill(skillinfo, m_Actor3D);
            if (Info == null) return false;

            if (Info.IsSummonSkill() && Info.NeedSummonMonster(m_Actor3D))
            {
                m_Actor3D.selectedSkill = Info;
                return true;
            }

            if (Info.skillData.iValidTarget == 0 && !Info.IsSummonSkill())
            {
                m_Actor3D.selectedSkill = Info;
                m_Actor3D.selectedSkill.Target = m_Actor3D;
                return true;
            }

            if (SkillDistanceUnit(m_Actor3D, m_Follow, Info))
            {
                m_Actor3D.selectedSkill = Info;
                m_Actor3D.selectedSkill.Target = m_Follow;
                return true;
            }

            return false;
        }

        //FsmState_SkillNormalRelease
        public static bool SkillFindEnemy(Actor3D m_Actor3D)
        {
            // Walks skills from the last entry to the first, so later skills in the array take
            // priority. The first skill that finds a target ends the search.
            for (int i = m_Actor3D.m_AvailablesKills.Length - 1; i >= 0; i--)
            {
                SkillInfo info = m_Actor3D.m_AvailablesKills[i];
                if (SkillEnemy(m_Actor3D, info))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
