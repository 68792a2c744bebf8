/*
 * Drives a world-map form that lays out campaign levels chapter by chapter, in normal or hard
 * mode, and shows each level button as played, current, newly unlocked or hidden. Opening the form
 * resets the mode and input locks and hooks gang events. ShowLevelMap finds the player's furthest
 * reachable level by following NextLevelId links, picks the chapter to show, and gives each
 * configured level button of the current difficulty a state that ProcessLvBtnState turns into
 * visibility, animation and stars. Level ids are chapter * 100 + index, plus 10000 in hard mode,
 * and chapter objects under Chapters are named by chapter number the same way, which ties
 * GetChapterID, ChapterInit, CanHardNext and WaitMove together. Drags and arrow buttons move
 * between chapters through a 0.4 s slide, gated by MoveLvMap in hard mode, while bMove and bEffect
 * block overlapping input. Clicking a level checks the player level, plays an effect and then
 * opens the LevelPrepare form.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;

public class LevelMapBaseForm : Form
{
    PlayerHeadCut playercut = null;
    GameObject btn_GoMap = null;

    UILabel lbl_Name = null;
    GameObject btn_playerhead = null;
    UILabel lbl_playerlevel = null;
    UISprite spr_playerheadicon = null;
    UILabel lbl_tili = null;
    UISprite spr_ex = null;
    UISlider sli_tili = null;

    PkgCS.DUNGEON_TYPE levelType = PkgCS.DUNGEON_TYPE.DUNGEON_TYPE_NORMAL;

    bool bHard = false;

    /// <summary>
    /// Furthest level the player can enter in the current difficulty, set by ShowLevelMap from
    /// GetLevelNextId and compared against each button id to pick its state.
    /// </summary>
    ushort nlevelId = 0;
    /// <summary>
    /// Chapter currently on screen; drags and arrow buttons change it and clamp it to
    /// StartChapter..EndChapter.
    /// </summary>
    ushort chapterId = 0;
    readonly ushort StartChapter = 1;
    /// <summary>
    /// Read once when the form object is created, so a later change to OpenAreaCount does not move
    /// the right-hand bound.
    /// </summary>
    readonly ushort EndChapter = (ushort)Singleton<GlobalConfig>.Instance().OpenAreaCount;
    /// <summary>
    /// Chapter that was showing before the last move; WaitMove slides it out.
    /// </summary>
    ushort lastChapter = 0;
    /// <summary>
    /// True when the new chapter enters from the left (x = -1140), which is the case when going to
    /// a lower chapter.
    /// </summary>
    bool moveLeft = false;
    /// <summary>
    /// Set while WaitMove's slide runs; drags, mode tabs and arrow buttons return early while it is
    /// true.
    /// </summary>
    bool bMove = false;
    /// <summary>
    /// Single shared marker, reparented onto whichever button AddMark was last called for.
    /// </summary>
    GameObject mMark;
    GameObject mActive;
    GameObject mSelect;

    /// <summary>
    /// Template cloned by ShowStars under each level button; the template itself stays inactive.
    /// </summary>
    GameObject starsObj;
    GameObject levelInfo;
    GameObject btn_Normal;
    GameObject btn_Hard;
    GameObject btn_Left;
    GameObject btn_Right;

    UILabel chapterName;
    GameObject ChapterObj;
    GameObject spr_back;
    /// <summary>
    /// Scratch config shared by ShowLevelMap and ChapterInit; each lookup overwrites it, and after
    /// ChapterInit it holds the chapter's first normal level or null.
    /// </summary>
    ResLevelCryptoConfig levelConfig = null;
    /// <summary>
    /// Set while WaitEffect runs so further level clicks, mode switches and arrow clicks are
    /// ignored until LevelPrepare opens.
    /// </summary>
    bool bEffect = false;


    public override void DoAwake()
    {
        base.DoAwake();

        // Child paths are fixed; FindChild returns null for a missing child and the following
        // .gameObject then throws, so the prefab must contain each of these paths.
        levelInfo = transform.FindChild("Info").gameObject;
        mMark = transform.FindChild("Info/Level_active").gameObject;
        mActive = transform.FindChild("Info/level_click").gameObject;
        mSelect = transform.FindChild("Info/Select").gameObject;
        chapterName = transform.FindChild("Info/Title").GetComponent<UILabel>();
        btn_Left = transform.FindChild("Info/btn_Last").gameObject;
        btn_Right = transform.FindChild("Info/btn_Next").gameObject;
        btn_Normal = transform.FindChild("Info/btn_Nromal").gameObject;
        btn_Hard = transform.FindChild("Info/btn_Hard").gameObject;
        spr_back = transform.FindChild("Info/btn_Hard/Back").gameObject;
        btn_GoMap = transform.FindChild("Info/btn_GoMap").gameObject;
        ChapterObj = transform.FindChild("Chapters").gameObject;
        ChapterObj.SetActive(true);
        starsObj = transform.FindChild("Info/Stars").gameObject;
        // The stars object here only serves as a template for ShowStars clones, so it stays
        // hidden.
        starsObj.SetActive(false);

        UIEventListener.Get(btn_Normal).onClick = new UIEventListener.VoidDelegate(OnClickNormal);
        UIEventListener.Get(btn_Hard).onClick = new UIEventListener.VoidDelegate(OnClickHard);
        UIEventListener.Get(btn_Left).onClick = new UIEventListener.VoidDelegate(OnClickLeft);
        UIEventListener.Get(btn_Right).onClick = new UIEventListener.VoidDelegate(OnClickRight);
        // Dragging the empty background and, through ShowLevelMap, any level button both route to
        // OnDragMap to change chapter.
        GameObject btnMap = (transform.FindChild("levelMapBG")).gameObject;
        UIEventListener.Get(btnMap).onDrag = new UIEventListener.VectorDelegate(OnDragMap);
    }

    protected override void OnClose()
    {
        // Removes exactly the three handlers OnOpen adds, so repeated open and close cycles do not
        // pile up subscriptions.
        GangInfo.PackRefreshDelegate -= OnRefreshGang;
        GangInfo.CheckMyGangDetailDelegate -= OnCheckMyGang;
        GangInfo.RefreshNewApplicantsDelegate -= OnCheckMyGangApplyList;
    }


    /// <summary>
    /// Follows NextLevelId links from id while each level has at least one star in LevelInfoList,
    /// returning the first linked level not yet starred or not in the list. A level missing from
    /// LevelInfoList or with zero stars returns itself, as does a starred level whose NextLevelId
    /// is 0. Example: 101 starred, next 102 starred, next 103 absent: the call recurses into 102
    /// and returns 103. A starred level with no crypto config returns 0.
    /// </summary>
    ushort GetLevelNextId(ushort id)
    {
        ushort rid = 0;
        // This local shadows the levelInfo GameObject field within the method.
        PkgCS.COMDT_LEVEL_INFO levelInfo = null;

        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(id, out levelInfo);
        if (levelInfo != null)
        {
            if(levelInfo.bStar > 0)
            {
            ResLevelCryptoConfig cfg = null;
            ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(id, out cfg);

            if (cfg != null)
            {
                if(cfg.NextLevelId == 0)
                    rid = id;
                else
                {
                    // Reuses the same local for the next level, so the checks below concern
                    // cfg.NextLevelId, not id.
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(cfg.NextLevelId, out levelInfo);

                    if(levelInfo != null)
                    {
                        if (levelInfo.bStar > 0)
                            rid = GetLevelNextId(cfg.NextLevelId);
                        else
                        {
                            if (cfg.NextLevelId > 0)
                                rid = cfg.NextLevelId;
                            else
                                rid = id;
                        }
                    }
                    else
                        rid = cfg.NextLevelId;
                }
                
            }
            }
            else
                rid = id;
        }
        else
            rid = id;

        return rid;
    }
    /// <summary>
    /// Registers OnCloseBack as the back shortcut, resets mode to normal and the input locks,
    /// refreshes tab sprites and player info, subscribes the gang events OnClose removes, and
    /// enables the hard tab only when the level at wHardLevelPveBegin has an entry in
    /// LevelInfoList.
    /// </summary>
    protected override void OnOpen()
    {
        MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnCloseBack, false, true);
        // Level clicks start unblocked on each open.
        bEffect = false;
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial((int)NewTutorialAssist.NewTutorialTask.ClickFunctionIcon, (int)GetFormType(), 0);
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial((int)NewTutorialAssist.NewTutorialTask.SelectPveLevelID, (int)Singleton<PlayerGameInfo>.Instance().Level.Value, 0);
        MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial((int)NewTutorialAssist.NewTutorialTask.EnterSpecificForm, (int)GetFormType(), 0);
        mSelect.SetActive(false);
        mActive.SetActive(false);
        bHard = false;
        bMove = false;
        LevelTypeInit();
        ReflashPlayerInfo();

        GangInfo.PackRefreshDelegate += OnRefreshGang;
        GangInfo.CheckMyGangDetailDelegate += OnCheckMyGang;
        GangInfo.RefreshNewApplicantsDelegate += OnCheckMyGangApplyList;

        if (!IsPass(ResDataSingleton<GlobalDataManager>.Instance().ResData.wHardLevelPveBegin))
        {
            spr_back.SetActive(true);
            Util.SetButtonEnable(btn_Hard.gameObject, false, false);
        }
        else
        {
            spr_back.SetActive(false);
            Util.SetButtonEnable(btn_Hard.gameObject, true, false);
        }
    }

    /// <summary>
    /// Opens the gang list only while a world-map form is topmost, so the refresh event does
    /// nothing when another form covers this one.
    /// </summary>
    public void OnRefreshGang()
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_WORLDMAP))
        {
            MonoSingleton<FormManager>.Instance().PushForm("GangListForm", true);
        }
    }

    public void OnCheckMyGangApplyList(bool bShow)
    {
        if (GangInfo.GangId != 0 && GangInfo.GangTitle != 0)
        {

        }
    }

    /// <summary>
    /// Opens the gang main form whenever the gang-detail event fires while this form is subscribed.
    /// </summary>
    public void OnCheckMyGang()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangMainForm", true);
    }


    //关卡地图方式
    public void ShowLevelMap(ushort levelId = 0, bool bSelect = false)
    {
        // Rebuilds the visible map. A levelId above 0 picks the chapter to show and the button
        // that may get the select ring; with bSelect set, a levelId of the other difficulty first
        // switches the mode. Both shared markers are hidden first so neither stays on a button
        // from the previous pass.
        mMark.SetActive(false);
        mSelect.SetActive(false);

        // Cleared here and set again by ShowSelect only if the selected button is found below.
        ResDataSingleton<LevelDataManager>.Instance().IsSelect = false;
        if (levelId > 0)
        {
            if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(levelId, out levelConfig))
            {
                if (bSelect && (levelConfig.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD) != bHard)
                {
                    bHard = levelConfig.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD;
                    LevelTypeInit();
                }
            }
        }
        // The frontier search always starts at the first level of StartChapter: 101 in normal
        // mode, 10101 in hard.
        nlevelId = (ushort)(StartChapter * 100 + 1);
        if (bHard)
            nlevelId += 10000;

        nlevelId = GetLevelNextId(nlevelId);
        // An explicit levelId decides the chapter, otherwise the frontier does; an id without
        // config falls back to the last open chapter.
        ushort id = levelId > 0 ? levelId : nlevelId;
        if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(id, out levelConfig))
        {
            chapterId = levelConfig.wArea;
        }
        else
        {
            chapterId = EndChapter;
        }
        // CanHardNext(chapterId - 1) tests the normal chapter named chapterId; if any of its
        // levels lacks a LevelInfoList entry, hard mode steps back one chapter, never below
        // StartChapter. Example: chapterId 3 with level 305 never entered becomes 2.
        if(bHard && !CanHardNext(chapterId - 1))
        {
            chapterId--;
            if (chapterId < StartChapter)
                chapterId = StartChapter;
        }
        PkgCS.COMDT_LEVEL_INFO info = null;
        for (int j = 0; j < ChapterObj.transform.childCount; j++)
        {
            Transform chapter = ChapterObj.transform.GetChild(j);
            for (int i = 0; i < chapter.childCount; i++)
            {
                GameObject lvBtn = (chapter.GetChild(i)).gameObject;
                // Path dots are not level buttons; once ShowLvBtn or the coroutines move them up
                // into the chapter they sit beside the buttons, so they are skipped here by name.
                if (lvBtn.name.StartsWith("dot_"))
                    continue;
                UISprite lvSprite = lvBtn.GetComponent<UISprite>();
                if (lvSprite != null)
                {
                    lvSprite.width = lvSprite.height = 80;
                }
                // Every other child's name must be a level id; Convert.ToUInt16 throws on a
                // non-numeric name or one above 65535.
                ushort lid = Convert.ToUInt16(lvBtn.name);

                ResLevelCryptoConfig cfg = null;
                ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(lid, out cfg);
                if (cfg == null)
                    continue;
                // Buttons of the other difficulty are left untouched here.
                if (!((cfg.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD) == bHard))
                    continue;

                UIEventListener.Get(lvBtn).onDrag = new UIEventListener.VectorDelegate(OnDragMap);
                UIEventListener.Get(lvBtn).onClick = new UIEventListener.VoidDelegate(OnClickLevel);
                
                // With frontier 103: button 103 is ENow, or EActive when the saved frontier
                // differs (newly reached); 102, if small, is EClose and fades out; 101 is EShow,
                // or EInvalide if small; 104 and every higher id is EInvalide. The comparison is
                // numeric, so chapter 2's 201 counts as above a chapter 1 frontier.
                ELevelState state = ELevelState.EInvalide;
                bool bsmall = IsSmallLevel(lid);
                if (lid == nlevelId)
                {
                    if (FirstActive(nlevelId))
                        state = ELevelState.EActive;
                    else
                        state = ELevelState.ENow;

                    // Saving the frontier makes FirstActive false on the next pass, so the unlock
                    // animation plays once per new frontier.
                    SingletonObj<LevelMgr>.Get().SaveLevel(bHard, nlevelId);
                }
                else if (lid == nlevelId - 1 && bsmall)
                {
                    state = ELevelState.EClose;
                }
                else if (lid > nlevelId)
                    state = ELevelState.EInvalide;
                else
                {
                    state = ELevelState.EShow;
                    if (bsmall)
                    {
                        state = ELevelState.EInvalide;
                    }
                }

                // Hidden buttons get no stars; shown ones get as many as LevelInfoList records.
                if(state != ELevelState.EInvalide)
                {
                    ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(lid, out info);
                    if (null != info)
                        ShowStars(lvBtn.transform,  info.bStar);
                }
              
                // Small levels never receive the select ring.
                if (levelId == lid && !bsmall)
                {
                    ShowSelect(lvBtn.transform, bSelect);
                }

                ProcessLvBtnState(lvBtn.transform, state, bsmall, bSelect);
            }
        }

        ChapterInit();
    }

    /// <summary>
    /// Counts a level as passed if it has any entry in LevelInfoList, whatever its star count;
    /// GetLevelNextId, by contrast, needs bStar &gt; 0.
    /// </summary>
    bool IsPass(ushort id)
    {
        PkgCS.COMDT_LEVEL_INFO info = null;
        ResDataSingleton<LevelDataManager>.Instance().LevelInfoList.TryGetValue(id, out info);
        if (info != null)
            return true;
        return false;
    }

    /// <summary>
    /// True when LevelMgr holds a saved frontier for the level's difficulty that is non-zero and
    /// differs from levelId; false for a level without config, no saved value, or the same id.
    /// </summary>
    public bool FirstActive(ushort levelId)
    {
        bool bFirst = false;
        ResLevelCryptoConfig cfg = null;
        if (ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(levelId, out cfg))
        {
            ushort savedId = SingletonObj<LevelMgr>.Get().NowLevelSaved(cfg.Difficulty == (int)CAMPAIGN_DIFFICULTY.CAMPAIGN_DIFFICULTY_HARD);
            if (savedId != 0 && savedId != levelId)
                bFirst = true;
        }

        return bFirst;
    }

    public enum ELevelState
    {
        EShow,
        EActive,
        EInvalide,
        EClose,
        ENow
    }
    /// <summary>
    /// EShow and EInvalide set visibility at once; ENow also parks the mark on the button; EActive
    /// and EClose start coroutines that animate the reveal or fade-out over several frames.
    /// </summary>
    public void ProcessLvBtnState(Transform tr, ELevelState state, bool bsmall, bool bselect)
    {
        switch (state)
        {
            case ELevelState.EShow:
                ShowLvBtn(tr, bsmall, true);
                break;
            case ELevelState.EActive:
                StartCoroutine(AsynActiveLvBtn(tr, bsmall, bselect));
                break;
            case ELevelState.EInvalide:
                ShowLvBtn(tr, bsmall, false);
                break;
            case ELevelState.EClose:
                StartCoroutine(AsynCloseLvBtn(tr));
                break;
            case ELevelState.ENow:
                ShowLvBtn(tr, bsmall, true);
                AddMark(tr, bselect);
                break;
        }
    }

    /// <summary>
    /// Dots are moved to the button's parent before toggling so their visibility no longer follows
    /// the button's; once moved, later calls on the same button find no dots under it. Small levels
    /// are activated or deactivated outright, regular ones go through Util.SetButtonEnable instead.
    /// </summary>
    void ShowLvBtn(Transform tr, bool bsmall, bool show)
    {
        List<Transform> path = GetPathNodes(tr);
        foreach(Transform node in path)
        {
            node.parent = tr.parent;
            node.gameObject.SetActive(show);
        }
        
        if(bsmall)
             tr.gameObject.SetActive(show);
        else
            Util.SetButtonEnable(tr.gameObject, show, true);
    }

    /// <summary>
    /// Hides the dots and button, reveals one dot every 0.2 s in child order, fades a small button
    /// in from alpha 0 over 2 s, places the mark, waits 0.5 s if there were dots, and only then
    /// enables the button. Example: 3 dots take 0.6 s, plus 0.5 s before the button can be clicked.
    /// </summary>
    IEnumerator AsynActiveLvBtn(Transform tr, bool bsmall, bool bselect)
    {
        List<Transform> path = GetPathNodes(tr);
        foreach(Transform node in path)
        {
            node.gameObject.SetActive(false);
        }

        if(bsmall)
        tr.gameObject.SetActive(false);
        else
            Util.SetButtonEnable(tr.gameObject, false, true);

        int nIndex = 0;
        while(nIndex < path.Count)
        {

            Transform node = path[nIndex];
            ++nIndex;
            node.parent = tr.parent;
            node.gameObject.SetActive(true);

            yield return new WaitForSeconds(0.2f);
        }

        
        if(bsmall)
        {
            tr.gameObject.SetActive(true);
            TweenColor tc = Util.Add<TweenColor>(tr);
            tc.from = new Color(1, 1, 1, 0);
            tc.to = new Color(1, 1, 1, 1);
            tc.duration =  2.0f;
        }
        AddMark(tr, bselect);
        if(path.Count > 0)
            yield return new WaitForSeconds(0.5f);

        // For a small level this runs after SetActive(true), so both kinds of button end up
        // enabled.
        Util.SetButtonEnable(tr.gameObject, true, true);
    }

    /// <summary>
    /// Dots are moved out but keep their active state; the button is shown disabled, faded from
    /// alpha 1 to 0 over 3 s only on a frontier change, then deactivated.
    /// </summary>
    IEnumerator AsynCloseLvBtn(Transform tr)
    {
        List<Transform> path = GetPathNodes(tr);
        foreach (Transform node in path)
        {
            node.parent = tr.parent;
        }
        tr.gameObject.SetActive(true);

        Util.SetButtonEnable(tr.gameObject, false, true);

        // StartCoroutine runs this body up to its first yield at once, so this check reads the
        // saved frontier as it stands at that point in ShowLevelMap's loop.
        if (FirstActive(nlevelId))
        {
            TweenColor tc = Util.Add<TweenColor>(tr);
            tc.from = new Color(1, 1, 1, 1);
            tc.to = new Color(1, 1, 1, 0);
            tc.duration = 3.0f;
            yield return new WaitForSeconds(3.0f);
        }
        tr.gameObject.SetActive(false);
        
    }

    /// <summary>
    /// There is one mark, so the last button passed here holds it; it is hidden when that button is
    /// selected, leaving the select ring alone on it.
    /// </summary>
    void AddMark(Transform tr, bool bSelect)
    {
        mMark.transform.parent = tr;
        mMark.SetActive(!bSelect);
        mMark.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Reuses a Stars child from an earlier pass or clones the template once, 25 units below the
    /// button at 0.9 scale. The first starnum star children are shown and the rest hidden, e.g.
    /// starnum 2 with three children shows two; starnum 0 or less leaves the whole group hidden.
    /// </summary>
    void ShowStars(Transform tr, int starnum)
    {
        GameObject stars = null;
        if (tr.FindChild("Stars"))
        {
            stars = tr.FindChild("Stars").gameObject;
        }
        else
        {
            stars = UnityEngine.Object.Instantiate(starsObj) as GameObject;
            stars.transform.parent = tr;
            stars.transform.localPosition = new Vector3(0, -25, 0);
            stars.transform.localScale = Vector3.one * 0.9f;
            stars.transform.localRotation = Quaternion.Euler(Vector3.zero);
            stars.name = "Stars";
        }
        stars.SetActive(false);


        if (starnum > 0)
        {
            for (int i = 0; i < stars.transform.childCount; i++)
            {
                if (i < starnum)
                    stars.transform.GetChild(i).gameObject.SetActive(true);
                else
                    stars.transform.GetChild(i).gameObject.SetActive(false);
            }
            stars.SetActive(true);
            stars.GetComponent<UIGrid>().enabled = true;
        }
    }

    /// <summary>
    /// Moves the single select ring onto the button and mirrors bSelect into
    /// LevelDataManager.IsSelect.
    /// </summary>
    void ShowSelect(Transform tr, bool bSelect)
    {
        mSelect.transform.parent = tr;
        mSelect.transform.localPosition = Vector3.zero;
        mSelect.SetActive(bSelect);
        mSelect.GetComponent<SetRenderQueue>().ResetRenderQueue();
        ResDataSingleton<LevelDataManager>.Instance().IsSelect = bSelect;
    }

    /// <summary>
    /// Collects direct children whose names start with dot_, in child order, which is the order
    /// AsynActiveLvBtn reveals them in.
    /// </summary>
    List<Transform> GetPathNodes(Transform tr)
    {

        List<Transform> list = new List<Transform>();
        for (int i = 0; i < tr.childCount; i++)
        {
            Transform node = tr.GetChild(i);
            if (node.name.StartsWith("dot_"))
                list.Add(node);
        }

        return list;
    }

    /// <summary>
    /// False when the level has no config.
    /// </summary>
    bool IsSmallLevel(ushort levelId)
    {
        ResLevelCryptoConfig cfg = null;
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(levelId, out cfg);
        if (cfg != null && cfg.bIsSmall > 0)
            return true;
        return false;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_WORLDMAP;
    }

    //切换章节
    void OnDragMap(GameObject obj, Vector2 vDrag)
    {
        // Moves one chapter per drag event whose x delta exceeds 20 either way: positive goes to
        // the previous chapter, negative to the next one if MoveLvMap allows. Out-of-range results
        // are clamped back with no slide, e.g. dragging right on chapter 1 gives 0, then 1 again.
        if (bMove)
            return;
        if (vDrag.x > 20 || vDrag.x < -20)
        {
            lastChapter = chapterId;
            if (vDrag.x > 0)
                --chapterId;
            else
            {
                if (!MoveLvMap())
                    return;
                ++chapterId;
            }

            if (chapterId < StartChapter)
                chapterId = StartChapter;
            else if (chapterId > EndChapter)
                chapterId = EndChapter;
            else
            {
                moveLeft = (vDrag.x > 0);
                StartCoroutine(WaitMove());
            }
        }
    }

    /// <summary>
    /// The title is read from the normal first level id chapterId * 100 + 1 in both modes; if that
    /// id has no config the title keeps its old text.
    /// </summary>
    void ChapterInit()
    {
        ushort id = (ushort)((chapterId) * 100 + 1);

        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(id, out levelConfig);

        for (int i = 0; i < ChapterObj.transform.childCount; i++)
        {
            if (ChapterObj.transform.GetChild(i).name == GetChapterID(chapterId).ToString())
            {
                ChapterObj.transform.GetChild(i).localPosition = Vector3.zero;
                ChapterObj.transform.GetChild(i).gameObject.SetActive(true);
            }
            else
                ChapterObj.transform.GetChild(i).gameObject.SetActive(false);

        }

        if (levelConfig != null)
            chapterName.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(levelConfig.ChapterName);

        // Arrows are disabled at the ends of StartChapter..EndChapter.
        Util.SetButtonEnable(btn_Left, chapterId > StartChapter, true);
        Util.SetButtonEnable(btn_Right, chapterId < EndChapter, true);
    }

    /// <summary>
    /// Blocks further clicks through bEffect, plays the sound and particle effect on the button,
    /// and after 0.9 s opens LevelPrepare and passes it the level id.
    /// </summary>
    IEnumerator WaitEffect(ushort id, Transform tr)
    {
        bEffect = true;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_checkpoint");
        mActive.transform.parent = tr;
        mActive.transform.localPosition = Vector3.zero;
        mActive.SetActive(true);
        ParticleSystem pariticle = mActive.GetComponent<ParticleSystem>();
        if (pariticle != null) pariticle.Play();
        yield return new WaitForSeconds(0.9f);

        MonoSingleton<FormManager>.Instance().PushForm("LevelPrepare", true);
        LevelPrepareForm.Instance.ShowLevelForm(id);

        mActive.SetActive(false);
        bEffect = false;
    }

    /// <summary>
    /// Model 2 selects hard, any other value normal; only the tab sprites change, the map is not
    /// redrawn here.
    /// </summary>
    public void ChangeToModel(int model)
    {
        bHard = model == 2;
        LevelTypeInit();
    }

    /// <summary>
    /// Swaps the sprite names of both tabs' Active and Select children so the pair always mirror
    /// each other, and shows the first child of Select only on the current tab.
    /// </summary>
    void LevelTypeInit()
    {
        btn_Hard.transform.FindChild("Active").GetComponent<UISprite>().spriteName = bHard ? "interface_191" : "interface_190";
        btn_Normal.transform.FindChild("Active").GetComponent<UISprite>().spriteName = bHard ? "interface_190" : "interface_191";
        btn_Hard.transform.FindChild("Select").GetComponent<UISprite>().spriteName = bHard ? "interface_187" : "interface_016_005";
        btn_Normal.transform.FindChild("Select").GetComponent<UISprite>().spriteName = bHard ? "interface_016_005" : "interface_187";

        btn_Hard.transform.FindChild("Select").GetChild(0).gameObject.SetActive(bHard);
        btn_Normal.transform.FindChild("Select").GetChild(0).gameObject.SetActive(!bHard);
    }

    /// <summary>
    /// The button's name is the level id. Below the config's wMinPlayerLv a message box shows the
    /// required level; otherwise WaitEffect runs. A missing config is only logged.
    /// </summary>
    void OnClickLevel(GameObject button)
    {
        if (bEffect)
            return;
        ushort lvid = Convert.ToUInt16(button.name);
        // The tutorial ends even if entry is then refused.
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        ResLevelCryptoConfig cfg = ResDataSingleton<LevelDataManager>.Instance().GetLevelConfig(lvid);
        if(cfg != null)
        {
            if(Singleton<PlayerGameInfo>.Instance().Level.Value < cfg.wMinPlayerLv)
            {
                FloatingTipManager.Instance.PopMsgBox(string.Format("{0}级可进入该副本，快去完成日常任务吧", cfg.wMinPlayerLv), null);
            }
            else
            {
                StartCoroutine(WaitEffect(lvid, button.transform));
            }
        }
        else
        {
            ssLogger.LogError(string.Format("副本{0}配置不存在", lvid));
        }
    }

    void OnClickManor(GameObject button)
    {
        
    }

    void OnClickNormal(GameObject button)
    {
        // The tutorial ends before the checks, so even a refused click ends it; the map is rebuilt
        // only on an actual switch from hard.
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        if (!bHard)
            return;
        if (bMove || bEffect)
            return;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        bHard = false;
        LevelTypeInit();
        ShowLevelMap();
    }

    void OnClickHard(GameObject button)
    {
        // The hard tab stays locked until the level at wHardLevelPveBegin has a LevelInfoList
        // entry, the same test OnOpen uses to grey it out.
        if (!IsPass(ResDataSingleton<GlobalDataManager>.Instance().ResData.wHardLevelPveBegin))
        {
            ResLevelCryptoConfig cfg;
            ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue(ResDataSingleton<GlobalDataManager>.Instance().ResData.wHardLevelPveBegin, out cfg);

            FloatingTipManager.Instance.PopMsgBox("通关第一章节所有关卡才能挑战噩梦模式！", null);
        }
        else
        {
            MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
            if (bHard)
                return;
            if (bMove || bEffect)
                return;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            bHard = true;
            LevelTypeInit();
            ShowLevelMap();
        }
    }

    void OnClickLeft(GameObject button)//章节向左
    {
        // Going back needs no MoveLvMap check; at StartChapter the decrement is undone and nothing
        // moves.
        if (bMove || bEffect)
            return;

        lastChapter = chapterId;
        --chapterId;

        if (chapterId < StartChapter)
            chapterId = StartChapter;
        else
        {
            moveLeft = true;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            StartCoroutine(WaitMove());
        }
    }

    void OnClickRight(GameObject button)
    {
        // MoveLvMap runs before the busy check, so its message boxes can appear during a slide or
        // level effect.
        if (!MoveLvMap() )
            return;
        if (bMove || bEffect)
            return;
        lastChapter = chapterId;
        ++chapterId;
        if (chapterId > EndChapter)
            chapterId = EndChapter;
        else
        {
            moveLeft = false;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            StartCoroutine(WaitMove());
        }
    }

    /// <summary>
    /// Slides the new chapter from x = ±1140 to 0 while the old one slides from 0 to the opposite
    /// side, both over 0.4 s, then lets ChapterInit hide every other chapter and clears bMove.
    /// Example: going right (moveLeft false), the new chapter enters from 1140 and the old one
    /// leaves to -1140.
    /// </summary>
    IEnumerator WaitMove()
    {
        bMove = true;
        Vector3 start = new Vector3(1140, 0, 0);

        if (moveLeft)
            start = new Vector3(-1140, 0, 0);

        Transform now = ChapterObj.transform.FindChild(GetChapterID(chapterId).ToString());
        now.localPosition = start;
        now.gameObject.SetActive(true);
        TweenPosition tp = now.GetComponent<TweenPosition>();
        if (tp == null)
            tp = now.gameObject.AddComponent<TweenPosition>();
        // ResetToBeginning lets a TweenPosition reused from an earlier slide play again from its
        // new from value.
        tp.ResetToBeginning();
        tp.from = start;
        tp.to = Vector3.zero;
        tp.style = UITweener.Style.Once;
        tp.delay = 0;
        tp.duration = 0.4f;
        tp.PlayForward();

        now = ChapterObj.transform.FindChild(GetChapterID(lastChapter).ToString());
        now.localPosition = Vector3.zero;
        now.gameObject.SetActive(true);
        tp = now.GetComponent<TweenPosition>();
        if (tp == null)
            tp = now.gameObject.AddComponent<TweenPosition>();
        tp.ResetToBeginning();
        tp.from = Vector3.zero;
        tp.to = start * -1;
        tp.delay = 0;
        tp.style = UITweener.Style.Once;
        tp.duration = 0.4f;
        tp.PlayForward();

        yield return new WaitForSeconds(0.4f);

        ChapterInit();
        bMove = false;
    }

    public bool MoveLvMap() // 噩梦模式,新的章节等级判断
    {
        // In hard mode, moving right needs the player level of the next hard chapter's first
        // level, 10000 + (chapterId + 1) * 100 + 1, e.g. 10301 from chapter 2, and every level of
        // normal chapter chapterId + 1 entered. In normal mode it always returns true.
        if(bHard)
        {
            RESINFO.ResLevelConfig cfg = null;
            ResDataSingleton<LevelDataManager>.Instance().LevelData.TryGetValue((ushort)(10000 + (chapterId +1 )*100 + 1), out cfg);
            if(cfg != null)
            {
                if(Singleton<PlayerGameInfo>.Instance().Level.Value < cfg.wMinPlayerLv) // 人物等级功能验证
                {
                    string strContent = "战队等级达到" + cfg.wMinPlayerLv + "级，才能前往下一章";
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(strContent), null);
                    return false;
                }
            }

        }
        if (bHard && !CanHardNext(chapterId))
        {
            
            string strContent = "通关第" + (chapterId + 1) + "章所有普通关卡，解锁第" + (chapterId + 1 ) + "章噩梦难度";
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(strContent), null);

            return false;
        }
        else
            return true;
    }

    /// <summary>
    /// Finds the chapter object named Id + 1, a normal-mode chapter, and returns false at the first
    /// numeric child without a LevelInfoList entry; non-numeric children such as dots are skipped.
    /// With no such chapter object it returns true.
    /// </summary>
    bool CanHardNext(int Id)
    {
        int lvid;
        for (int j = 0; j < ChapterObj.transform.childCount; j++)
        {
            Transform chapter = ChapterObj.transform.GetChild(j);
            if (chapter.name == (Id + 1).ToString())
            {
                for (int i = 0; i < chapter.childCount; i++)
                {
                    if (int.TryParse(chapter.GetChild(i).name, out lvid))
                    {
                        if (!IsPass((ushort)lvid))
                        {
                            return false;
                        }
                    }
                }
            }
        }

        return true;
    }

    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Chapter objects under Chapters are named by this value, e.g. 3 or 10003.
    /// </summary>
    int GetChapterID(int id)
    {
        return bHard ? 10000+id : id;
    }

    public void ReflashPlayerInfo()
    {
        if (playercut != null)
          playercut.RefreshPlayInfo();
    }


    void OnClickPlayerHead(GameObject button)
    {
        MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<FormManager>.Instance().PushForm("PlayerGameInfoForm", true);
    }

    /// <summary>
    /// Pops this form and, unless one of the two named scenes is already loaded, sets the game mode
    /// and loads the cjtest scene, passing LoadingForm to LoadLevel.
    /// </summary>
    void OnCloseBack(GameObject obj)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
        if(Application.loadedLevelName != "cjtest"
            && Application.loadedLevelName != "lianmeng_bigmap")
        {
            CurrentLevelInfo.GameMode = (byte)RES_DUNGEON_TYPE.RES_DUNGEON_TYPE_CJ;
            SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
        }
    }
}
