/*
 * Gives an actor the buffs configured for a PVP map. AddBuff keeps a one-map cache, so repeated
 * calls for the same map ID reuse one copied list of map attributes. It also filters each entry by
 * the actor's camp, and turns each entry that applies into a status state on the actor. The single
 * shared instance is created lazily by Instance() and is never reset.
 */
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

public class PvpBuffData
{
    private static PvpBuffData mInstance = null;
    /// <summary>
    /// Holds -1 until a map has been loaded; together with m_mapdata it forms a cache of exactly
    /// one map's buff list.
    /// </summary>
    private int m_mapid = -1;
    private List<RESINFO.MapAttr> m_mapdata;

    public static PvpBuffData Instance()
    {
        if (mInstance == null)
        {
            mInstance = new PvpBuffData();
        }
        return mInstance;
    }

    /// <summary>
    /// A map ID of -1 means no map, and the call does nothing; otherwise the buff list is loaded or
    /// reused, then applied to the actor.
    /// </summary>
    public void AddBuff(Actor3D acr, int MapID)
    {
        if (MapID == -1)
        {
            return;
        }
        // Switching maps replaces the cached list, so alternating between two maps reloads the
        // config on every call.
        if (MapID != m_mapid)
        {
            m_mapdata = AnalyBuff(MapID);
            m_mapid = MapID;
        }
        if (m_mapdata == null)
        {
            m_mapdata = AnalyBuff(MapID);
        }
        ActorBuff(m_mapdata, acr);
    }

    /// <summary>
    /// Copies the map's attribute entries out of the config; an unknown map ID yields an empty
    /// list, not null, so no buffs are applied.
    /// </summary>
    private List<RESINFO.MapAttr> AnalyBuff(int MapID)
    {
        List<RESINFO.MapAttr> list = new List<RESINFO.MapAttr>();
        if (ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapAttrConfig.ContainsKey(MapID))
        {
            RESINFO.PvpMapAttrConfig config = ResDataSingleton<PvpDotaDataMgr>.Instance().PvpMapAttrConfig[MapID];
            // Reads bMapAttrCount entries rather than the array length, so the count field decides
            // how many entries are used.
            for (int i = 0; i < config.bMapAttrCount; i++)
            {
                RESINFO.MapAttr item = new RESINFO.MapAttr {
                    iFire = config.astMapBuff[i].iFire,
                    iId = config.astMapBuff[i].iId,
                    iLv = config.astMapBuff[i].iLv,
                    szDecs = config.astMapBuff[i].szDecs,
                    szIcon = config.astMapBuff[i].szIcon,
                    szNum = config.astMapBuff[i].szNum
                };
                list.Add(item);
            }
        }
        return list;
    }

    private void ActorBuff(List<RESINFO.MapAttr> mapdata, Actor3D act)
    {
        for (int i = 0; i < mapdata.Count; i++)
        {
            // An entry is skipped when iFire is 1 and the actor is on the monster side (monster
            // camp, or a summon whose parent is monster camp), or when iFire is 2 and the actor is
            // on the player side in the same way; any other iFire applies to everyone. Example:
            // iFire 2 and a summon whose parent is player camp means the entry is skipped.
            if (((1 != mapdata[i].iFire) || ((act.GetSelfCamp() != EActorCamp.eMonsterCamp) && ((act.GetSelfCamp() != EActorCamp.ePlayerSummonCamp) || (act.parent == null) || (act.parent.GetSelfCamp() != EActorCamp.eMonsterCamp)))) && ((2 != mapdata[i].iFire) || ((act.GetSelfCamp() != EActorCamp.ePlayerCamp) && ((act.GetSelfCamp() != EActorCamp.ePlayerSummonCamp) || (act.parent == null) || (act.parent.GetSelfCamp() != EActorCamp.ePlayerCamp)))))
            {
                uint id = (uint) mapdata[i].iId;
                SingleStatusDataCrypto singleStatusData = null;
                // An iId of 0 skips the lookup, so singleStatusData stays null and the error below
                // is logged.
                if (id != 0)
                {
                    singleStatusData = ResDataSingleton<SceneConfigManager>.Instance().StatusData.GetSingleStatusData(id, mapdata[i].iLv);
                }
                if (((null != act) && (singleStatusData != null)) && (null != act))
                {
                    // The state has no attacker or skill info; its level comes from the map
                    // entry's iLv.
                    StateContext context = default(StateContext);
                    context.attacker = null;
                    context.data = singleStatusData;
                    context.info = null;
                    context.skillLevel = mapdata[i].iLv;
                    context.target = act;
                    context.ty = BuffType.NoAttack;
                    act.skillEffectContorl.CreateStateInfo(context);
                }
                if (singleStatusData == null)
                {
                    Debug.LogError("PVP的BUFF数据错误");
                }
            }
        }
    }
}
