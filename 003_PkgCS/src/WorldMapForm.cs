/*
 * Drives the world map screen. On open it works out the furthest reachable PvE level, builds star
 * markers, boss models and lock states for each level point under the scene's Chapter object, and
 * then moves the map camera to that level after half a second. Entering a level goes through the
 * PvP sign-up check, plays a click effect, and pushes the level preparation form 0.9 seconds
 * later. When the reachable level is newer than the id saved in PlayerPrefs, FixedUpdate reveals
 * its path points one by one, then marks it unlocked and saves it. bEffect blocks navigation
 * clicks while an entry effect is running.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using PkgCS;

// 世界地图界面类
public class WorldMapForm : Form
{
    private GameObject btn_GoMap;
    /// <summary>
    /// Toggled by the normal and hard buttons and read through IsHard; inside this class it only
    /// drives the button sprites in LevelTypeInit.
    /// </summary>
    private bool bHard = false;
    /// <summary>
    /// Furthest reachable level id, capped at 505 in OnOpen; level points with larger ids are shown
    /// locked.
    /// </summary>
    private ushort nlevelId = 0;
    /// <summary>
    /// Marker placed under the reachable level and reused as the anchor for the unlock effect.
    /// </summary>
    private GameObject mMark;
    /// <summary>
    /// Particle effect played at a clicked level, or at the mark when a level unlocks.
    /// </summary>
    private GameObject mActive;
    /// <summary>
    /// Highlight shown on the level chosen through MoveToLevel.
    /// </summary>
    private GameObject mSelect;
    private GameObject compass;
    private GameObject levelInfo;
    private GameObject btn_Normal;
    private GameObject btn_Hard;
    private GameObject levelObj;
    private GameObject btn_Left;
    private GameObject btn_Right;
    private UILabel chapterName;
    private PkgCS.DUNGEON_TYPE levelType = PkgCS.DUNGEON_TYPE.DUNGEON_TYPE_NORMAL;
    /// <summary>
    /// Boss models created in CreateLevels; OnClose resets each one.
    /// </summary>
    private List<MeshToUIInfo> meshes = new List<MeshToUIInfo>();

    private GameObject ChapterObj;
    private static WorldMapForm mInstance = null;
    public static WorldMapForm Instance
    {
        get
        {
            return mInstance;
        }
    }
    public bool IsHard
    {
        get
        {
            return bHard;
        }
    }
    /// <summary>
    /// Set by MoveToLevel so that the delayed InitChapter skips its own camera move.
    /// </summary>
    private bool bEnterLevel = false;
    private Vector3 effectPos = Vector3.zero;
    /// <summary>
    /// True from EnterLevel until the entry is refused or WaitEffect ends; while it is set, entry,
    /// back and chapter clicks do nothing.
    /// </summary>
    private bool bEffect = false;
    private ushort enterId = 0;
    void Awake()
    {
        mInstance = this;

        // Chapter is looked up in the scene rather than under this form, so it must already exist
        // when Awake runs.
        ChapterObj = GameObject.Find("Chapter");

        ChapterObj.transform.FindChild("effect").gameObject.SetActive(true);
        mMark = ChapterObj.transform.FindChild("effect/active").gameObject;        
        mActive = ChapterObj.transform.FindChild("effect/click").gameObject;
        mSelect = ChapterObj.transform.FindChild("effect/tips").gameObject;
        compass = ChapterObj.transform.FindChild("box").gameObject;
        levelInfo = this.transform.FindChild("Info").gameObject;
        chapterName = this.transform.FindChild("Info/Title").GetComponent<UILabel>();
        btn_Left = this.transform.FindChild("Info/btn_Last").gameObject;
        btn_Right = this.transform.FindChild("Info/btn_Next").gameObject;
        btn_Normal = this.transform.FindChild("Info/btn_Nromal").gameObject;
        btn_Hard = this.transform.FindChild("Info/btn_Hard").gameObject;
        btn_GoMap = this.transform.FindChild("Info/btn_GoMap").gameObject;
        UIEventListener.Get(btn_GoMap).onClick = OnClickGoMap;
        UIEventListener.Get(btn_Normal).onClick = OnClickNormal;
        UIEventListener.Get(btn_Hard).onClick = OnClickHard;
        UIEventListener.Get(btn_Left).onClick = OnClickLeft;
        UIEventListener.Get(btn_Right).onClick = OnClickRight;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    protected override void OnClose()
    {
        foreach(MeshToUIInfo mesh in meshes)
        {
            if (null == mesh) continue;
            mesh.Reset();
        }
    }

    /// <summary>
    /// Follows NextLevelId forward through levels that have at least one star and returns the first
    /// level without stars or without a progress record. For example, if 401 has 3 stars and 402
    /// has 0, it returns 402; if 401 has no record, it returns 401. A starred level with no config
    /// entry makes it return 0.
    /// </summary>
    private ushort GetLevelNextId(ushort id)
    {
        ushort res = 0;
        ResLevelCryptoConfig levelInfo;
        COMDT_LEVEL_INFO resLevelInfo;
        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(id, out resLevelInfo);
        if(resLevelInfo != null)
        {
            if(resLevelInfo.bStar > 0)
            {
                ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(id, out levelInfo);
                if(levelInfo != null)
                {
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(levelInfo.NextLevelId, out resLevelInfo);
                    if(resLevelInfo != null)
                    {
                        // Recursion continues as long as each next level is starred, so the chain
                        // of configs must end or reach an unstarred level.
                        if(resLevelInfo.bStar > 0)
                            res = GetLevelNextId(levelInfo.NextLevelId);
                        else
                            res = levelInfo.NextLevelId;
                    }
                    else
                        res = levelInfo.NextLevelId;
                }
            }
            else
            {
                res = id;
            }
        }
        else
        {
            res = id;
        }

        return res;
    }

    protected override void OnOpen()
    {
        // Registers OnClickGoBack as the back shortcut, so the shortcut and the Escape key in
        // Update take the same path.
        FormManager.Instance().PushShortcut(gameObject, OnClickGoBack, false, true);
        FormManager.Instance().PushCutByName("SpeakerCut", gameObject);

        // Per-open state is reset before anything reads it, so leftovers from a previous visit
        // cannot change the camera or button state.
        bHard = false;
        bEnterLevel = false;
        mSelect.SetActive(false);

        LevelTypeInit();

        // With no login open id, every level up to 505 is treated as reachable.
        if (string.IsNullOrEmpty(SSNetwork.Instance().LoginOpenID))
            nlevelId = 505;
        else
        {
            GAME_MODE mode = PkgCS.GAME_MODE.GAME_MODE_PVE;
            levelType = PkgCS.DUNGEON_TYPE.DUNGEON_TYPE_NORMAL;
            List<COMDT_LEVEL_INFO> levellist = ResDataSingleton<LevelDataManager>.Instance().GetModeLevels(mode, levelType);
            // The search starts from the last entry of the normal PvE list; with an empty list it
            // starts from 401.
            if (levellist.Count > 0)
                nlevelId = GetLevelNextId((ushort)levellist[levellist.Count - 1].dwResID);
            else
                nlevelId = GetLevelNextId(401);
        }
        if (nlevelId > 505) nlevelId = 505;
        CreateLevels();

        // The camera move waits 0.5 seconds in WaitInLevel, which gives MoveToLevel time to take
        // over by setting bEnterLevel.
        StartCoroutine(WaitInLevel());
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_WORLDMAP;
    }

    private void CreateLevels()
    {
        GameObject points = ChapterObj.transform.FindChild("levels").gameObject;
        if (points == null) return;

        points.SetActive(true);

        Object resStar = Resources.Load("Prefebs/Star", typeof(GameObject));
        Object resPoint = Resources.Load("Prefebs/Point", typeof(GameObject));

        ResLevelCryptoConfig chapterInfo;
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(nlevelId, out chapterInfo);
        chapterName.text = chapterInfo.ChapterName;

        COMDT_LEVEL_INFO levelInfo = null;

        Vector3 pos1, pos2;
        BBezier bezier = new BBezier();
        int countL = points.transform.childCount * 5;
        float allW = 0;
        float nowW = 0;
        float pdW = 3;
        for (int index = 0; index < points.transform.childCount - 1; index++)
        {
            pos1 = points.transform.GetChild(index).position;
            pos2 = points.transform.GetChild(index + 1).position;
            allW += Vector3.Distance(pos1, pos2);
        }
        for (int index = 0; index < points.transform.childCount; index++)
        {
            ushort childId = 0;
            try
            {
                // Child names are parsed as level ids; a non-numeric name leaves childId at 0,
                // which skips the star lookup and, because 0 is never above nlevelId, shows the
                // point as unlocked.
                childId = System.Convert.ToUInt16(points.transform.GetChild(index).name);
            }
            catch { }

            // Stars are built only when no child named Stars exists, so reopening the form does
            // not add a second set.
            if (points.transform.GetChild(index).FindChild("Stars") == false)
            {
                float height = 0f;
                // The points for 403, 407 and 505 also get boss models, and their stars are raised
                // by one unit.
                if (childId == 403 || childId == 407 || childId == 505)
                    height = 1f;

                GameObject starGo = new GameObject();
                starGo.name = "Stars";
                starGo.transform.parent = points.transform.GetChild(index);
                starGo.transform.localPosition = new Vector3(1.4f, height, -0.5f);
                starGo.transform.localRotation = Quaternion.Euler(new Vector3(-5, -70, 0));
                starGo.transform.localScale = Vector3.one * 0.7f;

                if (childId > 0)
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(childId, out levelInfo);

                int countStar = 0;
                if (levelInfo != null)
                    countStar = levelInfo.bStar;

                Vector3[] pos = new Vector3[3];
                // Two stars sit at x = 1 and -1; one or three stars use 0, 2 and -2 in that order,
                // so a single star is centred and three are spread evenly.
                if (countStar == 2)
                {
                    pos[0] = new Vector3(1f, 0f, 0f);
                    pos[1] = new Vector3(-1f, 0f, 0f);
                }
                else
                {
                    pos[0] = new Vector3(0f, 0f, 0f);
                    pos[1] = new Vector3(2f, 0f, 0f);
                    pos[2] = new Vector3(-2f, 0f, 0f);
                }
                for (int s = 0; s < countStar; s++)
                {
                    GameObject star = Instantiate(resStar) as GameObject;
                    star.transform.parent = starGo.transform;
                    star.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    star.transform.localPosition = pos[s];
                    star.transform.localScale = Vector3.one;                    
                }
            }

            //组织冒

            if(childId == 403 || childId == 407 || childId == 505)
            {
                if (points.transform.GetChild(index).FindChild("Model") == false)
                {
                    // The model loads asynchronously through Util.LoadMesh, and LoadMeshRespond
                    // completes it; it stands one unit above the point, turned 130 degrees and
                    // scaled 2.2.
                    MeshToUIInfo item = new MeshToUIInfo();
                    item.Reset();
                    if (childId == 407)
                        item.meshName = "sishen";
                    else if (childId == 505)
                        item.meshName = "jiabaili";
                    else if (childId == 403)
                        item.meshName = "daboluo";

                    item.postion = new Vector3(0, 1, 0) + points.transform.GetChild(index).position;
                    item.rotation = Quaternion.Euler(new Vector3(0, 130, 0));
                    item.scale = Vector3.one * 2.2f;

                    // The item is kept in meshes so that OnClose can reset it.
                    meshes.Add(item);

                    if(item.meshName == "")
                        ssLogger.Log("eeeeeee");

                    Util.LoadMesh(item, LoadMeshRespond);
                    
                }
            }
            // Points with ids above nlevelId show their "false" child and hide their path points;
            // the others show "true", and the point equal to nlevelId gets the mark 1.2 units
            // below it.
            if (childId > nlevelId)
            {
                points.transform.GetChild(index).FindChild("true").gameObject.SetActive(false);
                points.transform.GetChild(index).FindChild("false").gameObject.SetActive(true);
                if (points.transform.GetChild(index).FindChild("Points"))
                    points.transform.GetChild(index).FindChild("Points").gameObject.SetActive(false);
            }
            else
            {
                points.transform.GetChild(index).FindChild("true").gameObject.SetActive(true);
                points.transform.GetChild(index).FindChild("false").gameObject.SetActive(false);
                if (points.transform.GetChild(index).FindChild("Points"))
                    points.transform.GetChild(index).FindChild("Points").gameObject.SetActive(true);
                if (childId == nlevelId)
                {
                    mMark.transform.position = points.transform.GetChild(index).position + new Vector3(0, -1.2f, 0);
                    mMark.SetActive(true);
                }
            }
        }

        // The unlock animation runs only when a positive id has been saved and the reachable level
        // is beyond it. For example, if 404 is saved and nlevelId is 405, point 405 is first shown
        // locked with its path points hidden, and FixedUpdate reveals it once WaitShow sets bShow
        // after 1.5 seconds.
        int lastId = PlayerPrefs.GetInt("_LastLevelId");
        if (lastId > 0 && nlevelId > lastId)
        {
            levelObj = points.transform.FindChild(nlevelId.ToString()).gameObject;
            if (levelObj != null)
            {
                mMark.SetActive(false);
                bShow = false;
                pointIndex = 0;
                upIndex = 0;
                StartCoroutine(WaitShow());

                levelObj.transform.FindChild("true").gameObject.SetActive(false);
                levelObj.transform.FindChild("false").gameObject.SetActive(true);

                Transform pointTra = levelObj.transform.FindChild("Points");
                if (pointTra != null)
                {
                    for (int p = 0; p < pointTra.childCount; p++)
                    {
                        pointTra.GetChild(p).gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    private void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        // The load can finish after the form is destroyed or hidden; Unity's overloaded equality
        // makes null == this true for a destroyed component, so late results are dropped.
        if (null == this || !gameObject.activeInHierarchy || null == mesh) return;
        if (mesh != null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("Default"));            
            // Any capsule collider on the loaded model is disabled, and the idle clip is played
            // only if the model has one.
            CapsuleCollider collider = mesh._obj.GetComponent<CapsuleCollider>();
            if(collider != null)
            {
                collider.enabled = false;
            }

            Animation am = mesh._obj.GetComponentInChildren<Animation>();
            if(am != null)
            {
                if(am.GetClip("idle")!=null)
                {
                    am.Play("idle", UnityEngine.PlayMode.StopAll);
                }
            }            
        }
    }

    private bool bShow = false;
    private int pointIndex = 0;
    private int upIndex = 0;

    IEnumerator WaitShow()
    {
        yield return new WaitForSeconds(1.5f);

        bShow = true;
    }

    IEnumerator WaitInLevel()
    {
        yield return new WaitForSeconds(0.5f);
        InitChapter();
    }

    private void OnClickGoMap(GameObject button)
    {
        if (bEffect == true)
            return;
        SoundManager.Instance().PlayAudioEffect("map_chapter");
        // Acts only once the previous camera move is done. It pulls the camera back to the origin,
        // hides the mark and the info panel, and shows the compass.
        if (LevelMap.Instance.MoveDone)
        {
            LevelMap.Instance.LevelCameraMove(Vector3.zero);
            mMark.SetActive(false);
            levelInfo.SetActive(false);
            compass.SetActive(true);
        }
    }

    private void OnClickGoBack(GameObject button)
    {
        if (bEffect == true)
            return;
        // button is null when the call comes from the Escape key. Otherwise its collider is
        // disabled so the back button cannot fire again while the scene loads.
        if (button != null)
            button.GetComponent<BoxCollider>().enabled = false;
        // The main-city scene is loaded only if it is not already the current one; the back sound
        // plays either way.
        if (Application.loadedLevelName != "cjtest")
        {
            CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest");
        }
        SoundManager.Instance().PlayAudioEffect("common_back");
    }

    /// <summary>
    /// The highlight goes on the exact level, but the camera target is clamped to 402–503. For
    /// example, id 505 moves the camera to point 503. Points for the id and for the clamped id must
    /// exist under levels.
    /// </summary>
    public void MoveToLevel(ushort id)
    {
        mMark.SetActive(false);
        GameObject level = ChapterObj.transform.FindChild("levels/" + id).gameObject;
        mSelect.transform.position = level.transform.position + new Vector3(0, 0.1f, 0);
        mSelect.SetActive(true);

        if (id < 402)
            id = 402;
        else if (id > 503)
            id = 503;
        level = ChapterObj.transform.FindChild("levels/" + id).gameObject;
        LevelMap.Instance.LevelCameraMove(level.transform.position);
        // Tells the pending InitChapter not to override this camera move.
        bEnterLevel = true;
    }

    public void UpdateLevelInfo()
    {
        levelInfo.SetActive(true);
        compass.SetActive(false);
    }
    public void EnterLevel(ushort id, Vector3 vPos)
    {
        if (bEffect == true)
            return;
        SoundManager.Instance().PlayAudioEffect("map_checkpoint");
        effectPos = vPos;
        // bEffect is set before the asynchronous PvP check, so repeated clicks are ignored until
        // EnterMap or WaitEffect clears it.
        bEffect = true;
        enterId = id;
        ResDataSingleton<PvpManager>.Instance().checkPvpIsSighUpCancel(EnterMap);
    }

    private void EnterMap(bool res )
    {

        // A refused check only clears bEffect, so the map accepts input again.
        if(false == res)
        {
            this.bEffect = false;
            return;
        }
        // Records enterId and plays the click effect at the position passed to EnterLevel; the
        // form switch waits for WaitEffect.
        CurrentLevelInfo.SetCurrentLevel(this.enterId);
        mActive.transform.position = effectPos;
        mActive.SetActive(true);
        ParticleSystem fx = mActive.GetComponent<ParticleSystem>();
        if (fx != null)
            fx.Play();
        StartCoroutine(WaitEffect());
    }

    IEnumerator WaitEffect()
    {
        yield return new WaitForSeconds(0.9f);

        // bEffect is cleared before the preparation form is pushed and filled with the stored
        // enterId.
        this.bEffect = false;
        FormManager.Instance().PushForm("LevelPrepare", true);
        LevelPrepareForm.Instance.ShowLevelForm(this.enterId);
    }

    /// <summary>
    /// 初始化界面显示
    /// </summary>
    private void LevelTypeInit()
    {
        // The Active and Select sprites swap according to bHard, and the first child of Select is
        // visible only on the selected mode's button.
        btn_Hard.transform.FindChild("Active").GetComponent<UISprite>().spriteName = bHard ? "interface_191" : "interface_190";
        btn_Normal.transform.FindChild("Active").GetComponent<UISprite>().spriteName = bHard ? "interface_190" : "interface_191";
        btn_Hard.transform.FindChild("Select").GetComponent<UISprite>().spriteName = bHard ? "interface_187" : "interface_016_005";
        btn_Normal.transform.FindChild("Select").GetComponent<UISprite>().spriteName = bHard ? "interface_016_005" : "interface_187";

        btn_Hard.transform.FindChild("Select").GetChild(0).gameObject.SetActive(bHard);
        btn_Normal.transform.FindChild("Select").GetChild(0).gameObject.SetActive(!bHard);
    }

    private void OnClickNormal(GameObject button)
    {
        // Clicking the mode that is already selected does nothing, so no sound plays and the
        // sprites are not reset.
        if (bHard == false)
            return;
        SoundManager.Instance().PlayAudioEffect("common_button");
        bHard = false;
        LevelTypeInit();
    }

    private void OnClickHard(GameObject button)
    {
        if (bHard == true)
            return;
        SoundManager.Instance().PlayAudioEffect("common_button");
        bHard = true;
        LevelTypeInit();
    }

    private void OnClickLeft(GameObject button)
    {
        // The chapter arrows only play a sound, and they stay silent while an entry effect runs.
        if (bEffect == true)
            return;
        SoundManager.Instance().PlayAudioEffect("map_chapter");
    }

    private void OnClickRight(GameObject button)
    {
        if (bEffect == true)
            return;
        SoundManager.Instance().PlayAudioEffect("map_chapter");
    }

    /// <summary>
    /// While bShow is set, a path point is revealed on every seventh fixed step: upIndex counts
    /// past 6, then resets. The Points children must be named "1" to "n". For three points at
    /// Unity's default 0.02-second fixed step, one appears about every 0.14 seconds. The next
    /// trigger after the last point shows the level unlocked, plays the effect and sound at the
    /// mark, saves nlevelId and stops.
    /// </summary>
    void FixedUpdate()
    {
        if(bShow)
        {
            if (levelObj == null)
                return;
            upIndex++;
            if(upIndex > 6)
            {
                upIndex = 0;
                Transform pointTra = levelObj.transform.FindChild("Points");
                if (pointTra != null && pointIndex < pointTra.childCount)
                {
                    pointTra.FindChild((pointIndex + 1).ToString()).gameObject.SetActive(true);
                    pointIndex++;
                }
                else
                {
                    pointTra = levelObj.transform.FindChild("true");
                    if (pointTra != null)
                        pointTra.gameObject.SetActive(true);
                    pointTra = levelObj.transform.FindChild("false");
                    if (pointTra != null)
                        pointTra.gameObject.SetActive(false);
                    if (mMark != null)
                    {
                        mMark.SetActive(true);
                        mActive.transform.position = mMark.transform.position;
                        ParticleSystem fx = mActive.GetComponent<ParticleSystem>();
                        if (fx != null)
                            fx.Play();
                        SoundManager.Instance().PlayAudioEffect("common_unlock");
                    }
                    PlayerPrefs.SetInt("_LastLevelId", nlevelId);
                    bShow = false;
                }
            }
            
        }
    }

    protected override void Update()
    {
        base.Update();
        // FormManager decides whether this form should take the Escape key, and if so it is
        // handled as a back click with no button.
        if (FormManager.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            OnClickGoBack(null);
        }
    }

    private void InitChapter()
    {
        // If MoveToLevel already moved the camera during the 0.5-second delay, this move is
        // skipped once and the flag is cleared.
        if(bEnterLevel)
        {
            bEnterLevel = false;
            return;
        }
        ushort level = this.nlevelId;
        // Clamped like MoveToLevel, so a reachable level of 505 centres the camera on point 503.
        if (level < 402)
            level = 402;
        else if (level > 503)
            level = 503;
        GameObject chapterLevelObj = ChapterObj.transform.FindChild("levels/" + level).gameObject;
        LevelMap.Instance.LevelCameraMove(chapterLevelObj.transform.position, DoneCall);
    }

    private void DoneCall()
    {
        // Runs when the camera move finishes and triggers tutorial 5 with this form's type.
        LuaFramework.LuaManager.Instance().TriggerTutorial(5, (int)GetFormType());
    }

    
}
