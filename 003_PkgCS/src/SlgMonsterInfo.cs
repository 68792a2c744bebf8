/*
 * A monster object on the SLG map. The constructor reads the monster's config id from the map
 * data, looks up its config and takes its level from it. It leaves the exit frame at its maximum,
 * so the monster stays until SetExitTime is called. CreateMesh builds the sprite display from the
 * textures and places it on the ground, and Update deletes the monster from the map data once the
 * frame count passes the exit frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Debugger;
using PkgCS;
using UnityEngine;

public class SlgMonsterInfo : SLGGOInfo
{
    public SlgMonsterConfig config;
    public UInt64 exitFrame;
    /// <summary>
    /// Backing field of wCfgID; the property adds no logic.
    /// </summary>
    private UInt16 ang;
    public UInt16 wCfgID
    {
        get
        {
            return ang;
        }
        set
        {
            ang = value;
        }
    }

    public SlgMonsterInfo(MapBaseData data) : base(data, EGridsType.eOne)
    {
        MapMonsterBaseData monsterinfo;
        monsterinfo = data.stMapBaseDataUnion.stMapMonsterBaseData;
        wCfgID = monsterinfo.wMonCfgID;
        // Level defaults to 1 and is replaced by the config's MonsterLevel only when a config is
        // found.
        level = 1;
        config = ResDataSingleton<GangDataManager>.Instance().GetSlgMonsterConfigById(wCfgID);
        if (null != config)
        {
            level = config.MonsterLevel;
        }
        bgName = "";
        exitFrame = UInt64.MaxValue;
    }
    /// <summary>
    /// The key is the centre X and Y joined by an underscore; for example, bPosX 12 and bPosY 7
    /// give "12_7".
    /// </summary>
    public string GetResKey(MapResBaseData data)
    {
        return data.stCenter.bPosX + "_" + data.stCenter.bPosY;
    }

    protected override string GetMeshBundleName()
    {
        if (null != config)
        {
            return config.IdleAnimation;
        }

        return "cb001";
    }

    protected override string GetDieAnimationSpriteName()
    {
        if(null != config)
        {
            return config.DieAnimation;
        }
        return string.Empty;
    }

    protected override string GetGOName()
    {
        return "Res_" + wCfgID;
    }

    /// <summary>
    /// The mesh always comes from the "cb" prefab and the main texture from buildName. The shader
    /// swap and the UV animation component are added only when that texture loaded.
    /// </summary>
    public override void CreateMesh()
    {
        resBuildMesh = Util.LoadPrefabObj("cb");
        resBuildTexture = Util.LoadTextureImmediate(buildName);
        GameObject strWnd = resBuildMesh.resObj;
        Texture tex = resBuildTexture.texture;

        if (tex != null)
        {

            SpriteRenderer spRender = Util.Get<SpriteRenderer>(strWnd, "cbtocamera/cb");

            if (spRender != null)
            {
                spRender.material.shader = Shader.Find("Custom/SpriteUvAnimation");
                Transform spRDTrans = Util.Get<Transform>(strWnd, "cbtocamera/cb");
                if (spRDTrans != null)
                {
                    spRDTrans.gameObject.AddComponent<UvAnimationController>();
                }
            }
        }

        if (!string.IsNullOrEmpty(bgName))
        {
            resBgTexture = Util.LoadTextureImmediate(bgName);
        }
        else
        {
            resBgTexture = null;
        }

        GameObject strWnd2 = resBuildMesh.resObj;
        Texture tex2 = resBuildTexture.texture;

        if (null != strWnd2 && null != tex2)
        {
            strWnd2.SetActive(true);

            strWnd2.name = "cb_" + this.name;

            Transform tUI3DCamera = Util.Get<Transform>(strWnd2, "cbtocamera");
            if (null != tUI3DCamera)
            {
                // The node is turned to face opposite the main camera's forward and scaled to the
                // texture size in hundreds of pixels; for example, 200 by 300 pixels gives 2 by 3.
                tUI3DCamera.forward = Camera.main.transform.forward * -1;
                tUI3DCamera.localScale = new Vector3((float)tex2.width / 100, (float)tex2.height / 100, 1);
            }

            SpriteRenderer tUISprite = Util.Get<SpriteRenderer>(strWnd2, "bg");
            if (null != tUISprite && null != resBgTexture)
            {
                Texture2D texture = resBgTexture.texture as Texture2D;
                tUISprite.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                tUISprite.transform.localScale = new Vector3((float)tex2.width / 100, (float)tex2.height / 100, 1);
                tUISprite.enabled = true;
            }
            else
            {
                tUISprite.enabled = false;
            }

            SpriteRenderer tUISprite3 = Util.Get<SpriteRenderer>(strWnd2, "cbtocamera/cb");
            if (null != tUISprite3)
            {
                Texture2D texture = tex2 as Texture2D;
                if (texture != null)
                {
                    tUISprite3.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0f));
                    // The scale is the inverse of the parent scale times 0.5, so the combined
                    // scale is 0.5 on x and y whatever the texture size; a 2 by 3 parent gives
                    // 0.25 by about 0.167.
                    tUISprite3.transform.localScale = new Vector3(0.5f / tUI3DCamera.transform.localScale.x, 0.5f / tUI3DCamera.transform.localScale.y, 1.0f / tUI3DCamera.transform.localScale.z);

                }

            }

            float scale = Mathf.Max(tex2.width, tex2.height);
            strWnd2.transform.localScale = Vector3.one;
            Vector3 pos = GetPosition();
            // The offset is derived from half the texture height in pixels using integer division;
            // for example, 301 gives 150.
            pos += CalPostionOffset(tex2.height / 2);
            strWnd2.transform.position = control.slgMaplevel.gridMap.GetGroundPoint(pos);
        }
        ShowLevel(this, true);

        ShowProtect(false);
    }

    public override void Update(UInt64 frame)
    {
        base.Update(frame);
        // While exitFrame is still UInt64.MaxValue, this never triggers.
        if (nowFrame > exitFrame)
        {
            if (null != SLGMapLevel.slgMapData)
            {
                SLGMapLevel.slgMapData.DeleteMonsterGo(wObjectID);
            }
        }
    }

    /// <summary>
    /// Converts the delay to frames and sets both nowFrame and exitFrame to that point, so the exit
    /// fires on the first Update after nowFrame has moved past it.
    /// </summary>
    public void SetExitTime(float time)
    {
        exitFrame = nowFrame = nowFrame + Const.secondToFrame(time);
    }
}
