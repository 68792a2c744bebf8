/*
 * A portal object on the SLG map, identified by its map object id. CreateMesh reuses or creates
 * the "chuansongmen" effect, loads its bundle through a callback and places the effect object on
 * the ground once the bundle is there. Reset destroys the particle object and, when a UI item is
 * set, calls DeleteItemFollowUICam, which also releases the effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Debugger;
using PkgCS;
using UnityEngine;

public class SlgPortalInfo : SLGGOInfo
{
    public UInt64 PortalId;

    /// <summary>
    /// Set to the effect's object only inside the load callback, so it stays null until the bundle
    /// arrives.
    /// </summary>
    public GameObject GoParticle=null;

    public SLGMapForm.ItemFollowUICam uiInfoObj = null;
    public ResEffect ResEffect = null;
    public SlgPortalInfo(MapBaseData data) : base(data, EGridsType.eOne)
    {
        MapDoorBaseData portalInfo;
        portalInfo = data.stMapBaseDataUnion.stMapDoorBaseData;
        PortalId = data.wObjectID;
        bgName = "";
    }
    public string GetResKey(MapDoorBaseData data)
    {
        return data.stCenter.bPosX + "_" + data.stCenter.bPosY;
    }

    protected override string GetMeshBundleName()
    {
        return "cb001";
    }

    protected override string GetDieAnimationSpriteName()
    {
         return string.Empty;
    }

    protected override string GetGOName()
    {
        return "Res_";
    }

    public override void Reset()
    {
        base.Reset();
        if (null != uiInfoObj)
        {
            DeleteItemFollowUICam(uiInfoObj);
        }
        if(GoParticle!=null)
        {
            GameObject.Destroy(GoParticle);
        }
    }

    /// <summary>
    /// Unregisters the follow-camera UI item and destroys its root. It then hands the effect back
    /// to ResManager and clears the field, so a later call skips it.
    /// </summary>
    public void DeleteItemFollowUICam(SLGMapForm.ItemFollowUICam uidata)
    {

        if (null != uidata)
        {
            SingletonObj<LevelMgr>.Get().RemoveUIItem(uidata);
            if (null != uidata.uRoot)
            {
                GameObject.Destroy(uidata.uRoot.gameObject);
            }
        }

        if (null != ResEffect)
        {
            SingletonObj<ResManager>.Get().DestroyRes(ResEffect, false);
            ResEffect = null;
        }
    }
    public override void CreateMesh()
    {
        ResEffect = SingletonObj<ResManager>.Get().ActiveRes("chuansongmen", "chuansongmen") as ResEffect;
        if (ResEffect == null)
            ResEffect = new ResEffect("chuansongmen");
        ResEffect.needScale = true;
        SingletonObj<ResManager>.Get().LoadResObject("chuansongmen", delegate (ResBundle bundle)
        {
            
            ResBundle go = bundle;
            // A missing bundle leaves the effect uninitialised and GoParticle null.
            if (go.GetBundle() == null)
            {
                return;
            }
            ResEffect.Init(go, Vector3.one * 1f, null);

            Vector3 objPos = GetPosition();
            // Moves the effect a quarter of the first cell's width along +x and -z; for example, a
            // cell width of 4 shifts it by 1 each way.
            objPos.x += this.cells[0].gridCell.size.x / 4;
            objPos.z -= this.cells[0].gridCell.size.x / 4;
            ResEffect._obj.transform.position = control.slgMaplevel.gridMap.GetGroundPoint(objPos);
            GoParticle = ResEffect._obj;

        }, true, ResType.Res_Bundle);
    }
}
