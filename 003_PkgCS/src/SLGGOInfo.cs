/*
 * Represents one object placed on the grid map and its on-screen building sprite. The constructor
 * derives the grid coordinates the object covers from a center point and a footprint offset table.
 * RefreshCells then looks up the matching cell items through the map control. CreateMesh loads the
 * shared prefab, and UpdateMeshInfo sizes and places it from the building texture, adds the level
 * label and applies the state flags. Effects, the protection overlay, the monster death sprite and
 * the list of troops targeting the object all hang off that prefab. Reset returns every resource,
 * releases the cells and detaches the troops.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Game;

public class SLGGOInfo
{
    public ushort level;

    /// <summary>
    /// Bit flags: bit 0 means protected and bit 1 means on fire, as decoded by UpdateState and
    /// IsProtected.
    /// </summary>
    public byte state;

    /// <summary>
    /// Filled only by RefreshCells, and kept in the same order as coords, so GetPosition's first
    /// and last entries are the first and last footprint coordinates.
    /// </summary>
    private List<FRI_CellItem> _cells = new List<FRI_CellItem>();

    public List<FRI_CellItem> cells { get { return _cells; } }

    /// <summary>
    /// Set once in the constructor. It stays empty when the map data has no center position.
    /// </summary>
    private List<GridCoord> coords = new List<GridCoord>();

    public List<GridCoord> coordsGet { get { return coords; } } 

    public ushort wObjectID; 

    public uint mapId;

    public ResPrefabObj resBuildMesh = null;

    public ResTexture resBuildTexture = null;

    public ResTexture resBgTexture = null;

    public GameObject levelObj = null;

    private GridMapControl _control;

    private Vector3 _bgStartPosition;

    /// <summary>
    /// Never assigned here except to null in Reset. While it is null or empty, buildName falls back
    /// to GetMeshBundleName on each read.
    /// </summary>
    private string _buildName = string.Empty;

    public string bgName;

    public string name { get { return GetGOName(); } }

    public string buildName
    {
        get 
        {
            if (string.IsNullOrEmpty(_buildName))
                return GetMeshBundleName();
            
            return _buildName;
        }
    }

    private string _dieAnimationSprite = string.Empty;

    /// <summary>
    /// Caches the subclass name after the first non-empty result. An empty result is asked for
    /// again on the next read.
    /// </summary>
    public string DieAnimationSprite
    {
        get
        {
            if (string.IsNullOrEmpty(_dieAnimationSprite))
            {
                _dieAnimationSprite = GetDieAnimationSpriteName();
            }

            return _dieAnimationSprite;
        }
    }

    private ResEffect fireEffect = null;

    private ResEffect exitEffect = null;

    private ResEffect fightEffect = null;

    public int priority = 0;

    public bool showProcess = false;

    public bool building = false;


    /// <summary>
    /// Troops whose targetInfo should point back at this object. Reset clears that back-reference
    /// on each of them.
    /// </summary>
    private List<TroopsInfo> _troopsToThis = new List<TroopsInfo>();
    public List<TroopsInfo> troopsToThis { get { return _troopsToThis; } }

    protected ulong nowFrame;

    /// <summary>
    /// Re-reads the control from SLGMapLevel.Instance on every access instead of caching it, and
    /// yields null while no map level exists. Callers test it before use.
    /// </summary>
    public GridMapControl control
    {
        get
        {
            _control = null;
            if(null != SLGMapLevel.Instance)
            {
                _control = SLGMapLevel.Instance.GetMapControl();
            }
            return _control;
        }
    }

    public SLGGOInfo(PkgCS.MapBaseData data, EGridsType type)
    {
        wObjectID = data.wObjectID;
        // Each row of the chosen table is an (x, y) offset from the center. Every row becomes one
        // covered coordinate.
        int[,] offsets = null;
        switch(type)
        {
            case EGridsType.eOne: offsets = Const.One; break;
            case EGridsType.eQuad: offsets = Const.Quad; break;
            case EGridsType.ejiugong: offsets = Const.jiugong; break;
                
        }
        int count = offsets.GetLength(0);
        PkgCS.PosData pos = null;
        // The union members are checked in a fixed order, and a later non-null member overwrites
        // the earlier one, so the door center wins over the monster center, which wins over the
        // resource and member centers.
        if (null != data.stMapBaseDataUnion.stMapMemberBaseData)
            pos = data.stMapBaseDataUnion.stMapMemberBaseData.stCenter;
        if (null != data.stMapBaseDataUnion.stMapResBaseData)
            pos = data.stMapBaseDataUnion.stMapResBaseData.stCenter;
        if (null != data.stMapBaseDataUnion.stMapMonsterBaseData)
        {
            pos = data.stMapBaseDataUnion.stMapMonsterBaseData.stCenter;
        }
        if(null != data.stMapBaseDataUnion.stMapDoorBaseData)
        {
            pos = data.stMapBaseDataUnion.stMapDoorBaseData.stCenter;
        }
        // With no center at all, coords and cells stay empty, and GetPosition later reports the
        // invalid vector.
        if (null == pos)
            return;
        for (int i = 0; i < count; i++ )
        {
            // For example, center (10, 20) with an offset row (1, 0) gives coordinate (11, 20).
            GridCoord coord = new GridCoord(pos.bPosX + offsets[i, 0], pos.bPosY + offsets[i, 1]);
            coords.Add(coord);
        }
        cells.Clear();
    }

    /// <summary>
    /// Rebuilds cells from coords whenever a control is available. Without one, the previous list
    /// is left untouched.
    /// </summary>
    public void RefreshCells()
    {
        if (null != control)
        {
            cells.Clear();
            foreach (GridCoord coord in coords)
            {
                cells.Add(control.GetCellItem(coord));
            }
        }
    }

    /// <summary>
    /// One cell gives that cell's position. With more cells it takes the midpoint of the first and
    /// last, e.g. (0,0,0) and (2,0,2) give (1,0,1). No cells leaves the invalid vector, whose y is
    /// then not lifted to 0.1.
    /// </summary>
    public Vector3 GetPosition()
    {
        Vector3 pos = Util.InvalidVector3;
        if(_cells.Count == 1)
        {
            pos = _cells[0].GetCellPosition();
        }
        else if(_cells.Count > 1)
        {
            pos = (_cells[0].GetCellPosition() + _cells[_cells.Count - 1].GetCellPosition())/2;
        }
        if(Util.IsValidVector3(pos))
        {
            pos.y = 0.1f;
        }
        return pos;
    }

    public virtual void Update(ulong frame)
    {
        nowFrame = frame;
    }
     
    public static float MaxTextureWidth = 512;  

    public static float MaxTextureHeight = 512;

    /// <summary>
    /// Call order matters here: bgName must be set before this, and the bg child's authored local
    /// position is captured before UpdateMeshInfo scales it.
    /// </summary>
    public virtual void CreateMesh()
    {
        resBuildMesh = Util.LoadPrefabObj("cb");
        resBgTexture = !string.IsNullOrEmpty(bgName) ? Util.LoadTextureImmediate(bgName) : null;

        SpriteRenderer bg = Util.Get<SpriteRenderer>(resBuildMesh.resObj, "bg");
        if (bg != null)
        {
            // UpdateMeshInfo always scales from this stored start, so repeated calls do not
            // compound the offset.
            _bgStartPosition = bg.transform.localPosition;
        }

        UpdateMeshInfo();
    }


    /// <summary>  
    /// 计算城和赛季里面的野蛮人位置偏移  
    /// </summary>  
    public Vector3 CalPostionOffset(int height)
    {
        // The direction is the camera's backward vector flattened onto the ground and normalized.
        // Its length is height / 200 / cos(pitch). For example, height 200 at a 60° pitch gives
        // 200 / 200 / 0.5 = 2 units toward the camera.
        Vector3 dir = Camera.main.transform.forward * -1.0f;
        dir.y = 0.0f;
        dir.Normalize();
        float cos = Mathf.Cos(Mathf.Deg2Rad * Camera.main.transform.rotation.eulerAngles.x);
        float dis = height / 200.0f / (cos);
        dir *= dis;
        return dir;
    }

    /// <summary>
    /// Returns early when CreateMesh has not loaded the prefab. Otherwise it reloads the texture
    /// named by buildName and rebuilds the sprite layout. ShowLevel and UpdateState run after the
    /// layout block even when the prefab object or texture is missing.
    /// </summary>
    public virtual void UpdateMeshInfo()
    {
        if (resBuildMesh == null)
        {
            return;
        }

        resBuildTexture = Util.LoadTextureImmediate(buildName);

        GameObject go = resBuildMesh.resObj;

        Texture texture = resBuildTexture.texture;

        if (go != null && texture != null)
        {
            go.SetActive(true);
            go.name = "cb_" + name;

            Transform cbCamera = Util.Get<Transform>(go, "cbtocamera");

            if (cbCamera != null)
            {
                // Makes the cbtocamera node face the camera, so the building sprite is viewed
                // head-on.
                cbCamera.forward = Camera.main.transform.forward * -1.0f;

                // Texture pixels divided by 100 become world units, e.g. a 256×128 texture scales
                // the node to (2.56, 1.28, 1).
                cbCamera.transform.localScale = new Vector3(texture.width / 100.0f, texture.height / 100.0f, 1.0f);
            }

            SpriteRenderer bg = Util.Get<SpriteRenderer>(go, "bg");
            if (bg != null && null != resBgTexture)
            {
                Texture2D bgTexture = resBgTexture.texture as Texture2D;
                bg.sprite = Sprite.Create(bgTexture, new Rect(0, 0, bgTexture.width, bgTexture.height), new Vector2(0.5f, 0.5f));
                bg.transform.localScale = new Vector3(texture.width / 100.0f, texture.height / 100.0f, 1.0f);
                // Scales the background offset by the larger texture dimension in units. Reset
                // divides by the same value to undo it.
                bg.transform.localPosition = _bgStartPosition * Mathf.Max(texture.width / 100.0f, texture.height / 100.0f);
                bg.enabled = true;
            }
            else if (bg != null)
            {
                bg.enabled = false;
            }

            SpriteRenderer cb = Util.Get<SpriteRenderer>(go, "cbtocamera/cb");
            if (cb != null)
            {
                Texture2D readyForShow = texture as Texture2D;
                if (readyForShow != null)
                {
                    // The bottom-centre pivot (0.5, 0) keeps the sprite standing on its ground
                    // point.
                    cb.sprite = Sprite.Create(readyForShow, new Rect(0, 0, readyForShow.width, readyForShow.height), new Vector2(0.5f, 0.0f));  
                    // Sprite.Create uses 100 pixels per unit by default, so the sprite already has
                    // its native size. Inverting the parent's scale here cancels the cbtocamera
                    // scaling for the cb child.
                    cb.transform.localScale = new Vector3(1.0f / cbCamera.transform.localScale.x, 1.0f / cbCamera.transform.localScale.y, 1.0f / cbCamera.transform.localScale.z);
                }
            }


			float fMaxTexSize = Mathf.Max (texture.width, texture.height);

			go.transform.localScale = Vector3.one;

			Vector3 pos = GetPosition();
            // Shifts the anchor toward the camera by an amount that grows with the texture height,
            // then snaps the result to the ground through the grid map.
            pos += CalPostionOffset(texture.height);

			go.transform.position = control.slgMaplevel.gridMap.GetGroundPoint( pos );
        }

        ShowLevel(this, false);

        UpdateState(state);
    }

    /// <summary>
    /// Undoes the bg offset scaling first, then destroys loaded resources and the level label. It
    /// stops the fire and exit effects, clears all references, and hands the cells back with
    /// decorations re-enabled and their gridData cleared. It reads resBuildTexture.texture whenever
    /// the mesh exists, so the texture must also be loaded at that point.
    /// </summary>
    public virtual void Reset()
    {
        if (resBuildMesh != null)
        {
            GameObject go = resBuildMesh.resObj;

            Texture texture = resBuildTexture.texture;

            if (texture != null && go != null)
            {
                SpriteRenderer cb = Util.Get<SpriteRenderer>(go, "cbtocamera/cb");
                if (cb != null)
                {
                    Transform cbTocameraCB = Util.Get<Transform>(resBuildMesh.resObj, "cbtocamera/cb");
                    if (null != cbTocameraCB)
                    {
                        if (null != cbTocameraCB.gameObject.GetComponent<UvAnimationController>())
                        {
                            // Drops any UV animation controller added for the death animation
                            // before the prefab goes back to the resource manager.
                            GameObject.Destroy(cbTocameraCB.gameObject.GetComponent<UvAnimationController>());
                        }
                    }
                }

                SpriteRenderer bg = Util.Get<SpriteRenderer>(resBuildMesh.resObj, "bg");
                if (null != bg && null != resBgTexture)
                {
                    Texture2D bgTexture = resBgTexture.texture as Texture2D;
                    Vector3 p = bg.transform.localPosition;
                    // Reverses the multiplication done in UpdateMeshInfo, so the bg child returns
                    // to its authored local position.
                    bg.transform.localPosition = p / (Mathf.Max(texture.width / 100.0f, texture.height / 100.0f));
                    bg.enabled = true;
                }
            }
        }

        if (null != resBuildMesh)
            SingletonObj<ResManager>.Get().DestroyRes(resBuildMesh, true);
        if (null != resBuildTexture)
            SingletonObj<ResManager>.Get().DestroyRes(resBuildTexture, false);
        if (null != resBgTexture)
            SingletonObj<ResManager>.Get().DestroyRes(resBgTexture, false);

        if (null != levelObj)
            GameObject.Destroy(levelObj);

        if (null != fireEffect)
            fireEffect.Stop();
        fireEffect = null;

        if (null != exitEffect)
            exitEffect.Stop();
        exitEffect = null;

        _control = null;
        // Nulling this is equivalent to empty for buildName, which checks IsNullOrEmpty.
        _buildName = null;

        resBuildMesh = null;
        resBuildTexture = null;
        resBgTexture = null;
        levelObj = null;
        building = false;
        showProcess = false;
        
        foreach (FRI_CellItem cell in _cells)
        {
            if (null != cell)
            {
                cell.SetDecoEnable(true);
                cell.gridData = null;
            }
        }
        _cells.Clear();

        ClearTroopToThis();
    }

    /// <summary>
    /// Clears each troop's targetInfo before emptying the list, so no troop is left pointing at
    /// this object.
    /// </summary>
    private void ClearTroopToThis()
    {
        foreach(TroopsInfo info in _troopsToThis)
        {
            info.targetInfo = null;
        }
        _troopsToThis.Clear();
    }

    /// <summary>
    /// Duplicates are detected by reference. A repeated troop is logged and not added a second
    /// time.
    /// </summary>
    public void AddTroopToThis(TroopsInfo ti)
    {
        foreach(TroopsInfo tei in _troopsToThis)
        {
            if(tei == ti)
            {
                ssLogger.LogError("AddTroopToThis Error TroopsInfo repeat " + ti.TroopId);
                return;
            }
        }
        _troopsToThis.Add(ti);
    }

    public void RemoveTroopToThis(TroopsInfo ti)
    {
        // Walks backwards so RemoveAt does not shift entries that are still to be visited. Every
        // occurrence of the troop is removed.
        for(int i = _troopsToThis.Count; i > 0; --i)
        {
            if (_troopsToThis[i - 1] == ti)
                _troopsToThis.RemoveAt(i - 1);
        }
    }

    /// <summary>
    /// Overridable name hooks. The base versions return empty strings, which leave buildName,
    /// DieAnimationSprite and name empty.
    /// </summary>
    protected virtual string GetMeshBundleName()
    {
        return string.Empty;
    }

    protected virtual string GetDieAnimationSpriteName()
    {
        return string.Empty;
    }

    protected virtual string GetGOName()
    {
        return string.Empty;
    }

    /// <summary>
    /// A time of exactly 0 ends the effect by setting its lifetime to 0 and forgetting it. A
    /// non-zero time creates the effect if none is active, or otherwise extends the existing one.
    /// UpdateState passes float.MaxValue for a fire that lasts until cleared.
    /// </summary>
    public void ShowFireEffect(float time)
    {
        Vector3 pos = GetPositionEffect();
        pos.y += 0.5f;
        if (time == 0)
        {
            if (null != fireEffect)
                fireEffect.SetLifeTime(time);
            fireEffect = null;
        }
        else
        {
            if (null == fireEffect)
                fireEffect = SingletonObj<LevelMgr>.Get().DoEffect("castle_fire", "castle_fire", pos, time);
            else
                fireEffect.SetLifeTime(time);
        }
    }

    /// <summary>
    /// A zero time ends the current fight effect. Any other value starts a new effect with lifetime
    /// -1 and stores it, whatever the time passed.
    /// </summary>
    public void ShowFightEffect(float time)
    {
        Vector3 pos = GetPositionEffect();
        pos.y += 0.5f;
        if (time == 0)
        {
            if (null != fightEffect)
                fightEffect.SetLifeTime(time);
            fightEffect = null;
        }
        else
            fightEffect = SingletonObj<LevelMgr>.Get().DoEffect("castle_fight", "castle_fight", pos, -1);
    }

    public void ShowFightWithMonsterEffect(float time)
    {
        Vector3 pos = GetPositionEffect();
        pos.y += 0.5f;
        // Treats any time below 0.01 in magnitude as zero, unlike the exact comparison in
        // ShowFightEffect.
        if(Math.Abs(time) < 0.01f)
        {
            if (null != fightEffect)
                fightEffect.SetLifeTime(time);
            fightEffect = null;
        }else
        {
            fightEffect = SingletonObj<LevelMgr>.Get().DoEffect("castle_fight", "castle_fight", pos, -1);
        }
    }
    /// <summary>
    /// Swaps the building texture for the death sprite and switches the cb material to the UV
    /// animation shader. It then repeats the UpdateMeshInfo layout with the new texture. The UV
    /// controller is replaced only when one is already attached, and the new one plays once.
    /// </summary>
    public void PlayMonsterDieAnimation()
    {
        if (null != resBuildTexture)
            SingletonObj<ResManager>.Get().DestroyRes(resBuildTexture, false);

        resBuildTexture = null;
        resBuildTexture = Util.LoadTextureImmediate(DieAnimationSprite);

        GameObject go = resBuildMesh.resObj;

        Texture texture = resBuildTexture.texture;

        if (null != texture)
        {
            SpriteRenderer cb = Util.Get<SpriteRenderer>(go, "cbtocamera/cb");
            if (cb != null)
            {
                cb.material.shader = Shader.Find("Custom/SpriteUvAnimation");
                cb.material.mainTexture = resBuildTexture.texture; 
                Transform cbTocameraCB = Util.Get<Transform>(resBuildMesh.resObj, "cbtocamera/cb");
                if (null != cbTocameraCB)
                {
                    if (null != cbTocameraCB.gameObject.GetComponent<UvAnimationController>())
                    {
                        GameObject.Destroy(cbTocameraCB.gameObject.GetComponent<UvAnimationController>());

                        UvAnimationController monsterDieAniController = cbTocameraCB.gameObject.AddComponent<UvAnimationController>();
                        monsterDieAniController.Loop = false;
                    }
                }
            }
        }

        // Reloads the background texture without releasing the one already held in resBgTexture.
        resBgTexture = !string.IsNullOrEmpty(bgName) ? Util.LoadTextureImmediate(bgName) : null;

        GameObject go_diePart = resBuildMesh.resObj;

        Texture texture_diePart = resBuildTexture.texture;

        if (go_diePart != null && texture_diePart != null)
        {
            go_diePart.SetActive(true);
            go_diePart.name = "cb_" + name;

            Transform cbCamera = Util.Get<Transform>(go_diePart, "cbtocamera");

            if (cbCamera != null)
            {
                cbCamera.forward = Camera.main.transform.forward * -1.0f;

                cbCamera.transform.localScale = new Vector3(texture_diePart.width / 100.0f, texture_diePart.height / 100.0f, 1.0f);
            }

            SpriteRenderer bg = Util.Get<SpriteRenderer>(go_diePart, "bg");
            if (null != bg && null != resBgTexture)
            {
                Texture2D bgTexture = resBgTexture.texture as Texture2D;
                bg.sprite = Sprite.Create(bgTexture, new Rect(0, 0, bgTexture.width, bgTexture.height), new Vector2(0.5f, 0.5f));
                bg.transform.localScale = new Vector3(texture_diePart.width / 100.0f, texture_diePart.height / 100.0f, 1.0f);
                bg.enabled = true;
            }
            else
            {
                if (null != bg)
                {
                    bg.enabled  = false;
                }
            }

            SpriteRenderer cb = Util.Get<SpriteRenderer>(go_diePart, "cbtocamera/cb");
            if (cb != null)
            {
                Texture2D readyForShow = texture_diePart as Texture2D;
                if (readyForShow != null)
                {

                    cb.sprite = Sprite.Create(readyForShow, new Rect(0, 0, readyForShow.width, readyForShow.height), new Vector2(0.5f, 0.0f));
                    if (null != cbCamera)
                    {
                        // The 0.5 factors in x and y show the death sprite at half its native
                        // size, unlike the full size set in UpdateMeshInfo.
                        cb.transform.localScale = new Vector3(0.5f / cbCamera.transform.localScale.x, 0.5f / cbCamera.transform.localScale.y, 1.0f / cbCamera.transform.localScale.z);
                    }
                }
            }

            float fMaxTexSize = Mathf.Max(texture_diePart.width, texture_diePart.height);

             go_diePart.transform.localScale = Vector3.one;

            Vector3 pos = GetPosition();
            // Uses half the texture height, so the camera-ward offset is half of what the full
            // texture would get.
            pos += CalPostionOffset(texture_diePart.height / 2);

            go_diePart.transform.position = control.slgMaplevel.gridMap.GetGroundPoint(pos);
        }
    }

    /// <summary>
    /// Same lifetime rules as ShowFireEffect, but the effect is placed at ground height without the
    /// 0.5 lift.
    /// </summary>
    public void ShowExitEffect(float time)
    {
        Vector3 pos = GetPositionEffect();
        if (time == 0)
        {
            if (null != exitEffect)
                exitEffect.SetLifeTime(time);
            exitEffect = null;
        }
        else
        {
            if (null == exitEffect)
                exitEffect = SingletonObj<LevelMgr>.Get().DoEffect("castle_eff02", "castle_eff02", pos, time);
            else
                exitEffect.SetLifeTime(time);
        }
    }

    /// <summary>
    /// Returns the world position of the cbtocamera/node anchor, which ShowLevel also uses to place
    /// the level label.
    /// </summary>
    public Vector3 GetPositionLevelNode()
    {
        GameObject go = resBuildMesh.resObj;
        if (null != go)
        {
            Transform node = Util.Get<Transform>(go.transform, "cbtocamera/node");
            return node.position;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Returns the prefab root's position with y fixed at 0.1. It needs resBuildMesh to be loaded.
    /// </summary>
    public Vector3 GetPositionEffect()
    {
        GameObject go = resBuildMesh.resObj;
        if (null != go)
        {
            Vector3 pos = go.transform.position;
            pos.y = 0.1f;
            return pos;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// Reuses an existing child named "level" if there is one. Otherwise it instantiates
    /// mesh/cblevel and stores it in levelObj, so Reset can destroy it.
    /// </summary>
    public void ShowLevel(SLGGOInfo gridData, bool isMonster = false)
    {
        GameObject go = gridData.resBuildMesh.resObj;
        Texture texture = gridData.resBuildTexture.texture;

        if (null != go)
        {
            Transform node = Util.Get<Transform>(go.transform, "cbtocamera/node");
            Transform levelTrans = go.transform.FindChild("level");
            GameObject level;
            if (levelTrans != null)
            {
                level = levelTrans.gameObject;
            }else 
            {
                GameObject go_slgLevel = Resources.Load("mesh/cblevel") as GameObject;
                level = gridData.levelObj = (GameObject.Instantiate(go_slgLevel) as GameObject);
            }
            level.name = "level";
            level.transform.parent = go.transform;
            // The label is placed at the node's world position, and monsters get a further -0.8
            // local z shift.
            level.transform.position = node.position;
            if(isMonster)
            {
                level.transform.localPosition += new Vector3(0.0f, 0.0f, -0.8f);
            }
            // The label uses a fixed -10° yaw and a 0.2 scale, independent of the texture size.
            level.transform.rotation = Quaternion.Euler(0, -10, 0);
            level.transform.localScale = Vector3.one * 0.2f;

            TextMesh levelText = Util.Get<TextMesh>(level, "txt");
            levelText.text = gridData.level.ToString();
            levelText.fontStyle = FontStyle.Bold;
             
            levelText.font = MonoSingleton<FormManager>.Instance().MSYH;
            levelText.fontSize = 15;

            MeshRenderer levelMesh = levelText.GetComponent<MeshRenderer>();
            levelMesh.castShadows = false;
            levelMesh.receiveShadows = false;
            Material levelMaterial = Resources.Load("Font/msyh", typeof(Material)) as Material;
            levelMesh.material = levelMaterial;
        }
    }

    /// <summary>
    /// Stores the state before checking for a mesh, so a state set early is applied by the
    /// UpdateState call at the end of UpdateMeshInfo. For example, state 3 shows both the
    /// protection overlay and the fire.
    /// </summary>
    public void UpdateState(byte instate)
    {
        state = instate;

        if (null == resBuildMesh)
            return;

        bool isProtected = (state & 1) > 0;
        ShowProtect(isProtected);

        bool isOnFire = (state & 2) > 0;
        if (isOnFire)
            ShowFireEffect(float.MaxValue);
        else
            ShowFireEffect(0);
    }

    public bool IsProtected()
    {
        return (state & 1) > 0;
    }

    /// <summary>
    /// Toggles the overlay child and, when a texture is loaded, places and sizes it from the camera
    /// angle and the texture dimensions.
    /// </summary>
    public void ShowProtect(bool enable)
    {
        if (null == resBuildMesh)
            return;
        GameObject go = resBuildMesh.resObj;

        SpriteRenderer tx = Util.Get<SpriteRenderer>(go, "cbtocamera/cb/tx");
        if (null != tx)
        {
            tx.gameObject.SetActive(enable);
            if (resBuildTexture != null && null != resBuildTexture.texture)
            {
                // The cross-product length equals the cosine of the camera pitch below the
                // horizon.
                float cosCameraY = Vector3.Cross(Camera.main.transform.forward, Vector3.down).magnitude;
                float protectPos = cosCameraY * resBuildTexture.texture.height / 100.0f;
                // The net height is 0.3 × cos × height / 100, e.g. cos 0.5 and height 200 give 0.3
                // units.
                protectPos -= 0.7f * cosCameraY * resBuildTexture.texture.height / 100.0f;
                tx.transform.localPosition = new Vector3(0.0f, protectPos, 0);
                // For example, a 256-pixel largest dimension gives a uniform scale of 2.56 × 1.5 =
                // 3.84.
                tx.transform.localScale = Vector3.one * Mathf.Max(resBuildTexture.texture.width, resBuildTexture.texture.height) / 100.0f * 1.5f;
            }
        }

    }
}
