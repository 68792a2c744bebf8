/*
 * Loads game levels and keeps the state of the level being played. A bundle load can first show a
 * loading scene and form. The bundle callback creates a ResLevelObj and starts a coroutine that
 * loads the scene asynchronously. It then sets up the drag-box camera, attaches a persistent prop
 * object, finishes through LoadEnd and makes the new level current. While a level runs,
 * DoFixedUpdate ticks effects, actors and LevelUpdateCallback once per fixed step, either freely
 * or paced by a frame counter that server sync notifications advance. ClearLevel and DoGC reset
 * the shared registries of paths, spawn and end points, tower grids, UI anchors and effects
 * between loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Framework.ResDataModule;
using LuaFramework;
using Assets.Scripts.Framework;
using Assets.Scripts.Info;
using WellFired;

public class LevelMgr : SingletonObj<LevelMgr>
{
    #region 常量
    /// <summary>
    /// One of the two scene names for which NeedShowLoading returns false.
    /// </summary>
    public const string MainTownBundleName = "scene/cjtest";
    public const string MainTownSceneName = "cjtest";
    public const string EmptySceneName = "EmptyScene";

    public const string SLGMapBundleName = @"scene/lianmeng_bigmap";
    public const string SLGMapName = @"lianmeng_bigmap";

    public const int MaxTutorialLevelId = 4;

    const float darkScale = 0.0001f;
    const float darkLastTime = 2.0f;
    #endregion
    #region SaveData
    #endregion
    #region 成员
    /// <summary>
    /// Scene resource of the level in play. It is replaced by loadingLevel only after LoadEnd has
    /// destroyed the previous one, and only on non-additive loads.
    /// </summary>
    ResLevelObj nowLevel = null;
    /// <summary>
    /// Created in the bundle callback of LoadLevel(bundleName, ...) and promoted to nowLevel when
    /// LoadLevelAsync finishes.
    /// </summary>
    ResLevelObj loadingLevel = null;
    float preDarkScale = 1.0f;
    /// <summary>
    /// Registered path lines, looked up by their index. GetPath hands out copies, while GetFitLine
    /// and CombinPath return and change the stored instances.
    /// </summary>
    public List<BaseLine> Paths = new List<BaseLine>();
    public Vector3 NowMousePos = new Vector3();
    /// <summary>
    /// ClearLevel destroys the parent GameObject of each grid, not just the grid component.
    /// </summary>
    List<TowerGrid> towerGrids = new List<TowerGrid>();
    List<SIndexPoint> Borns = new List<SIndexPoint>();
    List<SIndexPoint> Ends = new List<SIndexPoint>();
    GameObject Range = null;
    GameObject CardRange = null;
    /// <summary>
    /// Set to whether a loading form name was given to LoadLevel(bundleName, ...).
    /// </summary>
    bool mIsLoding = true;
    #endregion
    #region 属性
    /// <summary>
    /// Skill button whose cast is pending. While it is non-null, screen input goes through
    /// CancleSpell, ProcSpellSkill and ProcShowSkillRange, and each of those clears it once the
    /// cast is done or cancelled.
    /// </summary>
    public SkillButtonItemSlot SpellingSkill = null;

    public int SpellingTowerId = 0;
    /// <summary>
    /// In server-time mode, keeps DoFixedUpdate from pausing time when the client catches up with
    /// the server frame.
    /// </summary>
    public bool FightEnd = false;

    List<ResEffect> effectList = new List<ResEffect>();

    public List<ActorMgr> actorMgrList = new List<ActorMgr>();

    float nowTimeScale = 1.0f;
    /// <summary>
    /// Switches DoFixedUpdate to server pacing and makes SyncharonizationNTF take effect.
    /// </summary>
    public bool userServerTime = false;
    
    /// <summary>
    /// Count of fixed steps actually ticked. InitSetting sets it to 0, and nowLevelTime is derived
    /// from it.
    /// </summary>
    ulong _nowlevelFrame = 0;
    /// <summary>
    /// Upper bound the client may tick to in server-time mode. Each sync notification raises it by
    /// 30.
    /// </summary>
    ulong _serverLevelFrame = 0; 
    /// <summary>
    /// Frame at which DoFixedUpdate starts GameEventMgr. A value of 0 disables that check.
    /// </summary>
    ulong _gameEventDelayFrame = 0;

    /// <summary>
    /// Saved values for normal and hard difficulty, held only in these fields.
    /// </summary>
    ushort _nowLevelSavedNor = 0;
    ushort _nowLevelSavedHard = 0;
    #endregion
    #region ui 绑定世界坐标

    /// <summary>
    /// Scene UI anchors, updated in insertion order by UpdateUIItems.
    /// </summary>
    List<UIItemInScene> uiItemInScenes = new List<UIItemInScene>();
    Dictionary<ulong, UIItemInScene> _oreTipItemInScene = new Dictionary<ulong, UIItemInScene>();
    List<GameObject> _oreTipItem = new List<GameObject>();

    public void AddUIItem(UIItemInScene item)
    {        
        uiItemInScenes.Add(item);
    }

    /// <summary>
    /// Upserts by root transform. If an item already anchors this root, only its position and scale
    /// change, so one root never gets two entries through this overload.
    /// </summary>
    public void AddUIItem(Transform root, Vector3 pos,float scale)
    {
        UIItemInScene item = FindUIItemByRoot(root);
        if(null != item)
        {
            item.position = pos;
            item.scale = scale;
        }
        else
        {
            item = new UIItemInScene();
            item.uRoot = root;
            item.scale = scale;
            item.position = pos;
            AddUIItem(item);
        }
    }

    public void RemoveUIItem(UIItemInScene item)
    {
        // Walks backward so that RemoveAt does not shift unvisited entries, which removes every
        // duplicate of the item.
        for (int i = uiItemInScenes.Count; i > 0; --i)
        {
            if (uiItemInScenes[i-1] == item)
                uiItemInScenes.RemoveAt(i-1);
        }
    }

    public void ClearUIItems()
    {
        uiItemInScenes.Clear();
    }

    /// <summary>
    /// Returns the first non-null item anchored to root, or null if there is none.
    /// </summary>
    public UIItemInScene FindUIItemByRoot(Transform root)
    {
        UIItemInScene item = null;
        foreach(var iter in uiItemInScenes)
        {
            if(null != iter && iter.uRoot == root)
            {
                item = iter;
                break;
            }
        }
        return item;
    }

    public void UpdateUIItems()
    {
        foreach(var item in uiItemInScenes)
        {
            item.Update();
        }
    }
    #endregion

    #region ore tip
    #endregion

    //返回当前关卡的存档
    public ushort NowLevelSaved(bool isHard)
    {return (isHard ? _nowLevelSavedHard : _nowLevelSavedNor);}

    /// <summary>
    /// Only updates the in-memory field for the chosen difficulty.
    /// </summary>
    public void SaveLevel(bool isHard, ushort value)
    {
        if (isHard) _nowLevelSavedHard = value;
        else _nowLevelSavedNor = value;
    }

    public List<TowerGrid> AllTowerGrids
    {
        get
        {
            return towerGrids;
        }
    }

    #region 特效
    #endregion

    public ulong gameEventDelayFrame
    {
        get
        {
            return _gameEventDelayFrame;
        }

        set
        {
            _gameEventDelayFrame = value;
        }
    }

    public ulong serverLevelFrame
    {
        get
        {
            return _serverLevelFrame;
        }

        set
        {
            _serverLevelFrame = value;
        }
    }

    public ulong nowLevelFrame
    {
        get
        {
            return _nowlevelFrame;
        }
        set
        {
            _nowlevelFrame = value;
        }
    }

    /// <summary>
    /// Derived from the ticked frame count. For example, 90 frames yields 90 × Const.timePerFrame.
    /// </summary>
    public float nowLevelTime
    {
        get
        {
            return _nowlevelFrame * Const.timePerFrame;
        }
    }

    public GameObject dragBox
    {
        get
        {
            return _dragBox;
        }
    }
    bool needDoGC = true;
    #region resManager
    List<ResObj> notDestoryResObj = new List<ResObj>();
    #endregion

    #region 加载关卡
    /// <summary>
    /// Clears the level registries first, then releases the current and any pending scene resource
    /// with a false flag, and forgets both.
    /// </summary>
    public override void DoDestroy()
    {
        ClearLevel();

        if (null != nowLevel)
            SingletonObj<ResManager>.Get().DestroyRes(nowLevel, false);
        if (null != loadingLevel)
            SingletonObj<ResManager>.Get().DestroyRes(loadingLevel, false);
        nowLevel = null;
        loadingLevel = null;
    }
    //清理Level
    public void ClearLevel()
    {
        // ClearLevel releases effects, path and point registries, fly sources, tower grid objects,
        // sound state, level info and UI anchors, and asks ResManager to drop unused resources.
        ClearEffect();
        ssLogger.Log("*********************************Clear Paths");

        Paths.Clear();
        Borns.Clear();
        Ends.Clear();

        SingleObj<FlyResMgr>.Inst.ClearAllFlySources();

        // DestroyImmediate removes the grid objects at once instead of at the end of the frame,
        // before new scene objects register.
        for (int i = towerGrids.Count - 1; i >= 0; --i)
        {
            if (towerGrids[i] != null)
                GameObject.DestroyImmediate(towerGrids[i].transform.parent.gameObject);
        }
        towerGrids.Clear();
        // Resetting to 0 turns off the game-event start check in DoFixedUpdate until it is set
        // again.
        gameEventDelayFrame = 0;

        if (null != Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance())
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().Reset();
        if(null != LevelInfoCenter.Instance())
			LevelInfoCenter.Instance().ClearLevel();
        // Runs after the registries above have released their resources, so those resources can
        // count as unused.
        SingletonObj<ResManager>.Get().ClearUnused();

        ClearUIItems();
    }

    /// <summary>
    /// Raycasts from the UI camera against UILayer within 300 units. A hit means the tap landed on
    /// UI, so the pending spell is dropped and its range hidden. Returns true only when a spell was
    /// cancelled.
    /// </summary>
    public bool CancleSpell( Vector2 pos )
    {       
        if(SpellingSkill != null && null != UICamera.currentCamera)
        {
            
            Ray ray = UICamera.currentCamera.ScreenPointToRay(pos);
            RaycastHit hitInfo;

            int uiLayer = 1 << LayerMask.NameToLayer("UILayer");

            if (Physics.Raycast(ray, out hitInfo, 300, uiLayer))
            {
                SpellingSkill = null;
                HideRange();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Raycasts from the main camera onto the ground. On a hit it dispatches a TowerCastSkillEvent
    /// at the hit point raised by 0.1, then clears the pending skill. With no pending skill, no
    /// camera or a miss, NowMousePos becomes zero and it returns false.
    /// </summary>
    public bool ProcSpellSkill( Vector2 pos )
    {
        if (SpellingSkill != null && null != Camera.main)
        {
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(pos.x, pos.y, 0f));
            RaycastHit hitInfo;
            // Despite the variable name, the mask selects the Ground layer.
            int uiLayer = 1 << LayerMask.NameToLayer("Ground");
            if (Physics.Raycast(ray, out hitInfo, 300, uiLayer))
            {
                NowMousePos = hitInfo.point + Vector3.up * 0.1f;
                TowerCastSkillEvent e = new TowerCastSkillEvent();
                e.begintime = Time.time;

                e.buttonItem = SpellingSkill;
                e.towerId = SpellingSkill.GetTowerId();
                e.postion = NowMousePos;
                Assets.Scripts.Common.MonoSingleton<VD>.Instance().Processor.gameEventManager.Dispatch(e);
                SpellingSkill = null;
                HideRange();
                return true;
            }
        }
        NowMousePos = Vector3.zero;
        return false;
    }

    /// <summary>
    /// Returns true whenever a skill is pending and a main camera exists, even when the ray misses
    /// the ground. In that case only the range preview is not moved.
    /// </summary>
    public bool ProcShowSkillRange(Vector2 pos)
    {

        if( SingletonObj<LevelMgr>.Get().SpellingSkill != null && Camera.main  != null )
        {
            RaycastHit hitInfo;
            Ray ray = Camera.main.ScreenPointToRay(new Vector3(pos.x, pos.y, 0f));
            int uiLayer = 1 << LayerMask.NameToLayer("Ground");
            if(Physics.Raycast(ray, out hitInfo, 300f, uiLayer))
            {
                NowMousePos = hitInfo.point;
                SpellingSkill.ShowSkillRange(SingletonObj<LevelMgr>.Get().NowMousePos + Vector3.up * 0.1f);
            }
            return true;            
        }
        return false;
    }

    /// <summary>
    /// Synchronous scene load. Setting needDoGC makes the DoGC call below run ClearLevel, unload
    /// unused assets and collect garbage for this load.
    /// </summary>
    public void LoadLevel(string LevelName, bool add = false)
    {
        needDoGC = true;
        Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().PreviousRepeatableTutorialId = 0;
        Assets.Scripts.Common.MonoSingleton<LuaManager>.Instance().CallFunction("TutorialTriggerMgr.StopCoroutine");

        if(add)
        {
            Application.LoadLevelAdditive(LevelName);
        }
        else
        {
            Application.LoadLevel(LevelName);
        }

        // Open forms are cleared on non-additive loads outside guide battles, and always during a
        // replay.
        if ((CurrentLevelInfo.GameMode != (int)COMMON_BATTLE_TYPE.COMBAT_TYPE_GUIDE && !add) || Assets.Scripts.Common.MonoSingleton<ReplayMgr>.Instance().bReplay)
            Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ClearAllForms();

        if (FloatingTipManager.Instance != null)
        {
            FloatingTipManager.Instance.Clear();
        }

        DoGC();

        //关卡设定完毕 设置战斗中无法使用的功能结束状态
        Assets.Scripts.Common.MonoSingleton<AppGame>.Instance().ResetInputCallback();
    }

    /// <summary>
    /// Runs at most once per needDoGC arming, so several callers in one load do not repeat the
    /// costly unload and collection. It logs the elapsed real time.
    /// </summary>
    void DoGC()
    {
        if (needDoGC)
        {
            float t0 = Time.realtimeSinceStartup;

            ClearLevel();

            Resources.UnloadUnusedAssets();
            System.GC.Collect();

            Debug.Log("-----------Do GC : " + (Time.realtimeSinceStartup - t0));
            needDoGC = false;
        }
    }

    /// <summary>
    /// Picks the active drag box. Level 3 skips camera setup. Boss levels play the scene's
    /// "Sequence" cutscene, and with restart set it is rewound to 0 first. Mode 7 does nothing
    /// here. Other levels get a DungeonCamera (added once) moved to its farthest position. Every
    /// numbered drag box except the active one is then disabled; the bare name is left alone.
    /// </summary>
    void InitLevelCamera(bool restart = false)
    {
        // Sets the field that the dragBox property exposes.
        string name = GetDragboxname();
        _dragBox = Util.FindObj(name);
        if (null != _dragBox && CurrentLevelInfo.CurrentLevel != 3)
        {
            //檢查是否有boss战斗
            if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData[CurrentLevelInfo.CurrentLevel].IsBoss || (CurrentLevelInfo.GameMode == (int)COMMON_BATTLE_TYPE.COMBAT_TYPE_ACTIVE))
            {
                if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData[CurrentLevelInfo.CurrentLevel].IsBoss)
                {
                    USSequencer seq = GameObject.Find("Sequence").GetComponent<USSequencer>();

                    Util.SetMainCameraLayerMask();

                    if (seq != null && !restart)
                        seq.Play();
                    else if (seq != null && restart)
                    {
                        seq.SetPlaybackTime(0.0f);
                        seq.Play();
                    }
                }
            }
            else
            {
                DungeonCamera DGC = _dragBox.GetComponent<DungeonCamera>();
                if (null == DGC)
                    DGC = _dragBox.AddComponent<DungeonCamera>();
                // Moves to the farthest camera settings with 0 as the last argument, where
                // CameraCloser passes 1f.
                DGC.MoveCamera(DGC.CameraMaxPos, DGC.maxAngel, 0);
            }
        }
        //Disable
        string activeName = GetDragboxname();
        // Checks suffixes 0 to MaxDragBoxCount − 1 and deactivates each one found that is not the
        // active name.
        for (int i = 0; i < SAConst.MaxDragBoxCount; ++i)
        {
            name = SAConst.DragBoxName + i;
            if (name == activeName)
                continue;
            GameObject dragBox = Util.FindObj(name);
            if (null != dragBox)
                dragBox.SetActive(false);
        }

    }
    /// <summary>
    /// Arena battles always use suffix 1. Otherwise a positive scene index is appended, for example
    /// index 2 gives DragBoxName + "2", and index 0 gives the bare name.
    /// </summary>
    public string GetDragboxname()
    {
        string name = SAConst.DragBoxName;
        if(CurrentLevelInfo.GameMode == (int)COMMON_BATTLE_TYPE.COMBAT_TYPE_ARENA )
            name += 1;
        else if (CurrentLevelInfo.CurrentSceneIndex > 0)
            name += CurrentLevelInfo.CurrentSceneIndex;

        return name;
    }

    /// <summary>
    /// The local _dragBox shadows the field, so the field is not changed here. Boss levels and
    /// COMBAT_TYPE_ACTIVE return without moving the camera.
    /// </summary>
    public void CameraCloser()
    {
        string name = GetDragboxname();
        GameObject _dragBox = Util.FindObj(name);
        if (null != _dragBox)
        {
            //Boss场景 GM模式下 不播放镜头 
            if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData[CurrentLevelInfo.CurrentLevel].IsBoss || (CurrentLevelInfo.GameMode == (int)COMMON_BATTLE_TYPE.COMBAT_TYPE_ACTIVE))
            {
                return;
            }
            DungeonCamera cam = null;
            if (_dragBox.GetComponent<DungeonCamera>() == null)
                cam = _dragBox.AddComponent<DungeonCamera>();
            else
                cam = _dragBox.GetComponent<DungeonCamera>();

            cam.ScreenRect.RefreshCenter();
            Vector3 pos;
            float degree;

            Vector3 campos = Camera.main.transform.position;
            // The main camera is briefly placed at CameraMaxPos so GetScaleParam works from the
            // farthest position with factor 0.6 around the screen center. It is restored before
            // MoveCamera animates toward the result.
            Camera.main.transform.position = cam.CameraMaxPos;
            cam.GetScaleParam(cam.ScreenRect.center, 0.6f, out pos, out degree);
            Camera.main.transform.position = campos;
            cam.MoveCamera(pos, degree,1f);
        }
    }

    public void GameStart()
    {
    }

    /// <summary>
    /// Hides the scene object named by Const.AllPointName if it exists.
    /// </summary>
    void DisableExtObj()
    {
        GameObject allPoint = Util.FindObj(Const.AllPointName);
        if (null != allPoint)
            allPoint.SetActive(false);
    }

    /// <summary>
    /// Only when a main camera exists, it removes that camera's AudioListener, stops its
    /// AudioSource and resets Time.timeScale to 1. It then plays the level BGM on loop if one is
    /// set and zeroes both frame counters. _gameEventDelayFrame is not reset here.
    /// </summary>
    public void InitSetting()
    {
        if (null != Camera.main)
        {
            AudioListener listener = Camera.main.GetComponent<AudioListener>();
            if (null != listener)
                Object.Destroy(listener);
            AudioSource source = Camera.main.gameObject.GetComponent<AudioSource>();
            if (null != source)
                source.Stop();
            Time.timeScale = 1.0f;
        }

        if (!string.IsNullOrEmpty(CurrentLevelInfo.szBGM))
            Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayBGM(CurrentLevelInfo.szBGM, true);

        serverLevelFrame = 0;
        _nowlevelFrame = 0;
    }

    public void LoadEnd(bool add)
    {
        if (FloatingTipManager.Instance != null)
        {
            FloatingTipManager.Instance.Clear();
        }

        // Called before nowLevel is reassigned, so on a non-additive load this destroys the
        // previous level's scene resource. RestartGame passes true, which keeps the current one.
        if(nowLevel != null && !add)
        {
            preDarkScale = 1.0f;
            SingletonObj<ResManager>.Get().DestroyRes(nowLevel, true);
        }
        LevelInfoCenter.Instance().LoadInfoEnd();

        InitSetting();

        DisableExtObj();
    }

    /// <summary>
    /// Only the main town and "worldmap" skip the loading screen.
    /// </summary>
    public bool NeedShowLoading(string scene)
    {
        if (scene == MainTownSceneName || scene == "worldmap")
            return false;

        return true;
    }

    /// <summary>
    /// Full level load. The old LevelUpdateCallback is cleared so it is not ticked during loading.
    /// A non-empty formName loads the "loading" scene synchronously and pushes the form, and
    /// loadingProcess goes from 0 to 100 within this call. The bundle then loads through
    /// ResManager, and its callback starts LoadLevelAsync.
    /// </summary>
    public void LoadLevel(string bundleName, string scene, System.Action<bool> callback = null, bool add = false, string formName = "LoadingForm")
    {
        float btime = Time.realtimeSinceStartup;
        LevelUpdateCallback = null;
        mIsLoding = !string.IsNullOrEmpty(formName);
        UnityEngine.Debug.Log("--------------------------------begin load " + bundleName);
        needDoGC = true;

        if (mIsLoding)
        {
            loadingProcess = 0;
            loadingBeginTime = Time.unscaledTime;
            // This synchronous load runs DoGC, which performs the level cleanup for form-backed
            // loads. Without a form, needDoGC stays armed until a later DoGC caller such as
            // ClearNotDestoryObj.
            LoadLevel("loading");
            Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm(formName);           
            loadingProcess = 100;
            UnityEngine.Debug.Log("Now Time " + Time.realtimeSinceStartup + "-----------loading level end : " + (Time.realtimeSinceStartup - btime));
        }

        btime = Time.realtimeSinceStartup;

        SingletonObj<ResManager>.Get().LoadResObject(bundleName, (ResBundle rb) =>
        {
            loadingLevel = new ResLevelObj(scene);
            loadingLevel.Init(rb);

            UnityEngine.Debug.Log("Now Time " + Time.realtimeSinceStartup + "-----------loading bundle end : " + (Time.realtimeSinceStartup - btime) + " level name "+ bundleName);
            StartCoroutine(LoadLevelAsync(scene, callback, add));
        }, true, ResType.Res_Bundle);
    }

    /// <summary>
    /// Drives DoLoad by hand and re-yields each value, so this coroutine waits on the scene's
    /// AsyncOperation. After that it resets input, sets up the camera and requests the persistent
    /// prop. In the shown code the caller's callback is only ever given true.
    /// </summary>
    IEnumerator LoadLevelAsync(string scene, System.Action<bool> callback, bool add = false)
    {
        float btime = Time.realtimeSinceStartup;
        int i = 0;

        IEnumerator load = DoLoad(scene, add);
        while (load.MoveNext())
        {
            ++i;
            yield return load.Current;
        }

        UnityEngine.Debug.Log("Now Time " + Time.realtimeSinceStartup + "-----------loadingProcess end : " + (Time.realtimeSinceStartup - btime));

        btime = Time.realtimeSinceStartup;

        //关卡设定完毕 设置战斗中无法使用的功能结束状态
        Assets.Scripts.Common.MonoSingleton<AppGame>.Instance().ResetInputCallback();

        InitLevelCamera();

        // The rest of the load finishes in this callback. If the prop mesh loads asynchronously,
        // that happens after PreLoad below has already been issued.
        LoadLevelPlus(scene, (obj) =>
        {
            PushNotDestoryObj(obj);

            if ((CurrentLevelInfo.GameMode != (int)COMMON_BATTLE_TYPE.COMBAT_TYPE_GUIDE && !add) || Assets.Scripts.Common.MonoSingleton<ReplayMgr>.Instance().bReplay)
                Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ClearAllForms();

            LoadEnd(add);
           
            // Must follow LoadEnd, which destroys the old nowLevel.
            nowLevel = loadingLevel;

            if (null != callback)
                callback(true);

            UnityEngine.Debug.Log("Now Time " + Time.realtimeSinceStartup + "-----------LoadEnd end : " + (Time.realtimeSinceStartup - btime));            
        });
                
        SingleObj<PreLoadMgr>.Inst.PreLoad();
    }
    #endregion

    #region 物件
    /// <summary>
    /// Looks up an extra prefab for the scene. If a copy already lives in the DontDestroy area, it
    /// is reactivated and null is passed on so nothing is pushed again. Otherwise the mesh is
    /// loaded and passed on. With no entry, all persistent objects are hidden. The callback runs in
    /// every branch.
    /// </summary>
    public void LoadLevelPlus(string levelname, LoadResObjCallBack callback)
    {
        RESINFO.ResLevelPlus info = ResDataSingleton<LevelDataManager>.Instance().GetLevelPlusData(levelname);
        if (null != info)
        {
            string szPrefabName = StringUtility.UTF8BytesToString(info.szPrefabName);
            Transform t = Util.GetTransformInDontDestory(szPrefabName);
            if (null == t)
                Util.LoadMesh(szPrefabName, (meshobj) =>
                {
                    callback(meshobj);
                });
            else
            {
                t.gameObject.SetActive(true);
                callback(null);
            }
        }
        else
        {
            SetNotDestoryObjEnable(false);
            callback(null);
        }
    }

    /// <summary>
    /// Ignores null, so reused or absent props keep the current list. Any earlier objects are
    /// destroyed first with GC armed, so at most one object stays in the list. The new object's
    /// transform is moved to DontDestroy, renamed to its resource name and placed at the origin.
    /// </summary>
    public void PushNotDestoryObj(ResObj obj)
    {
        if (null == obj)
            return;

        if (notDestoryResObj.Count > 0)
        {
            ClearNotDestoryObj(true);
        }

        notDestoryResObj.Add(obj);
        Transform tf = obj.GetTransform();
        if (null != tf)
        {
            Util.AddToDontDestroy(tf);
            tf.name = obj.resName;
            tf.position = Vector3.zero;
        }
    }

    //清理不销毁的物件
    public void ClearNotDestoryObj(bool needgc)
    {
        // needDoGC is only armed when there was something to destroy. With an empty list, DoGC
        // below runs only if it was already armed.
        if (notDestoryResObj.Count > 0)
            needDoGC = needgc;

        for (int i = notDestoryResObj.Count; i > 0; --i)
        {
            ResObj res = notDestoryResObj[i - 1];
            if (null == res)
                continue;
            SingletonObj<ResManager>.Get().DestroyRes(res, true);
        }
        notDestoryResObj.Clear();
        DoGC();
    }

    public void SetNotDestoryObjEnable(bool active)
    {
        for (int i = notDestoryResObj.Count; i > 0; --i)
        {
            ResObj res = notDestoryResObj[i - 1];
            if (null == res)
                continue;
            Transform tf = res.GetTransform();
            if (null != tf)
                tf.gameObject.SetActive(active);
        }
    }
    #endregion

    /// <summary>
    /// Yields the scene AsyncOperation once. Unity resumes the enclosing coroutine after the load
    /// completes.
    /// </summary>
    IEnumerator DoLoad(string scene, bool add)
    {
        if(add)
            yield return Application.LoadLevelAdditiveAsync(scene);
        else
            yield return Application.LoadLevelAsync(scene);
    }

    /// <summary>
    /// Ticks each non-null actor manager in list order.
    /// </summary>
    void DoActorsTick()
    {
        for (int i = 0; i < actorMgrList.Count; ++i)
        {
            ActorMgr mgr = actorMgrList[i];
            if (null == mgr)
                continue;

            mgr.TickAllActors();        
        }
    }

    public override void DoFixedUpdate()
    {

		// Local mode ticks every fixed step except during a conversation. That early return also
		// skips the game-event start check below.
		if(!userServerTime) {
			if(SingleObj<ConversationManager>.Inst.isConversationTime)
				return;
			EffectTick();
			DoActorsTick();

			if (null != LevelUpdateCallback)
				LevelUpdateCallback();

			++_nowlevelFrame;
		}else{
			//正常播剧情
			if( _nowlevelFrame < serverLevelFrame) {

				EffectTick();
				DoActorsTick();
				
				if (null != LevelUpdateCallback)
					LevelUpdateCallback();
				
				//同帧数差距大于1秒快进
				if(serverLevelFrame - _nowlevelFrame > 30)
					nowTimeScale = 2.0f;
				else
					nowTimeScale = 1.0f;
				
				++_nowlevelFrame;
				
			}else{
				//客户端先走了，停下等等，
				if(!FightEnd)
					nowTimeScale = 0f;
			}
			
			if(Time.timeScale != nowTimeScale){
				Time.timeScale = nowTimeScale;
			}
		}

		// Triggers when the ticked frame equals the stored delay frame. It starts GameEventMgr
		// and, during a replay, begins playback.
		if(_gameEventDelayFrame > 0 && _gameEventDelayFrame == nowLevelFrame)
		{
			SingletonObj<GameEventMgr>.Get().Start = true;
			if (Assets.Scripts.Common.MonoSingleton<ReplayMgr>.Instance().bReplay)
				Assets.Scripts.Common.MonoSingleton<ReplayMgr>.Instance().Begin();
		}
	}
    #region 技能范围
    /// <summary>
    /// Lazily instantiates the matching marker from Resources and reuses it afterwards. Local scale
    /// is 2 × scale on every axis, so scale 3 gives 6. Ty values other than Range and CardRange do
    /// nothing.
    /// </summary>
    public void ShowRange(Vector3 pos, float scale, int Ty = (int)FormStyle.CardRange)
    {
        if(Ty == (int)FormStyle.Range)
        {
            if(null == Range)
            {
                Object o = Resources.Load("mesh/Range");
                Range = (GameObject)GameObject.Instantiate(o);
            }
            if(null != Range)
            {
                Range.SetActive(true);
                Range.transform.position = pos;
                Range.transform.localScale = Vector3.one * scale  * 2;
            }
        }
        else if(Ty == (int)FormStyle.CardRange)
        {
            if(null == CardRange)
            {
                Object o = Resources.Load("mesh/cardrange");
                CardRange = (GameObject)GameObject.Instantiate(o);
            }
            if(null != CardRange)
            {
                CardRange.SetActive(true);
                CardRange.transform.position = pos;
                CardRange.transform.localScale = Vector3.one * scale * 2;
            }
        }
    }

    /// <summary>
    /// Only deactivates the markers, which keeps them for the next ShowRange.
    /// </summary>
    public void HideRange()
    {
        if (null != Range)
        {
            Range.SetActive(false);
        }

        if (null != CardRange)
        {
            CardRange.SetActive(false);
        }
    }
    #endregion
    #region 特效
    /// <summary>
    /// Reuses an active effect from ResManager when there is one. Only a newly created effect gets
    /// the loaded bundle in Init; a reused one gets null. The effect is returned before the load
    /// callback has necessarily run. Lifetimes of 0 or less leave the effect's own lifetime in
    /// place.
    /// </summary>
    public ResEffect DoEffect(string bundlename, string effectname, Vector3 postion, float lifetime = -1f, float scale = 1.0f)
    {
        ResEffect fx = SingletonObj<ResManager>.Get().ActiveRes(bundlename, effectname) as ResEffect;
        bool isnew = false;
        if (null == fx)
        {
            fx = new ResEffect(effectname);
            isnew = true;
        }
        SingletonObj<ResManager>.Get().LoadResObject(bundlename, (ResBundle bundle) =>
        {
            ResBundle rb = null;
            if (isnew)
                rb = bundle;
            fx.Init(rb, Vector3.one * scale, postion);
            if (lifetime > 0)
                fx.SetLifeTime(lifetime);
            AddEffect(fx);
        }, true, ResType.Res_Bundle);

        return fx;
    }

    /// <summary>
    /// Same flow as the position overload, but Init attaches the effect to tf.
    /// </summary>
    public ResEffect DoEffect(string bundlename, string effectname, Transform tf, float lifetime = -1f, float scale = 1.0f)
    {
        ResEffect fx = SingletonObj<ResManager>.Get().ActiveRes(bundlename, effectname) as ResEffect;
        bool isnew = false;
        if (null == fx)
        {
            fx = new ResEffect(effectname);
            isnew = true;
        }
        SingletonObj<ResManager>.Get().LoadResObject(bundlename, (ResBundle bundle) =>
        {
            ResBundle rb = null;
            if (isnew)
                rb = bundle;
            fx.Init(rb, Vector3.one * scale, tf);
            if (lifetime > 0)
                fx.SetLifeTime(lifetime);
            AddEffect(fx);
        }, true, ResType.Res_Bundle);

        return fx;
    }

    /// <summary>
    /// Releases every tracked effect with a false flag, then empties the list.
    /// </summary>
    void ClearEffect()
    {
        for (int i = effectList.Count - 1; i >= 0; --i)
        {
            SingletonObj<ResManager>.Get().DestroyRes(effectList[i], false);
            effectList[i] = null;
        }            
        effectList.Clear();
    }

    void AddEffect(ResEffect effect)
    {
        if (null == effect)
            return;
        effectList.Add(effect);
    }

    /// <summary>
    /// Walks backward so removals are safe. Null entries are dropped, and each effect is ticked
    /// once before NeedDestory is checked, so a finished effect still gets its last tick.
    /// </summary>
    void EffectTick()
    {       
        for (int i = effectList.Count - 1; i >= 0; --i)
        {
            ResEffect effect = effectList[i];
            if (null == effect)
            {
                effectList.RemoveAt(i);
                continue;
            }            

            effect.Tick();

            if (effect.NeedDestory())
            {
                SingletonObj<ResManager>.Get().DestroyRes(effectList[i], false);
                effectList.RemoveAt(i);
                effect = null;
                continue;
            }            
        }
    }
    #endregion

    #region path
    public void PushPath(BaseLine line)
    {
        Paths.Add(line);
    }

    /// <summary>
    /// Merges line into the stored path chosen by GetFitLine and returns that stored path.
    /// </summary>
    public BaseLine CombinPath(BaseLine line, CombinType cmtp,bool inSplitArea = false,Transform blockpath = null)
    {
        BaseLine gfl = GetFitLine(line,inSplitArea,blockpath);
        gfl.CombinLine(line, cmtp);
        return gfl;
    }

    /// <summary>
    /// With inSplitArea set, indexes 4 to 6 map to sub-paths 1 to 3 under blockpath, so a monster in a
    /// split area takes its own branch. If that is not found, it falls back to the first registered
    /// path with the same index. That result is shared, not copied, so CombinPath changes the
    /// stored path.
    /// </summary>
    BaseLine GetFitLine(BaseLine line,bool inSplitArea = false,Transform blockpath = null)
    {
    	//怪物处于分线区时，随机走不同分线
    	if(inSplitArea)
    	{
    		if(line.index == 4)
    		{
    			Transform path;
    			path = Util.FindTransfrom(blockpath,SAConst.PathLineName+"1");
    			if(null != path)
    			{
					BaseLine bl;
					bl = Util.GetBaseLine(path,1);
					if(null != bl)
					{
						// The sub-path number passed to GetBaseLine is replaced by the caller's
						// index, so the returned line keeps index 4, 5 or 6.
						bl.index = 4;
						return bl;
					}
    			}
    		}
    		
    		if(line.index == 5)
    		{
    			Transform path;
    			path = Util.FindTransfrom(blockpath,SAConst.PathLineName+"2");
    			if(null != path)
    			{
					BaseLine bl;
					bl = Util.GetBaseLine(path,2);
					if(null != bl)
					{
						bl.index = 5;
						return bl;
					}
    			}
    		}
    		
    		if(line.index == 6)
    		{
    			Transform path;
    			path = Util.FindTransfrom(blockpath,SAConst.PathLineName+"3");
    			if(null != path)
    			{
					BaseLine bl;
					bl = Util.GetBaseLine(path,3);
					if(null != bl)
					{
						bl.index = 6;
						return bl;
					}
    			}
    		
    		}
    	}
    	
        foreach (BaseLine bl in Paths)
        {
            if (bl.index == line.index)
                return bl;
        }
        return null;
    }

    /// <summary>
    /// 2D distance from head's node at position GetNodeCount() to tail's first node.
    /// </summary>
    float PathDistance(BaseLine head, BaseLine tail)
    {
        int nodecount = head.GetNodeCount();
        Vector3 pos1 = new Vector3();
        Vector3 pos2 = new Vector3();
        head.GetNode(nodecount, out pos1);
        tail.GetNode(0, out pos2);
        return VDMath.GetDistanceTo2D(pos1, pos2);
    }
    #endregion
    #region trap
    public void PushTowerGrid(TowerGrid grid)
    {
        towerGrids.Add(grid);
    }
    #endregion

    #region point
    public void PushBornPoint(SIndexPoint point)
    {
        Borns.Add(point);
    }

    public void PushEndPoint(SIndexPoint point)
    {
        Ends.Add(point);
    }
    #endregion

    #region Get Info
    /// <summary>
    /// In COMBAT_TYPE_ACTIVE, indexes 4 to 6 come from the given level, and a null level gives
    /// null. Otherwise the first matching stored path is returned as a new BaseLine with copied
    /// nodes, so callers can change it without touching Paths. A miss is logged.
    /// </summary>
    public  BaseLine GetPath(int index, BaseLevel level = null)
    {
        BaseLine line = null;
        if (CurrentLevelInfo.GameMode == (int)COMMON_BATTLE_TYPE.COMBAT_TYPE_ACTIVE && (index >= 4 && index <= 6))
        {
            if (level != null)
                line = level.GetPathLine(index);    
        }
        else
        {
            foreach (BaseLine bl in Paths)
            {
                if (bl != null && bl.index == index)
                {
                    line = new BaseLine(bl.index, new List<Vector3>(bl.Nodes.ToArray()), bl.isLoop);
                    break;
                }
            }
        }

        if(null == line)
            ssLogger.Log("find path error");
        return line;
    }

    /// <summary>
    /// Returns the first non-null grid with this index, logging on a miss.
    /// </summary>
    public TowerGrid GetTowerGrid(int index)
    {
        TowerGrid grid = null;
        
        foreach(var tg in towerGrids)
        {
            if( null != tg && tg.TowerGridIndex == index)
            {
                grid = tg;
                break;
            }
        }

        if(null == grid)
            ssLogger.Log("find path error");
        return grid;
    }

    /// <summary>
    /// Matches by the TowerInfo id of the tower on the grid. Grids without a tower object are
    /// skipped.
    /// </summary>
    public TowerGrid GetTowerGridInID(int Wid)
    {
    	foreach(var tg in towerGrids)
        {
            if( null != tg && null != tg.m_Tower)
            {
        	   TowerInfo info = tg.m_Tower.actorInfo as TowerInfo;
               if (info != null && info.GetID() == Wid)
                    return tg;
            }
        }        
        return null;
    }

    /// <summary>
    /// Tests m_HaveTower instead of m_Tower, and returns 0 when no grid holds the tower.
    /// </summary>
    public int GetTowerIndex(uint towerId)
    {
        foreach (var tg in towerGrids)
        {
            if (null != tg && tg.m_HaveTower)
            {
                TowerInfo info = tg.m_Tower.actorInfo as TowerInfo;
                if (info != null && info.GetID() == towerId)
                {
                    return tg.TowerGridIndex;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Returns the first non-null point with this index, or null.
    /// </summary>
    public SIndexPoint GetBornPoint(int index)
    {
        SIndexPoint point = null;
        foreach (var temppoint in Borns)
        {
            if (temppoint != null && temppoint.index == index)
            {
                point = temppoint;
                break;
            }
        }
        return point;
    }

    /// <summary>
    /// Same lookup as GetBornPoint, over end points.
    /// </summary>
    public SIndexPoint GetEndPoint(int index)
    {
        SIndexPoint point = null;
        foreach (var temppoint in Ends)
        {
            if (temppoint != null && temppoint.index == index)
            {
                point = temppoint;
                break;
            }
        }
        return point;
    }
    #endregion

    #region 网络

    #region  服务器时间轴超前纠正
    /// <summary>
    /// Ignored on failure, on a null message, outside server-time mode or without a sync body. Each
    /// notification lets the client tick 30 more frames, and it resumes time at 1× if DoFixedUpdate
    /// had paused it.
    /// </summary>
    public static void SyncharonizationNTF(CSMsgResult result, PkgCS.CSPKG msg)
    {
        
        if(result != CSMsgResult.kSucceed || msg == null)
            return;
        
        if (!SingletonObj<LevelMgr>.Get().userServerTime)
            return;
        
        var ntf = msg.stBody.stCSRTPvpSynchronizationNtf;
        if (null == ntf)
            return;

        SingletonObj<LevelMgr>.Get().serverLevelFrame += 30;

        if (SingletonObj<LevelMgr>.Get().nowTimeScale == 0.0f)
        {
            SingletonObj<LevelMgr>.Get().nowTimeScale = 1.0f;
            Time.timeScale = SingletonObj<LevelMgr>.Get().nowTimeScale;
            ssLogger.Log("SyncharonizationNTF  timeScale  1.0f");
        }
    }
    #endregion
    #endregion
    #region 屏幕震动

    #endregion

    /// <summary>
    /// Restarts without reloading the scene. It clears the registries, rewinds the boss sequence
    /// through InitLevelCamera(true), runs LoadEnd in additive form so the current scene resource
    /// survives, reopens the fight form and triggers the form-open and first-fight tutorials.
    /// </summary>
    public void RestartGame()
    {
        Assets.Scripts.Common.MonoSingleton<LuaManager>.Instance().CallFunction("TutorialTriggerMgr.StopCoroutine");

        Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().PreviousRepeatableTutorialId = 0;

        ClearLevel();
               
        InitLevelCamera(true);

        LoadEnd(true);

        if (FightForm.Instance != null)
        {
            FightForm.Instance.ReOpen();
        }

        Assets.Scripts.Common.MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialTriggerType.ETT_ON_FORM_OPEN, CurrentLevelInfo.CurrentLevel, 0);

        Assets.Scripts.Common.MonoSingleton<LuaManager>.Instance().TriggerTutorial((int)TutorialTriggerType.ETT_FIRST_FIGHT, CurrentLevelInfo.CurrentLevel, 0);
    }

    /// <summary>
    /// Set when the loading form is shown in LoadLevel(bundleName, ...).
    /// </summary>
    private float loadingBeginTime = 0;

    public short loadingProcess = 0;

    public Vector3 MaincityCameraPos = Vector3.zero;

    public Quaternion MaincityCameraRotaion = Quaternion.identity;
    
	/// <summary>
	/// Invoked once per ticked fixed step in DoFixedUpdate. LoadLevel(bundleName, ...) clears it at
	/// the start of a load.
	/// </summary>
	public LevelBaseUpdate LevelUpdateCallback = null;

    /// <summary>
    /// Assigned by InitLevelCamera.
    /// </summary>
    GameObject _dragBox = null;
}
