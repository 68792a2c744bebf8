/*
 * Map object for a player's city on the SLG map, built from a MapBaseData record on a quad grid.
 * The constructor unpacks level, state, name, open id and gang flag from the member data.
 * CreateMesh and UpdateMeshInfo pass the city to the map form's city info UI, and Reset removes
 * the two follow-camera UI items. Each Update checks a timed exit: once it has passed, the city is
 * deleted from the map data, and for the player's own city the view first returns to the main
 * city.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Game;

public class CityInfo : SLGGOInfo
{
    public ushort flag;
    public string playerName;
    public string szGangShortName;
    public uint iGangID;
    public ulong exitFrame;

    public byte[] PlayerOpenId;

    public ResEffect FlagEffect;

    public SLGMapForm.ItemFollowUICam uiInfoObj = null;

    public SLGMapForm.ItemFollowUICam uiFlagObj = null;

    public CityInfo(PkgCS.MapBaseData data)
        : base(data, EGridsType.eQuad)
    {
        if(null != data.stMapBaseDataUnion.stMapMemberBaseData)
        {
            // wBaseData packs the level in the high byte and the state in the low byte; for
            // example 0x0503 gives level 5 and state 3.
            level = (ushort)(data.stMapBaseDataUnion.stMapMemberBaseData.wBaseData >> 8);
            state = (byte)(data.stMapBaseDataUnion.stMapMemberBaseData.wBaseData & 0x00FF);
            playerName = StringUtility.UTF8BytesToString(data.stMapBaseDataUnion.stMapMemberBaseData.szNickName);
            iGangID = data.stMapBaseDataUnion.stMapMemberBaseData.dwGangUID;
            // The flag comes from the map's gang info, then from the player's own gang when the
            // ids match, and otherwise it is 0.
            BaseGangInfo gang = SLGMapLevel.slgMapData.GetGangInfo(data.stMapBaseDataUnion.stMapMemberBaseData.dwGangUID);
            if(null != gang)
            {
                flag = gang.wGangIconIndex;
                szGangShortName = gang.szGangShortName;
            }else if(iGangID > 0 && GangInfo.MyGang != null && iGangID == GangInfo.MyGang.GangId)
            {
                flag = (ushort)GangInfo.MyGang.GangIcon;
                szGangShortName = GangInfo.MyGang.GangShortName;
            }else
                flag = 0;
            // ulong.MaxValue means the city never reaches its exit frame until SetExitTime is
            // called.
            exitFrame = ulong.MaxValue;
            PlayerOpenId = data.stMapBaseDataUnion.stMapMemberBaseData.szOpenId;
        }
        bgName = "cbbg";
    }

    protected override string GetMeshBundleName()
    {
        // The model comes from the castle config for this level; an unknown level logs an error
        // and falls back to "cb001".
        if(SingleObj<CityMgr>.Inst.CastleConfigs.ContainsKey(level))
            return StringUtility.UTF8BytesToString(SingleObj<CityMgr>.Inst.CastleConfigs[level].szModel);
        else
        {
            ssLogger.LogError("GetMeshBundleName error  key level : " + level);
            return "cb001";
        }
    }

    protected override string GetDieAnimationSpriteName()
    {
        return string.Empty;
    }

    public override void Reset()
    {
        base.Reset();

        if (null != uiInfoObj)
            DeleteItemFollowUICam(uiInfoObj);

        if (null != uiFlagObj)
            DeleteItemFollowUICam(uiFlagObj);
    }

    public override void CreateMesh()
    {
        base.CreateMesh();

        if(null != SLGMapLevel.Instance)
            SLGMapLevel.Instance.slgMapForm.CreateNormalCityInfoUI(this);
    }
    
    public override void UpdateMeshInfo()
    {
        base.UpdateMeshInfo();

        if(null != SLGMapLevel.Instance)
            SLGMapLevel.Instance.slgMapForm.UpdateNormalCityInfoUI(this);
    }

    protected override string GetGOName()
    {
        return playerName;
    }

    public void DeleteItemFollowUICam(SLGMapForm.ItemFollowUICam uidata)
    {
        if (null != uidata)
        {
            SingletonObj<LevelMgr>.Get().RemoveUIItem(uidata);

            if (null != uidata.uRoot)
                GameObject.Destroy(uidata.uRoot.gameObject);
        }
    }

    public bool IsMyCity()
    {
        // A city counts as the player's own by nickname, not by open id.
        return playerName == Singleton<PlayerGameInfo>.Instance().Nickname;
    }

    // 城池的定时销毁
    public override void Update(ulong frame)
    {
        base.Update(frame);
        // Runs on every Update after the exit frame passes, until DeleMapData removes the object.
        if(nowFrame > exitFrame && null != SLGMapLevel.slgMapData)
        {
            if(IsMyCity() && null != SLGMapLevel.Instance)
            {
                SLGMapLevel.Instance.ReturnToMainCity();
            }
            SLGMapLevel.slgMapData.DeleMapData(wObjectID);
        }
    }

    public void SetExitTime(float time)
    {
        // nowFrame and exitFrame are both set to nowFrame plus time converted to frames.
        exitFrame = nowFrame = nowFrame + Const.secondToFrame(time);
    }

    public void SetExitTimeMax()
    {
        exitFrame = ulong.MaxValue;
    }
}
