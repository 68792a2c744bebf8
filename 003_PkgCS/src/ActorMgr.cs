/*
 * Tracks a level's actors in one list per camp and answers targeting queries over those lists.
 * Actors enter through CreateActor or AddActorToCamp, which create a camp's list the first time it
 * is needed. DestroyActor leaves null entries behind, so every scan skips nulls, and most scans
 * also skip stealthy or inactive actors. FindActorsOrderByDistance uses ActorSort to put radius
 * results nearest first, and FindFirstActorByRadius and FindTargetInRange build on that order.
 * ClearAll, called by Init and DoDestroy, destroys everything and resets the ID counters.
 * TickAllActors drives per-frame updates, and CreateMonsters spawns PVP monster groups over
 * several frames as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using PkgCS;
using UnityEngine;
using System;
using Assets.Scripts.Framework.ResDataModule;

/// <summary>
/// Pairs an actor with a sort key so List.Sort can order actors by key alone, ascending: keys 4, 1,
/// 3 come out as 1, 3, 4. Equal keys compare as 0, and List.Sort is not stable, so equally distant
/// actors may come out in either order.
/// </summary>
public class ActorSort : IComparable<ActorSort>
{
    public Actor3D actor;
    float value;

    public ActorSort(Actor3D a, float v)
    {
        actor = a;
        value = v;
    }

    public int CompareTo(ActorSort info)
    {
        return value.CompareTo(info.value);
    }
}

public class ActorMgr:UBehaviorEx
{
    private const int defaultActorCount = 5;
    /// <summary>
    /// Each camp draws IDs from its own counter, starting at 1, 100000, 200000 and 300000. The
    /// getters post-increment, so the first monster gets 100000 and the next gets 100001. ClearAll
    /// restores these starting values.
    /// </summary>
    ulong baseIdMainPlayer = 1;
    ulong baseIdMonster = 100000;
    ulong baseIdNpc = 200000;
    ulong baseidPlayerSummon = 300000;//佣兵
    /// <summary>
    /// StopAllActor sets this flag, and ResumeAllActor and ClearAll clear it. This class only
    /// writes it.
    /// </summary>
    public bool pauseAll = false;
    bool _init = true;
    public BaseActor cameraBind = null;
    public BaseLevel levelHandle;
    /// <summary>
    /// Indexed by (int)EActorCamp. A slot stays null until an actor is added to that camp after the
    /// last ClearAll, and queries treat a null slot as an empty camp. Lists can hold null entries
    /// after DestroyActor.
    /// </summary>
    List<Actor3D>[] Camps = new List<Actor3D>[(int)EActorCamp.eCampTypeMax];//类型暂定为4 具体看EActorCamp

    ulong GetPlayerId()
    {
        return baseIdMainPlayer++;
    }

    ulong GetMonsterId()
    {
        return baseIdMonster++;
    }

    ulong GetNpcId()
    {
        return baseIdNpc++;
    }

    ulong GetPlayerSummonId()
    {
        return baseidPlayerSummon++;
    }

    /// <summary>
    /// A camp with no case here logs an error and returns 0. The counters start at 1 or higher and
    /// only increase, so 0 marks this failure.
    /// </summary>
    public ulong GetActorId(EActorCamp camp)
    {
        ulong id = 0;
        switch (camp)
        {
            case EActorCamp.ePlayerCamp:
                id = GetPlayerId();
                break;
            case EActorCamp.eMonsterCamp:
                id = GetMonsterId();
                break;
            case EActorCamp.eNpcCamp:
                id = GetNpcId();
                break;
		    case EActorCamp.ePlayerSummonCamp:
			    id = GetPlayerSummonId();
			    break;
            default:
                Util.LogError("Error GetActorId  " + camp);
                break;
        }

        return id;
    }

    /// <summary>
    /// Maps the camp of an actor that calls up monsters to the camp those monsters join. Player and
    /// player-summon callers both get the player-summon camp, and any other camp gets the monster
    /// camp.
    /// </summary>
    public EActorCamp getCallMonsterCamp(EActorCamp heroCamp)
    {
        EActorCamp camp = EActorCamp.eMonsterCamp;
        if (heroCamp == EActorCamp.ePlayerCamp)
            camp = EActorCamp.ePlayerSummonCamp;
        else if (heroCamp == EActorCamp.ePlayerSummonCamp)
            camp = EActorCamp.ePlayerSummonCamp;
        return camp;
    }

    /// <summary>
    /// Returns the live array, not a copy, so callers see and can change the per-camp lists
    /// directly.
    /// </summary>
    public List<Actor3D>[] m_Camps
    {
        get { return Camps; }
    }
    

    public override void DoStart()
    {
    }

    public override void DoDestroy()
    {
        ClearAll();
    }

    /// <summary>
    /// Before destroying each actor, its xuetiaoPrefab game object is deactivated through
    /// NGUITools. Each list is then emptied and its slot set to null, so the next CreateActor or
    /// AddActorToCamp rebuilds it. After that, the camera bind is destroyed and the pause flag and
    /// ID counters are reset, so IDs restart from their base values.
    /// </summary>
    public void ClearAll()
    {
        for (int i = 0; i < Camps.Length; i++)
        {
            if (null != Camps[i])
            {
                for (int j = 0, count = Camps[i].Count; j < count; j++)
                {
                    var tItem = Camps[i][j];
                    if (tItem != null && tItem.xuetiaoPrefab != null)
                    {
                        NGUITools.SetActive(tItem.xuetiaoPrefab.gameObject, false);  
                    }
                    Util.DestroyUObj(tItem);
                }

                Camps[i].Clear();
            }
            Camps[i] = null;
        }

        Util.DestroyUObj(cameraBind);
        cameraBind = null;
        pauseAll = false;

        baseIdMainPlayer = 1;
        baseIdMonster = 100000;
        baseIdNpc = 200000;
        baseidPlayerSummon = 300000;
    }


    /// <summary>
    /// Clears everything first, so calling this in the middle of a level destroys every tracked
    /// actor.
    /// </summary>
    public void Init()
    {
        ClearAll();
        _init = true;
    }

    public Actor3D CreateActor(ActorCreateInfo info, BaseLevel level)
    {
        // info.campType must be below eCampTypeMax, or the array index throws
        // IndexOutOfRangeException. The camp list is created on demand.
        List<Actor3D> actors = Camps[(int)info.campType];
        if (null == actors)
        {
            actors = new List<Actor3D>();
            Camps[(int)info.campType] = actors;
        }
        // The actor is created through Util.CreateUObj with this manager's cashTransform and then
        // initialised with this manager and the level. Naming happens after Init and uses
        // actorInfo's mesh name plus "_" plus instanceId. FindActorByName matches against these
        // names.
        Actor3D com = Util.CreateUObj<Actor3D>(cashTransform);
        com.Init(info, this, level);
        com.name = com.actorInfo.GetMeshName() + "_" + com.instanceId;
        actors.Add(com);
        return com;
    }
    /// <summary>
    /// 添加actor进一个actor
    /// </summary>
    /// <param name="actor"></param>
    public void AddActorToCamp(Actor3D actor)
    {
        // Files the actor under the camp that GetSelfCamp reports at call time. Nothing checks for
        // duplicates, so adding the same actor twice leaves two entries. The actor is then
        // reparented under cashTransform and its actorMgr is pointed at this manager.
        List<Actor3D> camps = Camps[(int)actor.GetSelfCamp()];
        if (null == camps)
        {
            camps = new List<Actor3D>();
            Camps[(int)actor.GetSelfCamp()] = camps;
        }

        actor.gameObject.transform.parent = cashTransform;

        camps.Add(actor);

        actor.actorMgr = this;
    }
    /// <summary>
    /// 从某个阵营中移除actor
    /// </summary>
    /// <param name="actor"></param>
    public void RemoveActorFromCamp(Actor3D actor)
    {
        // Looks in the list for the actor's current camp. List.Remove drops only the first
        // matching entry and does nothing if the actor is not there, which includes the case where
        // its camp changed after it was added.
        List<Actor3D> camps = Camps[(int)actor.GetSelfCamp()];
        if (null != camps)
        {
            camps.Remove(actor);
        }
    }

    Actor3D FindActorInSight(Actor3D actor, EActorCamp destcamp)
    {
        Actor3D actorInSight = null;
        // Only the single nearest candidate needs a range check, because if it is beyond sight
        // range every other candidate is farther still. For example, with a sight range of 5 and
        // the nearest actor at 6, the result is null.
        Actor3D target = FindNearest(actor.cashTransform.position, destcamp);
        if (null != target)
        {
            float dis = VDMath.GetDistanceTo2D(target.cashTransform.position, actor.cashTransform.position);
            // Uses "<=", so an actor exactly at sight range counts as seen.
            if (dis <= actor.actorInfo.GetSightRange())
                actorInSight = target;
        }

        return actorInSight;

    }

    /// <summary>
	/// 寻找距离position最近的在camp阵营里的actor
	/// </summary>
	/// <param name="pos">Position.</param>
	/// <param name="Camp">The camp.</param>
	public Actor3D FindNearest( Vector3 pos, EActorCamp Camp, bool checkactive = true )
    {
        // Scans the list linearly with a strict "<", so on a tie the actor earlier in the list
        // wins. Stealthy actors are always skipped, and inactive ones are skipped only when
        // checkactive is true. Returns null for a null slot or when no candidate remains.
        float currentDistance = float.MaxValue;
        Actor3D target = null;

        List<Actor3D>  camps = Camps[(int)Camp];
        if(null == camps)
            return null;

        for (int i = 0, count = camps.Count; i < count; i++ )
        {
            Actor3D actor = camps[i];
            if (null != actor)
            {
                if (actor.isStealth || (checkactive && actor.IsActive() == false))
                    continue;

                float distance = VDMath.GetDistanceTo2D(actor.cashTransform.position, pos);
                if (distance < currentDistance)
                {
                    currentDistance = distance;
                    target = actor;
                }
            }
        }

        return target;
    }


    /// <summary>
    /// 怪物寻找英雄，英雄看怪物
    /// </summary>
    /// <param name="actor"></param>
    /// <returns></returns>
    public Actor3D FindActorInSight(Actor3D actor)
    {
        // Monsters search only the player camp, so this lookup never returns a player-summon actor
        // to a monster. Any other camp gets null.
        switch (actor.GetSelfCamp())
        {
            case EActorCamp.ePlayerCamp: //寻找附近的一个有效的怪物
                return FindActorInSight(actor, EActorCamp.eMonsterCamp);
            case EActorCamp.eMonsterCamp:  //寻找附近的一个有效的英雄
                return FindActorInSight(actor, EActorCamp.ePlayerCamp);
            case EActorCamp.ePlayerSummonCamp: //寻找附近的一个有效的怪物
                return FindActorInSight(actor, EActorCamp.eMonsterCamp);
            default:
                return null;
        }
    }

    /// <summary>
    /// 过滤无效目标 怪物死亡 为了性能 不采用其他办法
    /// </summary>
    /// <param name="lst"></param>
    void FilterInvalid(List<Actor3D> lst, ESkillType esk = ESkillType.EST_Initiative)
    {
        // Walks backwards so RemoveAt does not shift entries that are still to be checked. Null
        // and inactive actors are always removed, and stealthy ones are removed unless esk is
        // EST_Ferver.
        for (int i = lst.Count - 1; i >= 0; i-- )
        {
            var actor = lst[i];
            if (null == actor || !actor.IsActive())
            {
                lst.RemoveAt(i);
            }
            else if (actor.isStealth && esk!= ESkillType.EST_Ferver)
            {
                lst.RemoveAt(i);
            }

        }
    }

    /// <summary>
    /// 寻找某个范围内的 某阵营的哪些actor
    /// </summary>
    /// <param name="range"></param>
    /// <param name="lst"></param>
    /// <param name="checkactive"></param>
    /// <returns>range与lst的并集</returns>
    List<Actor3D> GetActorInRange(Range<Actor3D> range, List<Actor3D> lst, bool checkactive, ESkillType esk = ESkillType.EST_Initiative)
    {
        // Filtering runs only when checkactive is true. With false, the range's list passes
        // through as it is, including nulls and stealthy or inactive actors.
        List<Actor3D> targetlst = range.GetItemsInRange(lst);

        if (checkactive)
            FilterInvalid(targetlst, esk);

        return targetlst;
    }

    /// <summary>
    /// 寻找某半径内某阵营的哪些actor 并把该list加入参数的lst
    /// </summary>
    /// <param name="Camp"></param>
    /// <param name="center"></param>
    /// <param name="radius"></param>
    /// <param name="lst"></param>
    /// <param name="checkactive"></param>
    public void FindActorsByRadius(EActorCamp Camp, Vector3 center, float radius, List<Actor3D> lst, bool checkactive = true, ESkillType esk = ESkillType.EST_Initiative)
    {
        // A bad camp or a null lst only logs a message, and a camp with no list returns silently.
        // Results are appended to lst, which is not cleared, so repeated calls accumulate entries
        // and can add the same actor twice.
        if (Camp < EActorCamp.eCampTypeMax && null != lst)
        {
            List<Actor3D> camps = Camps[(int)Camp];
            if (null == camps)
                return;
            RangeCircle<Actor3D> range = new RangeCircle<Actor3D>(center, radius);
            // Only this search forwards esk. The sector and rectangle searches use the default, so
            // they drop stealthy actors whenever checkactive is true.
            List<Actor3D> actorInRange = GetActorInRange(range, camps, checkactive,esk);
            lst.AddRange(actorInRange);
        }
        else
        {
            Util.Log("Error Param Input");
        }
    }
    /// <summary>
    /// 扇形范围搜索
    /// </summary>
    /// <param name="Camp"></param>
    /// <param name="center"></param>
    /// <param name="radius"></param>
    /// <param name="lst"></param>
    /// <param name="CenterDir">方向</param>
    /// <param name="angle">角度</param>
    /// <param name="checkactive"></param>
    public void FindActorsBySectorRadius(EActorCamp Camp, Vector3 center, float radius, List<Actor3D> lst, Vector3 CenterDir, int angle, bool checkactive = true)
    {
        if (Camp < EActorCamp.eCampTypeMax && null != lst)
        {
            List<Actor3D> camps = Camps[(int)Camp];
            if (null == camps)
                return;
            RangeSector<Actor3D> range = new RangeSector<Actor3D>(center, radius,CenterDir,angle);
            List<Actor3D> actorInRange = GetActorInRange(range, camps, checkactive);
            lst.AddRange(actorInRange);
        }
        else
        {
            Util.Log("Error Param Input");
        }
    }

    /// <summary>
    /// 矩形范围搜索
    /// </summary>
    /// <param name="Camp"></param>
    /// <param name="V1">长边的端点之一</param>
    /// <param name="V2">长边另一端点</param>
    /// <param name="L">长边</param>
    /// <param name="W">短边</param>
    /// <param name="lst"></param>
    /// <param name="checkactive"></param>
    public void FindActorsByRectangle(EActorCamp Camp, Vector3 V1, Vector3 V2, float L, float W, List<Actor3D> lst, bool checkactive = true)
    {
        if (Camp < EActorCamp.eCampTypeMax && null != lst)
        {
            List<Actor3D> camps = Camps[(int)Camp];
            if (null == camps)
                return;
            RangeRectangle<Actor3D> range = new RangeRectangle<Actor3D>(V1,V2,L,W);
            List<Actor3D> actorInRange = GetActorInRange(range, camps, checkactive);
            lst.AddRange(actorInRange);
        }
        else
        {
            Util.Log("Error Param Input");
        }
    }

    /// <summary>
    /// 全屏(满地图）
    /// </summary>
    /// <param name="Camp"></param>
    /// <param name="lst"></param>
    public void FindActorsFullScreen(EActorCamp Camp, List<Actor3D> lst)
    {
        if (Camp < EActorCamp.eCampTypeMax && null != lst)
        {
            List<Actor3D> camps = Camps[(int)Camp];
            if (null == camps)
                return;

            // Skips only null and inactive actors, so stealthy actors are included, unlike in the
            // radius searches.
            for (int i = 0, count = camps.Count; i < count; i++ )
            {
                Actor3D actor = camps[i];
                if(null != actor && actor.IsActive())
                {
                    lst.Add(actor);
                }
            }
        }
        else
        {
            Util.Log("Error Param Input");
        }
    }


    /// <summary>
    /// 寻找某半径内的某阵营的第一个actor/ 如果有buff则寻找第一个没有buff的actor,如果所有都有buff则返回第一个
    /// </summary>
    /// <param name="Camp"></param>
    /// <param name="center"></param>
    /// <param name="radius"></param>
    /// <param name="checkactive"></param>
    /// <returns></returns>
    public Actor3D FindFirstActorByRadius(EActorCamp Camp, Vector3 center, float radius, bool checkactive = true, ATK_TargetFilter filter = ATK_TargetFilter.ATK_NULL)  //此处不可使用pro_list 避免过多垃圾
    {
        // The list comes back nearest first, so the first actor the loop accepts is the closest
        // one.
        List<Actor3D> lst = FindActorsOrderByDistance(Camp, center, radius, checkactive);
        Actor3D firstWithoutBuffActor = null;
        if (null != lst)
        {
            for (int i = 0; i < lst.Count; i++)
            {
                Actor3D ac = lst[i];
                if ((null != ac) && ac.isStealth==false)
                {
                    // With ATK_NULL, the nearest non-stealthy actor is returned. With ATK_NOBUFF,
                    // the nearest actor with an empty states list is returned, falling back to the
                    // nearest non-stealthy actor whose states list is not empty. With any other
                    // filter value nothing is returned inside the loop and the fallback stays
                    // null, so the result is null.
                    if (filter == ATK_TargetFilter.ATK_NULL)
                        return ac;
                    else if (filter == ATK_TargetFilter.ATK_NOBUFF)
                    {
                        if (ac.states.Count == 0)
                            return ac;
                        else
                        {
                            // Holds the first actor found with a non-empty states list, which is
                            // the nearest one. It is returned only if no actor with empty states
                            // appears.
                            if (null == firstWithoutBuffActor)
                                firstWithoutBuffActor = ac;
                        }
                    }
                }
            }
        }

        return firstWithoutBuffActor;
    }
    /// <summary>
    /// 寻找与actor最近的另外阵营的一个actor
    /// </summary>
    /// <param name="actor"></param>
    /// <param name="checkactive"></param>
    /// <returns></returns>
    public Actor3D FindNearestOtherCampActor(Actor3D actor, bool checkactive = true)
    {
        Actor3D target = null;
        float currentDis = float.MaxValue;

        EActorCamp sourceCamp = actor.GetSelfCamp();
        Vector3 sourcePos = actor.cashTransform.position;

        // Camps are scanned in index order and the actor's own camp is skipped, so every other
        // camp is searched.
        for (int i = 0, count = (int)EActorCamp.eCampTypeMax; i< count; i++)
        {
            if ((int)sourceCamp == i)
            {
                continue;
            }

            Actor3D dest = FindNearest(sourcePos, (EActorCamp)i, checkactive);
            if (null != dest)
            {
                float distance = VDMath.GetDistanceTo2D(dest.cashTransform.position, sourcePos);
                // Uses a strict "<", so when two camps' nearest actors are equally far, the camp
                // with the lower index wins.
                if (distance < currentDis)
                {
                    currentDis = distance;
                    target = dest;
                }
            }
        }

        return target;
    }

    public Actor3D FindTargetInRange(Actor3D actor, EActorCamp camptype, float radius)
    {
        return FindTargetInRange(actor, camptype, radius, actor.cashTransform.position);
    }

    public Actor3D FindTargetInRange(Actor3D actor, EActorCamp camptype, float radius, Vector3 center)
    {
        // Summons pick through FindActorByRadiusNoHate, which uses list order and skips actors
        // that already have a hateActor. Every other camp gets the nearest-first pick, filtered by
        // the attack type in its create info.
        if (actor.GetSelfCamp() == EActorCamp.ePlayerSummonCamp)
            return FindActorByRadiusNoHate(camptype, center, radius, true);
        else
            return FindFirstActorByRadius(camptype, center, radius, true, actor.actorCreateInfo.GetAtkType());
    }


    public Actor3D FindActorByRadiusNoHate(EActorCamp Camp, Vector3 center, float radius, bool checkactive = true)
    {
        if (Camp < EActorCamp.eCampTypeMax)
        {
            List<Actor3D> camps = Camps[(int)Camp];
            if (null == camps)
                return null;
           
            // Returns the first match in list order within the radius, not the nearest one.
            // Stealthy actors are always skipped, while the IsActive and hateActor checks apply
            // only when checkactive is true. The radius test is a strict "<", unlike the "<=" in
            // FindActorInSight.
            for (int j = 0, c = camps.Count; j < c; j++)
            {
                Actor3D actor = camps[j];
                if (null != actor)
                {
                    if (actor.isStealth || (checkactive == true && ( actor.IsActive() == false || null != actor.hateActor)))
                        continue;
                    float distance = VDMath.GetDistanceTo2D(actor.cashTransform.position, center);
                    if (distance < radius)
                    {
                        return actor;
                    }
                }
            }
            
        }
        else
        {
            Util.Log("Error Param Input");
        }
        return null;

    }

    /// <summary>
    /// 寻找某半径内的actor 并按距离排序
    /// </summary>
    /// <param name="camp"></param>
    /// <param name="center"></param>
    /// <param name="radius"></param>
    /// <param name="checkactive"></param>
    /// <returns></returns>
    public List<Actor3D> FindActorsOrderByDistance(EActorCamp camp, Vector3 center, float radius, bool checkactive = true)
    {
        // Fresh lists are allocated on every call, and the caller owns the returned list.
        List<Actor3D> lst = new List<Actor3D>();
        FindActorsByRadius(camp, center, radius, lst, checkactive);
        List<ActorSort> asorts = new List<ActorSort>();

        foreach(Actor3D item in lst)
        {
            // The sort key is the full Vector3 length of the offset from center, so height
            // differences count. For example, an offset of (3,4,0) gives a key of 5.
            asorts.Add(new ActorSort(item,(item.cashTransform.position - center).magnitude));
        }
        asorts.Sort();
        lst.Clear();
        foreach (ActorSort s in asorts)
        {
            lst.Add(s.actor);
        }
        return lst;
    }

    /// <summary>
    /// 寻找阵营内 hp最少的actor
    /// </summary>
    /// <param name="camptype"></param>
    /// <returns></returns>
    public Actor3D FindWeakestTarget(EActorCamp camptype)
    {
        // Keeps the lowest actorInfo.Hp, and the strict "<" keeps the first of any ties. Null and
        // stealthy actors are skipped, but IsActive is not checked. Returns null when the camp has
        // no list or no candidate.
        Actor3D target = null;
        long minHp = long.MaxValue;
        List<Actor3D> camps = Camps[(int)camptype];
        if (null != camps)
        {
            for (int i = 0, count = camps.Count; i < count; i++)
            {
                Actor3D actor = camps[i];
                if (null != actor && !actor.isStealth && actor.actorInfo.Hp < minHp)
                {
                    minHp = actor.actorInfo.Hp;
                    target = actor;
                }
            }
        }
        return target;
    }

    /// <summary>
    /// 寻找距离follower最近的先攻击者
    /// </summary>
    /// <param name="follower"></param>
    /// <returns></returns>
    public Actor3D FindFollowTarget(Actor3D follower)
    {
        // A selected skill's target wins whenever it is set, whatever its camp. Otherwise the
        // result is the nearest active actor in any other camp.
        SkillInfo info = follower.selectedSkill;
        if (info != null && info.Target != null)
            return follower.selectedSkill.Target;
        return FindNearestOtherCampActor(follower, true);
    }

    /// <summary>
    /// 寻找不同类型的一个hp低于n%的actor
    /// </summary>
    /// <param name="Camp"></param>
    /// <param name="refHpPercent"></param>
    /// <param name="filter"></param>
    /// <returns></returns>
    public Actor3D RandomFindWeakTarget(EActorCamp Camp, int refHpPercent, EFilterType filter = EFilterType.EFT_All)  //先不考虑远近
    {
        // refHpPercent and filter are not read. The result is exactly FindWeakestTarget(Camp), so
        // for unchanged state it is the same actor on every call.
        return FindWeakestTarget(Camp);
    }


    public List<Actor3D> GetPlayerCampList()
    {
        // Returns slot 0 directly, which is null until an actor has been added to that camp.
        return Camps[0];
    }

    /// <summary>
    /// 是否拉怪
    /// </summary>
    /// <returns></returns>
    public bool IsInBattle()
    {
        // Returns true as soon as one active player-camp actor has a monster within its sight
        // range.
        List<Actor3D> camps = Camps[(int)EActorCamp.ePlayerCamp];
        if (null == camps)
            return false;
        for (int j = 0, c = camps.Count; j < c; j++)
        {
            Actor3D a = camps[j];
            if (null != a)
            {
                if (a.IsActive())
                {
                    if (null != FindActorInSight(a))
                        return true;
                }
            }
        }
        return false;
    }

    public bool IsAllPlayerDie()
    {
        return IsAllCampDie(EActorCamp.ePlayerCamp);
    }

	public bool IsAllMonsterDie()
	{
		return IsAllCampDie(EActorCamp.eMonsterCamp);
	}
	
	public bool IsBossDie()
	{
		// Returns false when the monster list is null. Otherwise it returns true unless some
		// active monster has Bose FSM AI, so a level with no boss, or an empty list, reports true.
		List<Actor3D> monsters = Camps[(int)EActorCamp.eMonsterCamp];
		if(null == monsters)
		{
			return false;
		}
		else
		{
			for(int i = 0; i < monsters.Count; ++i)
			{
				if( null != monsters[i] )
				{
					if( EFSMAI.Bose == monsters[i].actorInfo.GetFsmAI() && true == monsters[i].IsActive())
					{
						return false;
					}
				}
			}
		}
		return true;
	}
	
	

    public bool IsAllCampDie(EActorCamp camptype)
    {
        // A camp that never got a list returns false, so it does not count as dead, while an empty
        // or all-null list returns true. Liveness is judged by IsAlive, not IsActive.
        List<Actor3D> camps = Camps[(int)camptype];
		if(null == camps)
        {
			return false;
		}
		else
        {
			for(int i = 0, count = camps.Count; i < count; i++)
            {
				Actor3D actor = camps[i];
				if(null != actor)
                {
                    if (actor.IsAlive())
                        return false;
                }
			}
		}
		return true;
    }

    /// <summary>
    /// 暂停所有角色行为，播放动画过程中
    /// </summary>
    public void StopAllActor()
    {
        // Only active actors have their nav agents stopped, but the pause flag is set in every
        // case.
        for (int i = 0; i < Camps.Length; i++)
        {
            List<Actor3D> actors = Camps[i];
            if (null != actors)
            {
                foreach (var actor in actors)
                {
                    if (null != actor && actor.IsActive())
                    {
                        actor.StopNavAgent();
                    }
                }
            }
        }

        pauseAll = true;
    }

    /// <summary>
    /// Resumes navigation for actors that are active now, which may not be the same set that
    /// StopAllActor stopped.
    /// </summary>
    public void ResumeAllActor()
    {
        for (int i = 0; i < Camps.Length; i++)
        {
            List<Actor3D> actors = Camps[i];
            if (null != actors)
            {
                foreach (var actor in actors)
                {
                    if (null != actor && actor.IsActive())
                    {
                        actor.ResuemNavMesh();
                    }
                }
            }
        }

        pauseAll = false;
    }

    public void DestroyActor(Actor3D actor)
    {
        for (int i = 0; i < Camps.Length; i++)
        {
            if (null != Camps[i])
            {
                // The entry is set to null rather than removed, which keeps list lengths and
                // indices stable for scans in progress. This is why every scan checks for nulls.
                // The search stops at the first match in each camp but still visits the other
                // camps.
                for (int j = Camps[i].Count, c = 0; c < j; c++)
                {
                    if (Camps[i][c] == actor)
                    {
                        Util.DestroyUObj(Camps[i][c]);
                        Camps[i][c] = null;
                        break;
                    }
                }
            }
        }
    }


    public void DoBigSkill(int towerId, Vector3 postion)
    {
        if (null == Camps)
            return;
        // The player list must exist before the tower lookup. The skill is cast through the
        // ESO_CoerceSkill slot at the given position.
        List<Actor3D> actors = Camps[(int)EActorCamp.ePlayerCamp];
        if (null == actors)
            return;
        Actor3D actor = FindActorByTowerId(towerId);
        if(actor != null)
            actor.SpellSkill((int)ESkillExecOrder.ESO_CoerceSkill, postion);
    }

    public Actor3D FindActorByTowerId(int towerId)
    {
        if (null == Camps)
            return null;
        List<Actor3D> actors = Camps[(int)EActorCamp.ePlayerCamp];
        if(actors == null)
            return null;
        Actor3D scene = null;
        foreach (Actor3D actor in actors)
        {
            if (actor == null)
                continue;
            // The direct cast throws InvalidCastException when actorCreateInfo is not a
            // TowerCreateInfo. So every non-null player-camp actor scanned before the match must
            // have one. The first match is returned.
            TowerCreateInfo info =  (TowerCreateInfo)actor.actorCreateInfo;
            if (towerId == info.towerData.GetTowerId())
            {
                scene = actor;
                break;
            }
        }
        return scene;
    }

	public Actor3D FindActorByName(string name)
	{
		if (null == Camps)
			return null;
		
		List<Actor3D> actors = Camps[(int)EActorCamp.eMonsterCamp];
		if(actors == null)
			return null;

        foreach (Actor3D actor in actors)
        {
            if (actor == null)
                continue;
            // Does a case-sensitive substring match on object names in the monster camp.
            // CreateActor names actors as mesh name plus "_" plus instanceId, so a bare mesh name
            // matches every such monster, and the first in list order wins.
            if (actor.gameObject.name.Contains(name))
                return actor;
        }

        return null;
	}

    /// <summary>
    /// 狂暴
    /// </summary>
    /// <param name="actor"></param>
    /// <returns></returns>
    IEnumerator DoFeverEffect(Actor3D actor)
    {
        if (null != actor && null != actor.effectComment)
        {
            // Each frame adds deltaTime and fires every event whose fBTime is below the elapsed
            // time, removing each one after it fires. The do-while runs at least one frame and
            // ends once the list is empty.
            float fTime = 0;
            var items = actor.effectComment.GetEvents(Const.Fever_effect);
            do
            {
                fTime += Time.deltaTime;
                ResEffectCryptoInfo resInfo = null;
                // Iterating from the end lets fired events be removed without disturbing the lower
                // indices still to be visited.
                for (int i = items.Count - 1; i >= 0; i--)
                {
                    resInfo = items[i] as ResEffectCryptoInfo;
                    if (resInfo.fBTime < fTime && null != resInfo)
                    {
                        Vector3 pos = Vector3.zero;
                        pos.x = float.NaN;
                        actor.DoEffect(resInfo, pos, -1, 1.0f, true);
                        items.Remove(resInfo);
                    }
                }
                yield return 0;
            } while (items.Count > 0);
        }
        yield return 0;
    }
    public SkillInfo GetBigSkill(int towerId)
    {
        // Null when no player-camp actor has this tower ID.
        SkillInfo info = null;
        Actor3D actor = FindActorByTowerId(towerId);
        if (null != actor)
            info = actor.GetSkill((int)ESkillExecOrder.ESO_CoerceSkill);
        return info;
    }

    public ActorInfo GetActorInfo(int towerId)
    {
        // Null when no player-camp actor has this tower ID.
        ActorInfo info = null;
        Actor3D actor = FindActorByTowerId(towerId);
        if (null != actor)
            info = actor.actorInfo;
        return info;
    }

    public void SetActorsState(EActorCamp camp, EAnimationType type)
    {
        if (null == Camps)
            return;
        List<Actor3D> camps = Camps[(int)camp];
        if (null == camps)
            return;
        // Every non-null actor gets the state, active or not, and Die also sets bDying.
        foreach(var item in camps)
        {
            if (null != item)
            {
                item.animationControl.SetActorState(type, false);
                if (type == EAnimationType.Die)
                    item.bDying = true;
            }
        }
    }
    public void TickAllActors()
    {
        for (int i = 0; i < Camps.Length; i++)
        {
            if (null != Camps[i])
            {
                // The count is captured first and the loop runs backwards. Actors appended during
                // a tick are not ticked in this pass, and removing the current actor only shifts
                // entries that were already visited.
                int iCount = Camps[i].Count;
                for (int j = iCount - 1; j >= 0 ; j--)
                {
                    Actor3D actor = Camps[i][j];
                    if (null != actor)
                        actor.DoActorTick();
                }
            }
        }
    }
    #region PVP系统
    public void createPvpMonsters(NormalLevel handle, List<RESINFO.ResCallMonsterInfo> monsterInfo, CSRTPvpCallMonsterReq req, ActorInfo actorInfo)
    {
        // Starts a coroutine on this component, so spawning continues over later frames after this
        // call returns.
        StartCoroutine(CreateMonsters(monsterInfo, req, handle, actorInfo));
    }
    
    public IEnumerator CreateMonsters(List<RESINFO.ResCallMonsterInfo> monsterInfo, CSRTPvpCallMonsterReq req, NormalLevel handle, ActorInfo actorInfo)
    {
        float fTime = 0;
        // fTime is elapsed seconds, and iCount[i] is how many monsters group i has spawned so far.
        int[] iCount = new int[monsterInfo.Count];
        bool isEnd = false;

        while (false == isEnd)
        {
            fTime += Time.deltaTime;
            bool isComplete = true;
            for (int i = 0; i < monsterInfo.Count; ++i)
            {
                RESINFO.ResCallMonsterInfo resInfo = monsterInfo[i];
                if (iCount[i] >= resInfo.iMonsterCnt)
                    continue;
                else
                    isComplete = false;

                // Group i spawns its next monster once elapsed milliseconds exceed wEachGroupDelay
                // + iCount[i] * wEachDelay. For example, with a group delay of 500, an each-delay
                // of 200 and a count of 3, spawns happen on the first frames after 0.5 s, 0.7 s
                // and 0.9 s. Each group spawns at most one monster per frame, so a long frame
                // delays later spawns instead of bunching them.
                if (fTime * 1000 > resInfo.wEachGroupDelay + iCount[i] * resInfo.wEachDelay)
                {
                    MonsterParam monsterParam = ResDataSingleton<MonsterDataManager>.Instance().BuildMonsterParam(resInfo, req);
                    if (actorInfo != null)
                        ResDataSingleton<MonsterDataManager>.Instance().InheritTowerAttribute(ref monsterParam, resInfo, actorInfo);
                    BaseLine path = SingletonObj<LevelMgr>.Get().GetPath(resInfo.iRoadID, null);
                    // The counter advances even when no path is found, so a missing road uses up
                    // the slot without spawning. Spawned monsters always go to the monster camp.
                    if (null != path)
                    {
                        handle.CreateMonster(monsterParam, EActorCamp.eMonsterCamp, resInfo.iRoadID);
                    }
                    ++iCount[i];
                }
                
            }
            // isComplete is false on the frame of the last spawn, so the loop exits one frame
            // later. An empty monsterInfo ends after a single yield.
            if(true == isComplete)
                isEnd = true;
            yield return 0;
        }
        yield break;
    }
    #endregion
}
