/*
 * Drives the city-building panel for one land slot: a rotating wheel of buildings that can still
 * be placed on an empty slot, a ring of action buttons for an existing building, and a
 * requirements panel for building or upgrading. ShowBuildForm is the entry point. It reads the
 * slot number from the selected mesh's name and goes either to BuildForm (empty slot) or to
 * BuildOPForm (occupied slot). Wheel snapping (ShowBuild) and the upgrade button
 * (DisableOperateAndShow) both lead to ShowBuildInfo. ShowBuildInfo rebuilds the requirement rows
 * and fills the shared fields canOP, bEnough, resToDmd, timeToDmd, buildTime and the lack
 * counters, which the click handlers read later. Every action sends a CS_BUILDING_OPERATION_REQ
 * packet whose reply goes to OnBuildOPRes, which either refreshes the panel or closes the form
 * depending on bUpDateNeed and isFreeRequest. buildOP carries the current operation between these
 * steps and moves between the plain create and level-up values and their immediate variants.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using LuaFramework;

public class CityForm : Form
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance returns null whenever no CityForm object
    /// is alive.
    /// </summary>
    static CityForm mInstance;
    /// <summary>
    /// Holds the optional per-type detail prefab that LoadBuildPrefab loads under the requirements
    /// panel.
    /// </summary>
    GameObject gLvInfo;
    GameObject gShortcut;
    public GameObject gOperate;
    GameObject gBuild;
    GameObject gBuildInfo;
    GameObject gBulidList;
    GameObject gNeed;
    GameObject gMoving;
    Transform meshParent;
    /// <summary>
    /// Config shown in the requirements panel. For an existing building it is the next level's
    /// config (Level + 1). For a wheel entry it is the level-1 config of that type. While it is
    /// null, ShowBuildInfo draws nothing, and OnClose clears it.
    /// </summary>
    RESINFO.BuildUpConfig mConfig;
    /// <summary>
    /// Building standing on the selected slot. TryGetValue in ShowBuildForm leaves it null for an
    /// empty slot, and that null is how the wheel path is chosen over the operation menu.
    /// </summary>
    public BuildInfo mBuildInfo;
    /// <summary>
    /// Filled by GetWorker(buildTime) on each ShowBuildInfo. The Fast row, FastLvupOtherBuild and
    /// BuildDone (when bUpDateNeed is set) act on this building rather than on mBuildInfo.
    /// </summary>
    BuildInfo mConstructing; //建设中的建筑

    /// <summary>
    /// OnDragRound multiplies the vertical drag by this and by 0.3. A 50-pixel upward drag
    /// therefore turns the wheel by 50 × -0.2 × 0.3 = -3 degrees.
    /// </summary>
    float rounSpeed = -0.2f;
    /// <summary>
    /// Direction of the last drag. OnPressRound uses it to pick the slot to snap to and the sign of
    /// the overshoot.
    /// </summary>
    bool moveUp;

    GameObject btnTimeBuild;
    GameObject btnDiamondBuild;

    /// <summary>
    /// Slot number parsed from the mesh name. Integer division by 1000 gives the city area (2005
    /// gives area 2), and the full value is sent as iLandPostion in create, level-up, delete and
    /// immediate requests.
    /// </summary>
    ushort landPos;
    /// <summary>
    /// Number of entries placed on the wheel so far. Each entry is named by it and stored under it
    /// in mBuildUpCfgs, and snapping is clamped to (bulidNum - 1) × 15 degrees.
    /// </summary>
    uint bulidNum;
    /// <summary>
    /// fRoundZ is the snap target, always a multiple of 15 degrees. fDeltaZ is the ±3 degree
    /// overshoot the wheel swings past before settling.
    /// </summary>
    float fRoundZ,fDeltaZ;
    bool bUpdateZ;
    /// <summary>
    /// canOP is false when any building, level, stage, item, gold or build-count requirement fails,
    /// which blocks both build buttons. bEnough is false only when wood, iron, crystal or grain is
    /// short, a shortfall that diamonds can make up.
    /// </summary>
    bool canOP, bEnough;
    /// <summary>
    /// When set, OnBuildOPRes refreshes the panel instead of closing the form, and BuildDone acts
    /// on mConstructing instead of mBuildInfo.
    /// </summary>
    bool bUpDateNeed;
    /// <summary>
    /// resToDmd is the diamond price of all missing resources. Its sum with timeToDmd is what
    /// OnClickDiamondBuild checks against the player's diamonds and what the fast-build prompt
    /// shows.
    /// </summary>
    float resToDmd, timeToDmd;
    /// <summary>
    /// Build time after the college discount, in seconds. It is passed to GetWorker and compared
    /// with a worker's remaining time when deciding whether to offer an extension.
    /// </summary>
    uint buildTime;
    /// <summary>
    /// Number of lease days sent by AddWorker. Only OnClickTimeBuildOn sets it, just before showing
    /// the hire or extend prompt.
    /// </summary>
    uint workDay;
    int lackW, lackI, lackC, lackG, lackF;

    string sCityId = string.Empty;

    /// <summary>
    /// 界面回调接口
    /// </summary>
    /// <value>The instance.</value>
    public static CityForm Instance
    {
        get { return mInstance; }
    }

    public override FormType GetFormType() { return FormType.FORM_TYPE_CITYBUILD; }

    public BuildInfo GetBuildInfo
    { get { return mBuildInfo; } }

    public void SetBuildInfo(BuildInfo info)
    {
        mBuildInfo = info;
    }

    /// <summary>
    /// Cleared when the requirements panel is shown and set back to true by OnOpen and OnClose.
    /// This form only writes it.
    /// </summary>
    public bool CanMove = true;

    /// <summary>
    /// Model name last previewed through BuildTest. ShowBuild reloads the preview only when the
    /// name changes, and the close paths clear it so the next preview always loads.
    /// </summary>
    string lastModel = string.Empty;

    /// <summary>
    /// Set to CREATE when BuildForm shows its first entry and to LVUP by BuildOPForm. FastBuild
    /// switches it to the immediate variants and OnClickCancel to CANCLE, and ImdBuild sends
    /// whatever value it holds.
    /// </summary>
    PkgCS.BUILDING_OP_DEF buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_INVALID;


    /// <summary>
    /// Maps each wheel index to that entry's level-1 upgrade config. BuildForm rebuilds it and
    /// ShowBuild looks entries up in it.
    /// </summary>
    Dictionary<uint, RESINFO.BuildUpConfig> mBuildUpCfgs = new Dictionary<uint, RESINFO.BuildUpConfig>();

    #region MonoBehaviour Function

    /// <summary>
    /// These defaults are overwritten in Awake with the prefab's own positions. BuildOPForm then
    /// scales the captured values by the building's mesh scale.
    /// </summary>
    Vector3 nameOffset = new Vector3(0,155.3f,0);
    Vector3 btnOffset = new Vector3(0, 11f,0);
    Vector3 abgOffset = new Vector3(0, 4f, 0);
    /// <summary>
    /// Looks up every child by path and wires the fixed buttons once. Each path must exist in the
    /// prefab, because a missing child makes FindChild return null and the .gameObject access
    /// throws.
    /// </summary>
    void Awake()
    {
        mInstance = this;

        gOperate = transform.FindChild("Operate").gameObject;
        gBuild = transform.FindChild("Build").gameObject;
        gBuildInfo = transform.FindChild("BuildInfo").gameObject;
        gBulidList = transform.FindChild("Build/BuildList").gameObject;
        gNeed = transform.FindChild("BuildInfo/Need").gameObject;
        gMoving = transform.FindChild("Moving").gameObject;

        gLvInfo = transform.FindChild("BuildInfo/LvInfo").gameObject;

        btnDiamondBuild = gNeed.transform.FindChild("DiamondBuild").gameObject;
        btnTimeBuild = gNeed.transform.FindChild("TimeBuild").gameObject;
        GameObject button = transform.FindChild("Operate/allbg/Bg").gameObject;
        // The operate background acts as a close button, so a tap outside the action buttons
        // dismisses the menu.
        UIEventListener.Get(button).onClick = OnClickClose;
        UIEventListener.Get(btnDiamondBuild).onClick = OnClickDiamondBuild;
        UIEventListener.Get(btnTimeBuild).onClick = OnClickTimeBuild;

        button = transform.FindChild("Moving/Close").gameObject;
        UIEventListener.Get(button).onClick = OnClickCloseMove;

        // Hint object under the time-build button. It is shown after a successful free finish and
        // hidden by the close paths and OnOpen.
        outFiger = btnTimeBuild.transform.FindChild("out_finger").gameObject;

        // The positions are captured from the prefab before any change. BuildOPForm multiplies
        // these originals each time, so scaling does not compound across openings.
        nameOffset = gOperate.transform.FindChild("Name").transform.localPosition;
        btnOffset = gOperate.transform.FindChild("Btns").transform.localPosition;
        abgOffset = gOperate.transform.FindChild("allbg").transform.localPosition;
    }

    void OnDestroy()
    {
        mInstance = null;
    }

    /// <summary>
    /// Flag for the running countdown. ShowBuildInfo sets it when a worker is busy, and it is
    /// cleared by every close path and when the countdown reaches zero.
    /// </summary>
    bool IsStatrtCalculateEndTime = false;

    /// <summary>
    /// Handles Escape through FormManager and, while the countdown runs, updates the remaining time
    /// each frame.
    /// </summary>
    protected override void Update()
    {
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            EscapeKeyClose();
        }
        if (IsStatrtCalculateEndTime)
        {
            // Remaining seconds are the server remaining time captured at start minus whole real
            // seconds elapsed since then. With buildEndTime 600, a start at 100 and now 130.7, the
            // result is 600 - (130 - 100) = 570.
            long time = buildEndTime - ((long)Time.realtimeSinceStartup - startCalculateEndTime);
            // At zero the panel is rebuilt. The flag is cleared after the rebuild, so the
            // countdown stops even if ShowBuildInfo restarted it.
            if (time <= 0)
            {
                ShowBuildInfo();
                IsStatrtCalculateEndTime = false;
            }
            // When the remaining time drops under the VIP free-finish threshold, the panel is
            // rebuilt so the "Free" button appears. needShakeBtn is set by that rebuild, and a
            // rebuild that finds nothing under construction stops the countdown, either of which
            // stops it from rebuilding again on every frame.
            if (IsCreateNeedWithFree(time))//正在建设中时免费建造时间到 或者 减少时间(升级令牌)
            {
                if (!needShakeBtn)
                {
                    ShowBuildInfo();
                }
            }
            // The label belongs to the Fast or Free row last created by CreateNeed. It stays null
            // until such a row exists.
            if (null != bulidEndTimeLabel)
            {
                // The text is wrapped in red colour markup closed by [-], the same markup
                // CreateNeed uses for unmet rows.
                bulidEndTimeLabel.text = "[FF4E4E]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("正在建设 ") + StringUtility.GetTimeString((int)time) + "[-]";
            }
        }
    }

    /// <summary>
    /// Mirrors OnClickClose, and also plays the back sound. When a new building was being placed,
    /// it removes the preview model by calling BuildTest with an empty name.
    /// </summary>
    public void EscapeKeyClose()
    {
        IsStatrtCalculateEndTime = false;
        HideOutFiger();
        SafeClose(FormType.FORM_TYPE_CITYBUILD);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        lastModel = string.Empty;

        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
        {
            if (null != meshParent)
                SingleObj<CityMgr>.Inst.BuildTest(meshParent, "", false);
        }
    }
    #endregion

    #region 界面相关

    /// <summary>
    /// Coroutine that snaps the wheel in two phases. It first accelerates toward fRoundZ + fDeltaZ,
    /// then swings back to fRoundZ over 0.3 seconds, and finally shows the entry at that angle. It
    /// yields once per frame and calls ReSetRotation after each step.
    /// </summary>
    public System.Collections.IEnumerator AsynDoSpring()
    {
        float speed = 40 * fDeltaZ;
        float v = fDeltaZ * 50;
        // eulerAngles.z is read in the range 0 to 360, so the loop compares angles in that range.
        float startPos = gBulidList.transform.localRotation.eulerAngles.z;
        float endPos = fRoundZ + fDeltaZ;

        // The && binds tighter than ?:, so the condition is (fDeltaZ > 0) ? startPos < endPos :
        // startPos > endPos. The loop runs until the angle passes the overshoot point in the
        // direction of travel.
        while (true && fDeltaZ > 0 ? startPos < endPos : startPos > endPos)
        {
            // Speed starts at 50 × fDeltaZ and grows by 40 × fDeltaZ per second. With fDeltaZ = 3
            // that is 150 degrees per second, gaining 120 per second.
            v += speed * Time.deltaTime;
            startPos = startPos + (v * Time.deltaTime);
            gBulidList.transform.localRotation = Quaternion.Euler(0, 0, startPos);
            ReSetRotation();
            yield return 1;
        }

        // Pins the wheel exactly on the overshoot point, because the last frame of the loop can
        // step past it.
        gBulidList.transform.localRotation = Quaternion.Euler(0, 0, fRoundZ + fDeltaZ);
        ReSetRotation();

        float a = fDeltaZ * -10;
        float timeDirt = 0;
        float maxTime = 0.3f;
        // ss is chosen so that the displacement after maxTime is exactly -fDeltaZ. With fDeltaZ 3,
        // a = -30 and 0.5 × a × 0.09 = -1.35, so ss = (-3 + 1.35) / 0.3 = -5.5, and at t = 0.3 the
        // displacement is -1.65 - 1.35 = -3, which lands on fRoundZ.
        float ss = (-fDeltaZ - 0.5f * a * maxTime * maxTime) / maxTime;
        while (timeDirt < maxTime)
        {
            timeDirt += Time.deltaTime;
            // Clamping the time makes the last frame land exactly at maxTime and not beyond it.
            timeDirt = Mathf.Min(maxTime, timeDirt);
            float fdetle = ss * timeDirt + 0.5f * a * timeDirt * timeDirt;
            float fPos = fdetle + fRoundZ + fDeltaZ;
            gBulidList.transform.localRotation = Quaternion.Euler(0, 0, fPos);
            ReSetRotation();
            yield return 1;
        }
        // The +1 keeps a float just under a multiple of 15 in the right slot. For example 44.999
        // gives (int)(45.999 / 15) = 3.
        ShowBuild((uint)((fRoundZ + 1) / 15));
    }

    /// <summary>
    /// Clearing mConfig makes later ShowBuildInfo calls, such as the countdown or RefreshInfo,
    /// return without drawing until a new config is chosen.
    /// </summary>
    protected override void OnClose()
    {
        mConfig = null;
        CanMove = true;
    }

    /// <summary>
    /// Registers the shortcut bar with OnClickBack as its back handler and hides every panel.
    /// Nothing is visible until ShowBuildForm or BuildMove is called.
    /// </summary>
    protected override void OnOpen()
    {
        gShortcut = MonoSingleton<FormManager>.Instance().PushShortcut(gameObject, OnClickBack, false, false);

        gOperate.SetActive(false);
        gBuild.SetActive(false);
        gBuildInfo.SetActive(false);
        gShortcut.SetActive(false);
        gMoving.SetActive(false);

        CanMove = true;
        HideOutFiger();
    }

    /// <summary>
    /// On release, picks the nearest slot in the drag direction and animates to it. The animation
    /// first overshoots by fDeltaZ, then settles back and calls ShowBuild for the chosen index.
    /// </summary>
    void OnPressRound(GameObject obj, bool bPress)
    {
        if (!bPress)
        {
            float fRound = gBulidList.transform.localRotation.eulerAngles.z;
            // Maps 0..360 to -180..180, so a small backward turn reads as negative and clamps to
            // the first slot.
            if (fRound > 180) fRound -= 360;

            int iOffset = moveUp ? 0 : 1;
            // Division truncates toward zero, and the offset moves to the next slot when dragging
            // down. At 37 degrees, moving up gives 2 × 15 = 30 and moving down gives (2 + 1) × 15
            // = 45. At -10 degrees the results are 0 and 15.
            fRoundZ = ((int)(fRound / 15) + iOffset) * 15;
            // Clamps to the last entry's angle. With 5 entries the largest target is 60 degrees.
            if (fRoundZ > (bulidNum - 1) * 15) fRoundZ = (bulidNum - 1) * 15;
            if (fRoundZ < 0) fRoundZ = 0;

            bUpdateZ = true;
            // The overshoot follows the drag direction: an upward drag turns the wheel toward
            // smaller angles, so its overshoot is negative.
            fDeltaZ = moveUp?-3f:3f;
            // Two chained Util animations. The first callback moves the wheel to the overshoot
            // point, and when its end flag arrives the second brings it back to fRoundZ within 0.3
            // seconds. When the second reports its end, ShowBuild loads the selected entry. Every
            // step re-levels the labels.
            StartCoroutine(Util.ACCMotionNotime(fRound, fRoundZ + fDeltaZ, fDeltaZ * 20, fDeltaZ * 10, (float pos, bool end) =>
            {
                gBulidList.transform.localRotation = Quaternion.Euler(0, 0, pos);
                ReSetRotation();
                if (end)
                    StartCoroutine(Util.ACCMotion(pos, fRoundZ, fDeltaZ * -10, 0.3f, (float p, bool e) =>
                    {
                        gBulidList.transform.localRotation = Quaternion.Euler(0, 0, p);
                        ReSetRotation();
                        if (e)
                        {
                            ShowBuild((uint)((fRoundZ + 1) / 15));
                        }
                    }));
            }));
        }
    }

    /// <summary>
    /// Rotates the wheel directly with the finger, composing the new rotation onto the current one.
    /// </summary>
    void OnDragRound(GameObject obj,Vector2 delta)
    {
        moveUp = delta.y > 0;

        bUpdateZ = false;

        // Stops any snap animation still running so it cannot fight the drag. This stops every
        // coroutine on this component, not only the snap.
        StopAllCoroutines();

        gBulidList.transform.localRotation = Quaternion.Euler(0, 0, delta.y * rounSpeed * 0.3f) * gBulidList.transform.localRotation;
        ReSetRotation();
    }

    /// <summary>
    /// Sets each child's world rotation, not its local one, to identity. This cancels the parent's
    /// turn so the names on the wheel stay upright.
    /// </summary>
    void ReSetRotation()
    {
        for (int i = 0; i < gBulidList.transform.childCount;i++ )
        {
            gBulidList.transform.GetChild(i).rotation = Quaternion.Euler(Vector3.zero);//文字不动状态
        }
    }

    //UI 布局
    public void ShowBuildForm(Transform tran)
    {
        // Entry point when a land slot is tapped. A null transform does nothing. The transform's
        // name must be a number that fits in a ushort, or Convert.ToUInt16 throws.
        meshParent = tran;

        if (null == meshParent)
            return;

        landPos = Convert.ToUInt16(meshParent.name);
        // A missing key leaves mBuildInfo null, which selects the wheel of new buildings for the
        // slot.
        SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(landPos, out mBuildInfo);

        if (null == mBuildInfo)
        {
            BuildForm();
        }
        else
        {
            // Loads the next level's config for the upgrade panel. If none comes back,
            // ShowBuildInfo later returns without drawing.
            mConfig = SingleObj<CityMgr>.Inst.GetBuildUpConfig(mBuildInfo.Type, (ushort)(mBuildInfo.Level + 1));
            SoundFunc.PlayBuildAudio(mBuildInfo.Type);
            BuildOPForm();
        }
    }

    /// <summary>
    /// Fills the wheel with the buildings this area can still take, lays them out on a circle of
    /// radius 500 at 15-degree steps, picks a suggested entry and rotates the wheel so that entry
    /// is selected. With no entries it shows a tip instead.
    /// </summary>
    void BuildForm()
    {
        int i;
        // Clones from an earlier opening are destroyed and the template named Build is hidden.
        // Unity's Destroy takes effect at the end of the frame, so childCount does not shrink
        // while this loop runs.
        for (i = 0;i<gBulidList.transform.childCount;i++)
        {
            if (gBulidList.transform.GetChild(i).name != "Build")
                Destroy(gBulidList.transform.GetChild(i).gameObject);
            else
                gBulidList.transform.GetChild(i).gameObject.SetActive(false);
        }

        GameObject goItem = gBulidList.transform.FindChild("Build").gameObject;

        bulidNum = 0;
       
        // Integer division of the slot number by 1000 gives the area whose building list is
        // offered.
        PkgCS.CITY_AREA_DEF areaDef = (PkgCS.CITY_AREA_DEF)(landPos/1000);

        // Resets the rotation so new entries are laid out with the first one at the starting slot.
        gBulidList.transform.localRotation = Quaternion.Euler(0, 0, 0);

        // Cleared here and refilled in step with bulidNum, so wheel indices and config keys stay
        // aligned.
        mBuildUpCfgs.Clear();

        uint addIndex = 0;
        bool bSugguest = false;
        lastModel = string.Empty;
        foreach ( RESINFO.BuildConfig cfg in SingleObj<CityMgr>.Inst.GetAreaBuildList(areaDef))
        {
            // Types below 100 can exist only once, so they are skipped when one is already built.
            // Types of 100 and above are always offered.
            if (100 > cfg.wType && null != SingleObj<CityMgr>.Inst.GetBuildInfo((PkgCS.BUILDING_TYPE_DEF)cfg.wType))//排除已建造的建筑
                continue;

            GameObject buildItem = Instantiate(goItem) as GameObject;
            buildItem.transform.parent = goItem.transform.parent;
            buildItem.name = bulidNum.ToString();
            buildItem.transform.localScale = Vector3.one;
            buildItem.transform.localRotation = Quaternion.Euler(Vector3.zero);
            // Angle of the entry in radians, 15 degrees per index. Index 1 lands at (-500 × cos
            // 15°, 500 × sin 15°), about (-483, 129), and index 0 sits at (-500, 0).
            float angle = 15.0f * 3.1415926f / 180 * bulidNum;
            Vector3 pos = new Vector3((float)Math.Cos(angle) * -500, (float)Math.Sin(angle) * 500, 0);
            buildItem.transform.localPosition = pos;
            buildItem.SetActive(true);

            buildItem.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(cfg.szName));

            // Each entry forwards drag and press to the wheel handlers, so the ring can be turned
            // from any entry.
            UIEventListener.Get(buildItem).onDrag = OnDragRound;
            UIEventListener.Get(buildItem).onPress = OnPressRound;
            UISprite sprite = buildItem.transform.GetComponent<UISprite>();
            // The level-1 config supplies the entry's icon and is what ShowBuild later shows for
            // this index.
            RESINFO.BuildUpConfig upcfg = SingleObj<CityMgr>.Inst.GetBuildUpConfig((PkgCS.BUILDING_TYPE_DEF)cfg.wType, 1);
            sprite.spriteName = StringUtility.UTF8BytesToString(upcfg.szIcon);

            // Locked entries stay on the wheel but look disabled, and they can still be turned to
            // and selected.
            bool bIsLock = SingleObj<CityMgr>.Inst.GetBuildingIsLock((PkgCS.BUILDING_TYPE_DEF)cfg.wType, 1);
            Util.SetButtonEnable(buildItem, !bIsLock, false);

            mBuildUpCfgs.Add(bulidNum, upcfg);

            // Picks the suggested entry. The first unlocked entry that is still under its allowed
            // count is taken. If assSuggestType is invalid that choice is final. Otherwise later
            // entries with room keep replacing it until the suggested type itself appears and
            // wins. With entries A (full), B (room) and C (suggested), the result is C. Without a
            // suggestion it is B.
            if (!bIsLock && !bSugguest)
            {
                if (SingleObj<CityMgr>.Inst.GetCanCreateNum(cfg.wType) >
                    SingleObj<CityMgr>.Inst.GetBuildingNum(cfg.wType))
                {
                    addIndex = bulidNum;
                    if (SingleObj<CityMgr>.Inst.assSuggestType == PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID)
                        bSugguest = true;
                }

                if (cfg.wType == (ushort)SingleObj<CityMgr>.Inst.assSuggestType)
                {
                    addIndex = bulidNum;
                    bSugguest = true;
                }
            }


            // The first entry is shown at once and sets the create operation. Entries 1 and 2
            // slide out from the first slot over 0.2 seconds after a 0.1-second delay.
            if ( 0 == bulidNum )
            {
                buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE;
                ShowBuild(bulidNum);
            }
            else if (1 == bulidNum || 2 == bulidNum)
            {
                buildItem.transform.localPosition = new Vector3(-500, 0, 0);
                TweenPosition tw = buildItem.AddComponent<TweenPosition>();
                tw.from = new Vector3(-500, 0, 0);
                tw.to = pos;
                tw.style = UITweener.Style.Once;
                tw.duration = 0.2f;
                tw.delay = 0.1f;
                tw.PlayForward();
            }
            bulidNum ++;

            // At most 19 entries are placed (indices 0 to 18), so the wheel spans at most 270
            // degrees.
            if (bulidNum > 18)
            {
                break;
            }
        }

        if ( 0 != bulidNum)
        {
            gBuild.SetActive(true);
            // 按建造顺序进行旋转
            gBulidList.transform.localRotation = Quaternion.Euler(0, 0, 15.0f * addIndex);
            ShowBuild(addIndex);
            ReSetRotation();
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(15, (int)GetFormType());
        }
        else
        {
            // Nothing can be built in this area, so the wheel stays hidden and only a tip is
            // shown.
            gBuild.SetActive(false);
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.
                                                    Instance().GetLangString("没有新的建筑可以建造"),null);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        }
    }

    /// <summary>
    /// Clears the level-info area and, for upgrades only, loads a per-type detail prefab under it.
    /// Creation and types whose case leaves the name empty get no extra panel.
    /// </summary>
    void LoadBuildPrefab(PkgCS.BUILDING_TYPE_DEF type)
    {
        // Destroy is deferred to the end of the frame, so every existing child is visited by this
        // loop.
        for (int i = 0; i < gLvInfo.transform.childCount; i++)
        {
            Destroy(gLvInfo.transform.GetChild(i).gameObject);
        }

        // The area is cleared before this check, so a wheel selection with no building leaves it
        // empty.
        if (null == mBuildInfo)
            return;

        string sPrefabName = string.Empty;

        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_LVUP)
        {
            switch (type)
            {
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY:
                    {
                        sPrefabName = "MainCityLvInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY:
                    {
                        sPrefabName = "CollegeLvInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL:
                    {
                        sPrefabName = "HospitaLvInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
                    {
                        sPrefabName = "UIForgingLvInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT:
                    {

                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN:
                    {

                    }
                    break;

                // The four resource-producing types share one detail prefab.
                case PkgCS.BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                    {
                        sPrefabName = "OreInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE:
                    {
                        sPrefabName = "MapResearchInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND:
                    {
                        sPrefabName = "MilitaryInfo";
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                    {

                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WATCHTOWER:
                    {
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARFORTRESS:
                    {

                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MARKET:
                    {
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_GANG:
                    {
                    }
                    break;

                case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SILVER:
                    {
                    }
                    break;
            }
        }

        if(string.IsNullOrEmpty(sPrefabName))
            return;

        ResPrefabObj resObj = Util.LoadPrefabObj(sPrefabName);
        // A failed load leaves the area empty. A loaded prefab that has a BuildInfoEx component
        // gets the current building.
        if (null != resObj.resObj)
        {
            resObj.resObj.SetActive(true);
            BuildInfoEx info = resObj.resObj.GetComponent<BuildInfoEx>();
            if (null != info)
                info.SetBuildInfo(mBuildInfo);
            // After parenting, scale, rotation and position are reset so the prefab sits at the
            // origin of the level-info area.
            resObj.resObj.transform.parent = gLvInfo.transform;
            resObj.resObj.transform.localScale = Vector3.one;
            resObj.resObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
            resObj.resObj.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Callback after the camera reaches the slot from the upgrade button. It hides the action ring
    /// and opens the requirements panel with the next-level config loaded by ShowBuildForm.
    /// </summary>
    void DisableOperateAndShow()
    {
        gOperate.SetActive(false);
        ShowBuildInfo();
    }

    /// <summary>
    /// Rebuilds the requirements panel from mConfig: name and description, discounted time, a
    /// construction row when a worker is busy, one row per prerequisite, item and resource, and the
    /// flags the build buttons check. Each call destroys the old rows, and the row counter i places
    /// each new row 50 units below the previous one. Callers include ShowBuild, the countdown,
    /// OnBuildOPRes, RefreshInfo and the item shop callback.
    /// </summary>
    void ShowBuildInfo()		
    {
		if ( null == mConfig )
			return;
		
        // The city view must not move while this panel is open. OnOpen and OnClose allow it again.
        CanMove = false;

        LoadBuildPrefab((PkgCS.BUILDING_TYPE_DEF)mConfig.wType);//加载额外信息

        gShortcut.SetActive(true);

        int i = 0;
        RESINFO.BuildConfig bcfg = SingleObj<CityMgr>.Inst.GetBuildConfig(mConfig.wType);
        string nameText = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(bcfg.szName));
        // Prefixes the current level, so an upgrade from level 3 shows as "Lv.3" followed by the
        // name.
        if (null != mBuildInfo)
            nameText = "Lv." + mBuildInfo.Level + " " + nameText;
        gBuildInfo.transform.FindChild("Name").GetComponent<UILabel>().text = nameText;

        #region 说明
        UILabel label = gNeed.transform.FindChild("Desc").GetComponent<UILabel>();
        string descString = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(mConfig.szUpgradDesc));
        // Descriptions longer than 30 characters are cut to 30 and end with "...".
        if (descString.Length > 30) descString = descString.Substring(0, 30) + "...";
        label.text = descString;
        gNeed.transform.FindChild("Num").gameObject.SetActive(false);
        // When creating, the count row shows built versus allowed, for example "可建造：1/2". Upgrades
        // only change the captions.
        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
        {
            uint canCreateNum = SingleObj<CityMgr>.Inst.GetCanCreateNum(mConfig.wType);
            gNeed.transform.FindChild("Num").gameObject.SetActive(true);
            gNeed.transform.FindChild("Num").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("可建造：")
                                                                + SingleObj<CityMgr>.Inst.GetBuildingNum(mConfig.wType) + "/" + canCreateNum;
            label.transform.FindChild("Need").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]建造需求");
            btnDiamondBuild.transform.FindChild("Desc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("快速建造");
            btnTimeBuild.transform.FindChild("Desc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("建  造");
        }
        else if(buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_LVUP)
        {
            label.transform.FindChild("Need").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[b]升级需求");
            btnDiamondBuild.transform.FindChild("Desc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("快速升级");
            btnTimeBuild.transform.FindChild("Desc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升  级");
        }

        #endregion

        #region 学院科技研发对建设时间的加成
        // The college bonus is in units of 1/10000. A bonus of 1500 gives rate 0.85, so a
        // 3600-second build shows and costs 3060 seconds.
        float rate = 1f - SingleObj<CollegeMgr>.Inst.GetCollegeRate(PkgCS.ABSKILL_FUNC_DEF.ABSKILL_FUNC_SPEED_PLUS) / 10000f;

        gNeed.transform.FindChild("Time").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("消耗时间:") + StringUtility.GetTimeString((int)(mConfig.dwBulidTime * rate));

        // The discounted build time is kept apart from the cached config, so that a refresh on the
        // same config discounts the table's time once again and not its own result.
        buildTime = (uint)(mConfig.dwBulidTime * rate);

        // The diamond price of the time component. It is derived from the discounted build time,
        // multiplied by the configured diamond ratio.
        timeToDmd = buildTime * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond;
        #endregion

        #region 列表
        // Removes the previous rows while keeping the template named Icon hidden for CreateNeed to
        // clone.
        Transform parent = gNeed.transform.FindChild("List");
        for (int k = 0; k < parent.childCount; k++)
        {
            if (parent.GetChild(k).name != "Icon")
                Destroy(parent.GetChild(k).gameObject);
            else
                parent.GetChild(k).gameObject.SetActive(false);
        }

        // A non-null result is treated below as a building still under construction by the worker
        // this build would need.
        mConstructing = SingleObj<CityMgr>.Inst.GetWorker(buildTime);

        // canOP starts true and is only ever lowered. Any unmet requirement below disables the
        // normal build. The countdown runs again only for a building still under construction.
        canOP = true;
        needShakeBtn = false;
        IsStatrtCalculateEndTime = false;
        shakeBtns.Clear();
        //正在建设
        if (mConstructing != null)
        {
            // Remaining seconds by the server clock. The countdown started below counts down from
            // this value in real time.
            long time = mConstructing.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
            // Within the VIP free window the row gets a Free button, and canFreeUpBuildInfo
            // records the building for the free request. Otherwise the row gets a Fast button that
            // offers to finish with diamonds.
            if (IsCreateNeedWithFree(time))
            {
                canFreeUpBuildInfo = mConstructing;
                needShakeBtn = true;
                CreateNeed(new ResItemData("interface_376"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("正在建设 ") + StringUtility.GetTimeString((int)time), false, i, "Free");
                IsStatrtCalculateEndTime = true;
                // Whole seconds of Time.realtimeSinceStartup, which Update subtracts from. Real
                // time keeps running when Time.timeScale is 0.
                startCalculateEndTime = (long)Time.realtimeSinceStartup;
                buildEndTime = time;
                i++;
            }
            else
            {
                CreateNeed(new ResItemData("interface_376"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("正在建设 ") + StringUtility.GetTimeString((int)time), false, i, "Fast");
                IsStatrtCalculateEndTime = true;
                startCalculateEndTime = (long)Time.realtimeSinceStartup;
                buildEndTime = time;
                i++;
            }
        }
        //前置需求
        for (int k = 0; k < mConfig.wLimitNum; k++)
        {
            ushort wKey = mConfig.astLimitList[k].wKey;
            uint dwValue = mConfig.astLimitList[k].dwValue;

            ushort level = 0;
            // Keys below 1000 are building types and get the player's current level of that
            // building. Higher keys leave level at 0 and are handled by their own cases.
            if (mConfig.astLimitList[k].wKey < 1000)//前置建筑判断
                level = SingleObj<CityMgr>.Inst.GetBuildingLevel((PkgCS.BUILDING_TYPE_DEF)wKey);
            // Keys 1 to 14 and 101 to 104 are building levels, 1001 is team level, 1002 is VIP
            // level and 1004 is a cleared stage. Key 1003 and any other key add no row.
            switch (wKey)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 101:
                case 102:
                case 103:
                case 104:
                    if (canOP)
                        canOP = level >= dwValue;
                    // An unmet requirement names its button after the building type number, which
                    // OnClickNeedBtn parses to move the camera there. An empty string hides the
                    // button once the level is reached.
                    string gray = wKey.ToString();
                    if (level >= dwValue)
                        gray = "";
                    // Keys of 100 and above index the second name table from zero, so key 101
                    // reads entry 1. Lower keys index the first table directly.
                    if (wKey >= 100)
                    {
                        CreateNeed(new ResItemData("interface_269"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(Const.buildNamePlus[wKey - 100]) + string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("等级{0}级"), (dwValue)), (level >= dwValue), i, gray);
                    }
                    else
                    {
                        CreateNeed(new ResItemData("interface_269"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(Const.buildName[wKey]) + string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("等级{0}级"), (dwValue)), (level >= dwValue), i, gray);
                    }
                    i++;
                    break;
                // Team level. When it is unmet the button is named task, and OnClickNeedBtn then
                // opens the daily tasks.
                case 1001://战队等级
                    if (canOP)
                        canOP = Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Level.Value >= dwValue;
                    string gray2 = "task";
                    if (canOP)
                        gray2 = "";
                    CreateNeed(new ResItemData("interface_210"), string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("战队等级{0}级"), dwValue), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Level.Value >= dwValue, i, gray2);
                    i++;
                    break;
                case 1002://VIP等级
                    if (canOP)
                        canOP = PlayerVipInfo.CurrentVipLv >= dwValue;
                    // No button name is passed, so an unmet VIP row shows no button.
                    CreateNeed(new ResItemData("interface_210"), string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("VIP等级{0}级"), dwValue), PlayerVipInfo.CurrentVipLv >= dwValue, i);
                    i++;
                    break;

                case 1004://通关关卡
                    {
                        string skipID = "";
                        // A value of 0 means no stage is required and adds no row. A stage with no
                        // config is skipped by continue, without a row and without touching canOP.
                        if (0 != dwValue)
                        {
                            bool IsLevelPassed = ResDataSingleton<Assets.Scripts.Framework.ResDataModule.LevelDataManager>.Instance().GetIsLevelPassed(dwValue);
                            Assets.Scripts.Framework.ResDataModule.ResLevelCryptoConfig LevelConfig = ResDataSingleton<Assets.Scripts.Framework.ResDataModule.LevelDataManager>.Instance().GetLevelConfig((ushort)dwValue);
                            if (null == LevelConfig)
                                continue;
                            if (canOP)
                                canOP = IsLevelPassed;
                            skipID += string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("第{0}章"), LevelConfig.wArea);
                            skipID += "-" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(LevelConfig.DisplayName);           

                            // The button is named skip_ followed by the stage id. CreateNeed hides
                            // it once the stage is passed, and otherwise OnClickNeedBtn opens that
                            // stage on the level map.
                            CreateNeed(new ResItemData("interface_269"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("通过") +":  " + skipID, IsLevelPassed, i, "skip_" + dwValue);
                            i++;
                        }
                    }
                    break;

                case 1003:
                default:
                    break;
            }
        }
        // Applied after the prerequisites so a full build count also blocks creation.
        CanBuildByBuildCount();
        #endregion

        #region 资源
        // The resource state is reset on every rebuild so that shortages from an earlier config do
        // not carry over.
        bEnough = true;
        resToDmd = 0;
        lackW = 0; lackC = 0; lackG = 0; lackI = 0; lackF = 0;
        // Item costs come first. A missing item can only be bought, not paid for with diamonds, so
        // it lowers canOP and leaves bEnough alone. Costs whose item data is missing are skipped.
        // Each row is named item_, then the id, then the count, which OnClickNeedBtn splits apart
        // to open the shop.
        for (int k = 0; k < mConfig.bCostItemNum; k++)
        {
            RESINFO.ResCostItem cost = mConfig.astCostItemList[k];

            ItemData item = SingleObj<ItemMgr>.Inst.GetBaseItemData((PkgCS.ITEM_TYPE)cost.bType, (ushort)cost.dwId, 1) as ItemData;
            if (null == item)
                continue;

            uint iHave = SingleObj<ItemMgr>.Inst.GetItemCount((ushort)cost.dwId);

            bool bItemEnough = (iHave >= cost.dwNum);

            if (canOP)
                canOP = bItemEnough;

            string itemInfo = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(item.GetName()) + "  " + iHave + "/" + cost.dwNum;
            CreateNeed(item, itemInfo, bItemEnough, i, "item_" + cost.dwId + "_" + cost.dwNum);

            i++;
        }

        // Resource costs. A gold shortage lowers canOP. Wood, iron, crystal and grain shortages
        // lower only bEnough, add their diamond price to resToDmd and give the row a More button.
        for (int k = 0; k < mConfig.wCostNum; k++)
        {
            PkgCS.ITEM_TYPE res = (PkgCS.ITEM_TYPE)mConfig.astCostList[k].wKey;
            int price = (int)mConfig.astCostList[k].dwValue;
            int lack = 0;
            string color = "";
            switch (res)
            {
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    // With 800 gold and a price of 1000, lack is -200 and lackG becomes 200.
                    lack = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Money.Value - price;
                    if (lack < 0)
                    {
                        canOP = false;
                        lackG = Math.Abs(lack);
                    }
                    CreateNeed(SingleObj<ItemMgr>.Inst.GetBaseItemData(res, 0, 1), price.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Money.Value >= price, i);
                    i++;
                    break;

                case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                    lack = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Wood - price;
                    if (lack < 0)
                    {
                        color = "More";
                        bEnough = false;
                        lackW = Math.Abs(lack);
                        // Each missing unit is priced by its own ratio. For example, 500 missing
                        // wood with a ratio of 0.02 adds 10 diamonds.
                        resToDmd += lackW * SingleObj<CityMgr>.Inst.CityConfig.fRatioWood;
                    }
                    CreateNeed(SingleObj<ItemMgr>.Inst.GetBaseItemData(res, 0, 1), price.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Wood >= price, i, color);
                    i++;
                    break;

                case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                    lack = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Iron - price;
                    if (lack < 0)
                    {
                        color = "More";
                        bEnough = false;
                        lackI = Math.Abs(lack);
                        resToDmd += lackI * SingleObj<CityMgr>.Inst.CityConfig.fRatioIron;
                    }
                    CreateNeed(SingleObj<ItemMgr>.Inst.GetBaseItemData(res, 0, 1), price.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Iron >= price, i, color);
                    i++;
                    break;

                case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    lack = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Crystal - price;
                    if (lack < 0)
                    {
                        color = "More";
                        bEnough = false;
                        lackC = Math.Abs(lack);
                        resToDmd += lackC * SingleObj<CityMgr>.Inst.CityConfig.fRatioCrystal;
                    }
                    CreateNeed(SingleObj<ItemMgr>.Inst.GetBaseItemData(res, 0, 1), price.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Crystal >= price, i, color);
                    i++;
                    break;

                case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                    lack = (int)Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Food - price;
                    if (lack < 0)
                    {
                        color = "More";
                        bEnough = false;
                        lackF = Math.Abs(lack);
                        resToDmd += lackF * SingleObj<CityMgr>.Inst.CityConfig.fRatioFood;
                    }
                    CreateNeed(SingleObj<ItemMgr>.Inst.GetBaseItemData(res, 0, 1), price.ToString(), Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Food >= price, i, color);
                    i++;
                    break;
                // This cost type is ignored and adds no row.
                case PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                    break;
            }
        }
        #endregion

        // The tutorial restart runs only on the first show. Later refreshes of an open panel leave
        // the tutorial alone.
        if (!NGUITools.GetActive(gBuildInfo))
        {
            gBuildInfo.SetActive(true);
            MonoSingleton<LuaManager>.Instance().EndTutorial();
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(15, (int)GetFormType());
        }
    }

    /// <summary>
    /// Shows the ring of actions for the existing building. It places the ring by the building's
    /// mesh scale, picks buttons with a bitmask from the building's state and type, lays the
    /// visible buttons out on an arc, sets buildOP to level-up and pins the ring to the building's
    /// world position.
    /// </summary>
    void BuildOPForm()		
    {
        if (null == mBuildInfo)
            return;

        gShortcut.SetActive(false);
        gOperate.SetActive(false);

        // If a BuildingBar for this same building is shown under the UI root, the buttons and
        // background are moved 100 units down to sit below it.
        Transform root = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        Transform trans = root.FindChild("BuildingBar");
        Vector3 showContentOffset = Vector3.zero;

        if (null != trans)
        {
            BuildingBar[] bars = Util.GetRecursive<BuildingBar>(trans);
            foreach (BuildingBar bar in bars)
            {
                if (bar.buildInfo == mBuildInfo)
                {
                    showContentOffset = Vector3.down * 100;
                    break;
                }
            }
        }

        gOperate.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(mBuildInfo.Name) + " Lv." + mBuildInfo.Level;

        // Offsets scale with the building mesh. A mesh scale of 1.2 places the name at 1.2 times
        // the prefab's position.
        gOperate.transform.FindChild("Name").transform.localPosition = mBuildInfo.meshScale * nameOffset;

        Transform go = gOperate.transform.FindChild("Btns");
        go.transform.localPosition = mBuildInfo.meshScale * (btnOffset + showContentOffset);

        Transform bg = gOperate.transform.FindChild("allbg");
        bg.transform.localPosition = mBuildInfo.meshScale * (abgOffset + showContentOffset);

        GameObject btn1 = gOperate.transform.FindChild("Btns/1Detail").gameObject;
        GameObject btn2 = gOperate.transform.FindChild("Btns/2Upgrade").gameObject;
        GameObject btn8 = gOperate.transform.FindChild("Btns/8Done").gameObject;
        GameObject btn16 = gOperate.transform.FindChild("Btns/16Fast").gameObject;
        GameObject btn32 = gOperate.transform.FindChild("Btns/32D2Acc").gameObject;
        GameObject btn64 = gOperate.transform.FindChild("Btns/64I2Acc").gameObject;
        GameObject btn128 = gOperate.transform.FindChild("Btns/128Func").gameObject;
        GameObject btn256 = gOperate.transform.FindChild("Btns/256Time").gameObject;
        GameObject btn512 = gOperate.transform.FindChild("Btns/512FuncTwo").gameObject;
        GameObject btn1024 = gOperate.transform.FindChild("Btns/1024Cancel").gameObject;
        GameObject btn2048 = gOperate.transform.FindChild("Btns/2048Delete").gameObject;
        //回调
        UIEventListener.Get(btn8).onClick = OnClickDone;
        UIEventListener.Get(btn2).onClick = OnClickUpgread;
        UIEventListener.Get(btn2048).onClick = OnClickDelete;

        UIEventListener.Get(btn32).onClick = OnClickDtAcc;
        UIEventListener.Get(btn64).onClick = OnClickItAcc;
        UIEventListener.Get(btn16).onClick = OnClickFast;
        UIEventListener.Get(btn128).onClick = OnClickFunc;
        UIEventListener.Get(btn512).onClick = OnClickFuncTwo;
        UIEventListener.Get(btn1024).onClick = OnClickCancel;
        UIEventListener.Get(btn1).onClick = OnClickDetail;
        //信息初始化
        btn1.SetActive(false);
        btn2.SetActive(false);
        btn32.SetActive(false);
        btn64.SetActive(false); btn8.SetActive(false);
        btn16.SetActive(false); btn1024.SetActive(false);
        btn128.SetActive(false); btn512.SetActive(false);
        btn2048.SetActive(false); btn256.SetActive(false);

        // buttonMask is a bitmask whose bit values match the numeric prefixes of the button names: 1
        // Detail, 2 Upgrade, 8 Done, 16 Fast, 32 diamond acc, 64 item acc, 128 Func, 256 Time, 512
        // FuncTwo, 1024 Cancel, 2048 Delete.
        ushort buttonMask = 0;
        string spriteName = "interface_320";
        string funcDesc = "功能";
        // A building still under construction keeps buttonMask at 0, so no action button is shown
        // for it.
        switch (mBuildInfo.State)
        {
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING:
                break;

            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
                // 25 is 1 + 8 + 16: detail, done and fast while upgrading. The embassy adds 640
                // (128 + 512) for its function and help buttons.
                buttonMask = 25;
                switch (mBuildInfo.Type)
                {
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT:
                        buttonMask += 128;
                        spriteName = "interface_382";
                        funcDesc = "仓库";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN:
                        buttonMask += 128;
                        spriteName = "interface_380";
                        funcDesc = "许愿池";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                        buttonMask += 640;
                        spriteName = "interface_628";
                        funcDesc = "援军";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY:
                        buttonMask += 128;
                        spriteName = "interface_658";
                        funcDesc = "排行榜";
                        break;
                }
                break;

            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_NORMAL:
                // Idle buildings start with the detail button alone. Most types add their function
                // button, and the upgrade bit is added after the switch.
                buttonMask = 1;
                switch (mBuildInfo.Type)
                {
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SHOP:
                        // Shop and tavern replace the base buttonMask, so they show only the function
                        // button and no detail.
                        buttonMask = 128;
                        spriteName = "interface_667";
                        funcDesc = "商店";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TAVERN:
                        buttonMask = 128;
                        spriteName = "interface_432";
                        funcDesc = "藏宝";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY:
                        buttonMask += 128;
                        spriteName = "interface_658";
                        funcDesc = "排行榜";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY:
                        buttonMask += 128;
                        spriteName = "interface_325";
                        funcDesc = "研究";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE:
                        buttonMask += 128;
                        spriteName = "interface_326";
                        funcDesc = "锻造";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT:
                        buttonMask += 128;
                        spriteName = "interface_382";
                        funcDesc = "仓库";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN:
                        buttonMask += 128;
                        spriteName = "interface_380";
                        funcDesc = "许愿池";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL:
                        buttonMask += 128;
                        spriteName = "interface_503";
                        funcDesc = "训练";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE:
                        buttonMask += 128;
                        spriteName = "interface_571"; //地图  
                        funcDesc = "地图";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND:
                        buttonMask += 128;
                        spriteName = "interface_442"; //营地
                        funcDesc = "营地";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP:
                        buttonMask += 128;
                        spriteName = "interface_326";
                        funcDesc = "修理";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                        PkgCS.ComDtMineralData mineral = ResDataSingleton<OreMgr>.Instance().GetComDtMineralDataByPos(mBuildInfo.Pos);

                        // While an output boost is running, the ore shows its function and
                        // remaining-time buttons. Otherwise it offers diamond acceleration, plus
                        // item acceleration when the player owns that item. With no item and room
                        // to upgrade the mask is 1 + 128 + 32 + 2 = 163.
                        if (mineral.dwOutputPlusExpireTime > HeartBeat.Instance.CurrentServerSec)
                        {
                            buttonMask += 128 + 256;
                        }
                        else
                        {
                            ushort id = ResDataSingleton<OreMgr>.Instance().GetItemAccID(mBuildInfo.Type);
                            uint accItemCount = SingleObj<ItemMgr>.Inst.GetItemCount(id);
                            if (0 != accItemCount) buttonMask += 128 + 64 + 32; else buttonMask += 128 + 32;
                        }

                        spriteName = ResDataSingleton<OreMgr>.Instance().GetOreSpriteName(mBuildInfo.Type);
                        funcDesc = "收取";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARFORTRESS:
                        buttonMask += 128;
                        spriteName = "interface_639"; // sword
                        funcDesc = "战争信息";
                        break;
                    case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                        buttonMask += 640;
                        spriteName = "interface_628";
                        funcDesc = "援军";
                        break;
                    default:
                        // Other types keep only the detail button. The upgrade bit can still be
                        // added below.
                        buttonMask = 1;
                        break;
                }
                // Shop and tavern also reach this line, so below max level they get upgrade next
                // to their function button (128 + 2).
                if (mBuildInfo.Level < mBuildInfo.MaxLv)
                    buttonMask += 2;
                break;

            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_DESTROY:
                // A building being removed shows only detail and done.
                buttonMask = 1 | 8;
                break;

            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_STUDY:
                funcDesc = "研究";
                // 1 + 8 + 16 + 128: detail, done, fast and the busy function.
                buttonMask = 1 | 8 | 16 | 128;
                spriteName = "interface_325";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CURING:
                funcDesc = "训练";
                buttonMask = 1 | 8 | 16 | 128;
                spriteName = "interface_503";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_REPAIR:
                funcDesc = "修理";
                buttonMask = 1 | 8 | 16 | 128;
                spriteName = "interface_326";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_FORGING:
                funcDesc = "锻造";
                buttonMask = 1 | 8 | 16 | 128;
                spriteName = "interface_326";
                break;
            case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP:
                funcDesc = "营地";
                buttonMask = 1 | 8 | 16 | 128;
                spriteName = "interface_442";
                break;
        }
        // The function button keeps the interface_320 icon and the 功能 caption when no case above
        // changed them.
        btn128.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = spriteName;
        btn128.transform.FindChild("Icon").GetComponent<UISprite>().MakePixelPerfect();
        btn128.transform.FindChild("Txt").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(funcDesc);

        // idx counts the visible buttons. It picks the background size and the arc layout below.
        byte idx = 0;
        if ((buttonMask & 0x0001) == 0x0001)
        {
            btn1.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0002) == 0x0002)
        {
            btn2.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0008) == 0x0008)
        {
            btn8.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0010) == 0x0010)
        {
            btn16.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0020) == 0x0020)
        {
            btn32.SetActive(true);
            // Shows the diamond cost of acceleration from OreMgr together with a one-day duration
            // label.
            btn32.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = ResDataSingleton<OreMgr>.Instance().GetDtAccCost(mBuildInfo).ToString();
            btn32.transform.FindChild("Time").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("1天");
            idx++;
        }
        if ((buttonMask & 0x0040) == 0x0040)
        {
            ushort itemId = ResDataSingleton<OreMgr>.Instance().GetItemAccID(mBuildInfo.Type);
            // Icon, duration and owned count are filled only when the type has an acceleration
            // item with a config. The button is shown either way.
            if (0 != itemId)
            {
                var itemConfig = SingleObj<ItemMgr>.Inst.GetItemConfig(itemId, true);
                if (null != itemConfig)
                {
                    btn64.transform.FindChild("Icon").gameObject.GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(itemConfig.szIcon);
                    btn64.transform.FindChild("Time").gameObject.GetComponent<UILabel>().text = ResDataSingleton<OreMgr>.Instance().GetTime(itemConfig.dwSpecification);
                    btn64.transform.FindChild("HaveNum").gameObject.GetComponent<UILabel>().text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拥有:{0}"), SingleObj<ItemMgr>.Inst.GetItemCount(itemId));
                }
            }

            btn64.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0080) == 0x0080)
        {
            btn128.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0100) == 0x0100)
        {
            btn256.transform.FindChild("Txt").gameObject.GetComponent<UILabel>().text =
                                            string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("提速还剩下:{0}"), ResDataSingleton<OreMgr>.Instance().GetAccRemainTime(mBuildInfo));
            btn256.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0200) == 0x0200)
        {
            btn512.transform.FindChild("Txt").gameObject.GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("帮助");
            btn512.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = "interface_627";
            btn512.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0400) == 0x0400)
        {
            btn1024.SetActive(true);
            idx++;
        }
        if ((buttonMask & 0x0800) == 0x0800)
        {
            btn2048.SetActive(true);
            idx++;
        }

        //选择背景  
        go.parent.FindChild("allbg/BGS").gameObject.SetActive((idx < 4));
        go.parent.FindChild("allbg/BGL").gameObject.SetActive((idx > 3));
        //重新排列按钮
        Vector3[] posArray = new Vector3[6];
        if (idx == 1)
            posArray[0] = new Vector3(0, -105, 0);
        else if (idx == 2)
        {
            posArray[0] = new Vector3(-43, -100, 0);
            posArray[1] = new Vector3(43, -100, 0);
        }
        else if (idx == 3)
        {
            posArray[0] = new Vector3(-88, -90, 0);
            posArray[1] = new Vector3(0, -105, 0);
            posArray[2] = new Vector3(88, -90, 0);
        }

        else if (idx == 4)
        {
            posArray[0] = new Vector3(-126, -70, 0);
            posArray[1] = new Vector3(-43, -100, 0);
            posArray[2] = new Vector3(43, -100, 0);
            posArray[3] = new Vector3(126, -70, 0);
        }

        else if (idx == 5)
        {
            posArray[0] = new Vector3(-170, -55, 0);
            posArray[1] = new Vector3(-88, -90, 0);
            posArray[2] = new Vector3(0, -105, 0);
            posArray[3] = new Vector3(88, -90, 0);
            posArray[4] = new Vector3(170, -55, 0);
        }
        else if (idx == 6)
        {
            posArray[0] = new Vector3(-205, -30, 0);
            posArray[1] = new Vector3(-126, -70, 0);
            posArray[2] = new Vector3(-43, -100, 0);
            posArray[3] = new Vector3(43, -100, 0);
            posArray[4] = new Vector3(126, -70, 0);
            posArray[5] = new Vector3(205, -30, 0);
        }

        idx = 0;
        // Positions go to the active children in the order they appear under Btns, so the prefab's
        // child order decides left to right.
        for (int i = 0; i < go.childCount; i++)
        {
            if (go.GetChild(i).gameObject.activeSelf)
            {
                go.GetChild(i).localPosition = posArray[idx];
                idx++;
            }
        }

        // From here on the requirements panel and the build requests treat the action as an
        // upgrade.
        buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_LVUP;
        gOperate.SetActive(true);

        SingletonObj<LevelMgr>.Get().AddUIItem(gOperate.transform, meshParent.position, 20f);

        MonoSingleton<LuaManager>.Instance().EndTutorial();
        if (mBuildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            MonoSingleton<LuaManager>.Instance().TriggerTutorial(27, (int)mBuildInfo.Type, mBuildInfo.Level);
        }
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(15, (int)GetFormType());
		MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType());

		MonoSingleton<LuaManager>.Instance().TriggerTutorial(28, (int)mBuildInfo.Type);
    }

    #endregion

    #region UI回调函数

    /// <summary>
    /// Finishes the current timed state with diamonds after a confirmation. The price is
    /// ceil(remaining seconds × fRatioDiamond), for example 1800 × 0.01 gives 18. Forging uses its
    /// own cost, repair opens a separate form instead of a dialog, and a price of 0 or less only
    /// closes the menu. States without a case here do nothing.
    /// </summary>
    void OnClickDone(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());

        // With the flag false, BuildDone acts on mBuildInfo and the reply closes the form.
        bUpDateNeed = false;
        long time = mBuildInfo.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
        double v = Math.Ceiling(time * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond);
        if (v > 0)
        {
            switch (mBuildInfo.State)
            {
                case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CURING:
                    MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("立即完成训练，需要花费[465AE1]{0}钻石[-]，是否确认？"), v), 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), BuildDone);//基地建筑完成
                    break;

                case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_STUDY:
                    MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("立即完成研究，需要花费[465AE1]{0}钻石[-]，是否确认？"), v), 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), BuildDone);//基地建筑完成
                    break;

                case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_FORGING:
                    int forgingTime = Mathf.FloorToInt(time);
                    v = ForgingMgr.GetFastForgingCost(forgingTime);

                    MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("立即完成锻造，需要花费[465AE1]{0}钻石[-]，是否确认？"), v), 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), BuildDone);//基地建筑完成
                    break;

                case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP:
                    MessageBoxManager.Instance.PopMsgBox("", string.Format("立即完成营地升级，需要花费[465AE1]{0}钻石[-]，是否确认？", v), 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), BuildDone); //基地建筑完成
                    break;

                case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP:
                    MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("立即完成升级，需要花费[465AE1]{0}钻石[-]，是否确认？"), v), 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, 
                        ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), BuildDone);//基地建筑完成
                    break;

                case PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_REPAIR:
                    Assets.Scripts.Common.MonoSingleton<WearFixData>.Instance().FlagImFst = false;
                    MonoSingleton<FormManager>.Instance().PushForm("ImdtlFix", true);
                    break;
            }
        }
        else
            OnClickClose(null);
    }

    /// <summary>
    /// Shows what cancelling returns: each resource cost times fRatioCancel, written into the lack
    /// fields. With a ratio of 0.5 the rate is 50, so a cost of 1000 returns 500. buildOP becomes
    /// CANCLE, so confirming in ResMsgBoxForm sends a cancel through ImdBuild.
    /// </summary>
    public void OnClickCancel(GameObject button)//这儿是建造或是升级功能中的X
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());
        float backRate = SingleObj<CityMgr>.Inst.CityConfig.fRatioCancel * 100;

        #region 取消建筑 按比例返还
        for (int i = 0; i < mConfig.wCostNum; i++)
        {
            PkgCS.ITEM_TYPE res = (PkgCS.ITEM_TYPE)mConfig.astCostList[i].wKey;
            // The refund is truncated to a whole number. A cost of 333 at 50% returns 166.
            int price = (int)(mConfig.astCostList[i].dwValue * backRate / 100);

            switch (res)
            {
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                    lackG = price;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:
                    lackW = price;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:
                    lackI = price;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:
                    lackC = price;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN:
                    lackF = price;
                    break;
                case PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                    break;
            }
        }
        #endregion

        buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_CANCLE;

        string descString = "取消建设后将返还[465AE1]" + backRate + "%[-]的资源，退还全部升级道具 \n返还资源：";

        ShowMsg(descString, lackW, lackI, lackC, lackG, lackF);
    }

    //立即完成工人正在建设的建筑
    void FastLvupOtherBuild(MessageBox messgaeBox = null)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        BuildInfo buildInfo = mConstructing;

        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq cSBuildingOperationReq = req.stBody.stCSBuildingOperationReq;
        cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_UPGRADE;

        cSBuildingOperationReq.stLandInfo.stLandBlock = new PkgCS.CSLandBlock();
        cSBuildingOperationReq.stLandInfo.stLandBlock.bLandType = (byte)buildInfo.Type;
        cSBuildingOperationReq.stLandInfo.stLandBlock.iLandPostion = buildInfo.Pos;

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref req, OnBuildOPRes, false);
    }

    /// <summary>
    /// Confirm callback of the done button. It closes the form and stops the countdown first, then
    /// chooses the immediate operation from the building's state and sends it. The study request
    /// carries its own land block, is sent at once and returns. The other states also get the
    /// generic land block below.
    /// </summary>
    void BuildDone(MessageBox messgaeBox = null)
    {
        SafeClose(FormType.FORM_TYPE_CITYBUILD);
        IsStatrtCalculateEndTime = false;
        // Without a login id no request is sent, although the form is already closed.
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        // bUpDateNeed decides whether the busy building or the selected one is finished.
        BuildInfo buildInfo = bUpDateNeed ? mConstructing : mBuildInfo;

        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq cSBuildingOperationReq = req.stBody.stCSBuildingOperationReq;

        if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_BUILDING)
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_BUILD;
        }
        else if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_LVUP)
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_UPGRADE;
        }
        else if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_DESTROY)
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_DELETE;
        }
        else if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_STUDY)//研究
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY;

            cSBuildingOperationReq.stLandInfo.stABSkillData = new PkgCS.CSABSkillLearn();
            cSBuildingOperationReq.stLandInfo.stABSkillData.dwResID = SingleObj<CollegeMgr>.Inst.LearningId;
            CollegeForm.PopTips(SingleObj<CollegeMgr>.Inst.LearningId);
            cSBuildingOperationReq.stLandInfo.stABSkillData.stLandBlock.iLandPostion = buildInfo.Pos;
            cSBuildingOperationReq.stLandInfo.stABSkillData.stLandBlock.bLandType = (byte)PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY;

            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnBuildOPRes);

            return;
        }
        else if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_FORGING)
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_FORGING;
            cSBuildingOperationReq.stLandInfo.stForgingData = new PkgCS.CSForgingData();

            cSBuildingOperationReq.stLandInfo.stForgingData.stLandBlock.bLandType = (byte)buildInfo.Type;
            cSBuildingOperationReq.stLandInfo.stForgingData.stLandBlock.iLandPostion = buildInfo.Pos;

            ForgingMgr forgingMgr = SingleObj<FunctionMgrFactory>.Inst.GetMgr<ForgingMgr>();
            cSBuildingOperationReq.stLandInfo.stForgingData.dwTargetID = forgingMgr.ForgingNetData.dwResID;
        }
        else if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CURING)
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_CURE;
            cSBuildingOperationReq.stLandInfo.stCureData = new PkgCS.CSCureData();

            cSBuildingOperationReq.stLandInfo.stCureData.stLandBlock.bLandType = (byte)buildInfo.Type;
            cSBuildingOperationReq.stLandInfo.stCureData.stLandBlock.iLandPostion = buildInfo.Pos;
            cSBuildingOperationReq.stLandInfo.stCureData.bCnt = 0;

            // Records the ids of every unit in the clinic before the request, so that a successful
            // cure reply can cure exactly those units.
            SingleObj<ClinicMgr>.Inst.CacheClinicList.Clear();
            foreach(ClinicInfo info in SingleObj<ClinicMgr>.Inst.ClinicList.Values)
            {
                SingleObj<ClinicMgr>.Inst.CacheClinicList.Add((int)info.ID);
            }
        }
        else if (buildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_CAMPSITE_LVUP)
        {
            cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_CAMPSITE;
            cSBuildingOperationReq.stLandInfo.stCSCampsiteData = new PkgCS.CSCampsiteData();
        
            // The camp index comes from the camp that MilitaryMgr reports as upgrading.
            MilitaryCampUpgradeData upData = SingleObj<MilitaryMgr>.Inst.GetUpgradeCampInfo();

            cSBuildingOperationReq.stLandInfo.stCSCampsiteData.bCampIndex = (byte)upData.CampId;
            cSBuildingOperationReq.stLandInfo.stCSCampsiteData.stLandBlock.bLandType = (byte)buildInfo.Type;
            cSBuildingOperationReq.stLandInfo.stCSCampsiteData.stLandBlock.iLandPostion = buildInfo.Pos;
        }
        cSBuildingOperationReq.stLandInfo.stLandBlock = new PkgCS.CSLandBlock();
        cSBuildingOperationReq.stLandInfo.stLandBlock.bLandType = (byte)buildInfo.Type;
        cSBuildingOperationReq.stLandInfo.stLandBlock.iLandPostion = buildInfo.Pos;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnBuildOPRes);
    }

    //升级
    void OnClickUpgread(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());

        CityMap mCity = LevelInfoCenter.Instance().levelHandle as CityMap;
        bUpDateNeed = false;
        if (null != mCity)
            mCity.MoveToCallBack(landPos, DisableOperateAndShow);
    }

    /// <summary>
    /// Opens the item acceleration form only if the player owns acceleration items that match this
    /// building's function type. Otherwise it shows a tip and keeps the menu open.
    /// </summary>
    void OnClickFast(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());
        PkgCS.ITEM_FUNC_TYPE funcType = SingleObj<ItemMgr>.Inst.GetBuildAccItemFuncType(mBuildInfo);
        List<ItemCell> itemList = SingleObj<ItemMgr>.Inst.GetAccItemsByFuncType(funcType, false);

        if (itemList.Count > 0)
        {
            OnClickClose(null);
            FormManager fMgr = MonoSingleton<FormManager>.Instance();
            fMgr.PushForm("ItemAccelerateForm", true);
            if (null != ItemAccelerateForm.Instance)
                ItemAccelerateForm.Instance.ShowAccForm(mBuildInfo);
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("没有可用于加速的道具"), null);
        }
    }

    void OnClickDtAcc(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());
        OnClickClose(null);
        ResDataSingleton<OreMgr>.Instance().OreDtAcc(mBuildInfo);
    }

    /// <summary>
    /// The false argument is passed unchanged to OreMgr, which handles the item acceleration.
    /// </summary>
    void OnClickItAcc(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());
        OnClickClose(null);
        ResDataSingleton<OreMgr>.Instance().OreItAcc(mBuildInfo, false);
    }

    /// <summary>
    /// Closes the menu, then opens the form or action for the building's type. Resource buildings
    /// request a harvest, and the last few types do nothing.
    /// </summary>
    void OnClickFunc(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (null == mBuildInfo)
            return;
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());
        OnClickClose(null);

        switch (mBuildInfo.Type)
        {
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY: //主城界面
                {
                    SingleObj<BoomValueMgr>.Inst.OpenBoomValueRankForm();
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY://研究院
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("CollegeForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL://医院
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("HospitalForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE://熔炉
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("UIForgingForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT://仓库
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("StorehouseForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN://许愿池
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("WishPoolForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD:
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                {
                    ResDataSingleton<OreMgr>.Instance().RequestHarvest(mBuildInfo, null);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE://战争学院
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("MapDetailForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP://修理工坊
                if (mBuildInfo.State == PkgCS.BUILDING_STATE_DEF.BUILDING_STATE_REPAIR)
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("当前已有装备正在修理中"), null);
                }
                else
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("WearFixForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARFORTRESS:
				{
					FormManager fMgr = MonoSingleton<FormManager>.Instance();
					fMgr.PushForm("GangFightListForm", true);
				}
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("MilitaryCampForm", true);
                    // Relies on PushForm having created the camp form, so that its Instance is set
                    // when the refresh is called.
                    MilitaryCampForm.Instance.RefreshCampsInfo(0);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("ReinforcementsInfoForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SHOP:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("StoreForm", true);
					StoreForm.Instance.ShowStore(STORE_TYPE.ST_NORMAL, true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TAVERN://酒馆
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("LotteryForm", true);
					Assets.Scripts.UI.LotteryForm.Instance.ShowLotteryInfo();
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WATCHTOWER:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MARKET:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_GANG:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TASKCENTER:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SILVER:
                break;
        }
    }

    /// <summary>
    /// Only the embassy has a second function, the help form. The menu closes for every type.
    /// </summary>
    void OnClickFuncTwo(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (null == mBuildInfo)
            return;
        OnClickClose(null);
        PkgCS.BUILDING_TYPE_DEF type = mBuildInfo.Type;
        switch (type)
        {
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("GangHelpForm", true);
                }
                break;
        }

    }

    /// <summary>
    /// Opens the detail form for the building's type. Several forms get the building through
    /// SetBuildInfo right after PushForm, which relies on their Instance being set by then. Unlike
    /// other handlers, it leaves this menu open.
    /// </summary>
    void OnClickDetail(GameObject btn)
    {
        if (null == mBuildInfo)
            return;
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType()); 
        switch (mBuildInfo.Type)
        {
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY: //主城界面
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("CastleDetailForm", true);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_ABSTUDY://研究院
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("CLGDetailForm", true);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FURNACE://熔炉
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("UIForgingDetailForm", true);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_HOSPITAL://医院
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("ClinicDetailForm", true);
                    SchoolFieldDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_DEPOT://仓库
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("StorehouseDetailForm", true);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_TREVIFOUNTAIN://许愿池
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("WishPoolDetailForm", true);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDINT_TYPE_METAL:
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_CRYSTAL:
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WOOD: 
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_FARMLAND:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("OreDetailForm", true);
                    OreDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARCOLLEGE://战争学院
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("MapResearchDetailForm", true);
                    MapResearchDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WORKSHOP://损坏装备修理工坊
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("CLGWearDetailForm", true);
                    CLGWearDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WARFORTRESS:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("WarHallDetailForm", true);
                    WarHallDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_EMBASSY:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("EmbassyDetailForm", true);
                    EmbassyDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;
            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_PLAYGROUND:
                {
                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("MilitaryInstituteDetailForm", true);
                    MilitaryInstituteDetailForm.Instance.SetBuildInfo(mBuildInfo);
                }
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_WATCHTOWER:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MARKET:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_GANG:
                break;

            case PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_SILVER:
                break;
        }
    }

    public void OnClickDelete(GameObject btn)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.
            Instance().GetLangString("确定拆除该建筑?"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), BuildDelete);
    }

    /// <summary>
    /// Confirm callback of the delete button. It sends a delete for this slot using the type from
    /// mConfig, so mConfig must still be set when the dialog is confirmed.
    /// </summary>
    void BuildDelete(MessageBox messgaeBox = null)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq csBuildingOperationReq = req.stBody.stCSBuildingOperationReq;
        csBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_DELETE;

        PkgCS.CSLandBlock csLandBlock = new PkgCS.CSLandBlock();
        csLandBlock.bLandType = (byte)mConfig.wType;
        csLandBlock.iLandPostion = landPos;
        csBuildingOperationReq.stLandInfo.stLandBlock = csLandBlock;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnBuildOPRes);
    }

    //关闭界面
    public void OnClickClose(GameObject button)
    {
        HideOutFiger();
        SafeClose(FormType.FORM_TYPE_CITYBUILD);
        IsStatrtCalculateEndTime = false;
    }

    /// <summary>
    /// Pops the form only when it is on top. When a building was being placed, it removes the
    /// preview.
    /// </summary>
    void OnClickBack(GameObject button)//点击右上角返回按钮
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();

        lastModel = string.Empty;

        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
            SingleObj<CityMgr>.Inst.BuildTest(meshParent, "", false);
    }

    /// <summary>
    /// Ends move mode: closes the form if it is on top and tells CityMgr the move is finished.
    /// </summary>
    void OnClickCloseMove(GameObject button)//左边对号
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
            MonoSingleton<FormManager>.Instance().PopForm();

        SingleObj<CityMgr>.Inst.BuildMoveDone();
    }

    #endregion

    #region 一些工具函数

    /// <summary>
    /// Loads the wheel entry's config into mConfig, rebuilds the panel, and previews the model on
    /// the slot only when it differs from the last one. An unknown index leaves mConfig unchanged
    /// because TryGetValue fails.
    /// </summary>
    void ShowBuild(uint index)
    {
        if (mBuildUpCfgs.TryGetValue(index, out mConfig))
        {
            bUpDateNeed = false;
            ShowBuildInfo();

            string model = StringUtility.UTF8BytesToString(mConfig.szModel);
            if (model != lastModel)
            {
                lastModel = model;
                SingleObj<CityMgr>.Inst.BuildTest(meshParent, model, true);
            }
        }
    }

    /// <summary>
    /// Adds one requirement row by cloning the template at y = index × -50, so row 3 sits at -150.
    /// Resource icons use their sprite. Other items are drawn in an equipment slot at 0.4 scale
    /// with the base sprite hidden. Met rows are green with one mark and unmet rows red with
    /// another. str names the button and picks its caption, and an empty str hides the button.
    /// </summary>
    void CreateNeed(BaseItemData itemData, string sInfo, bool Mark, int index, string str = "")
    {
        GameObject goItem = gNeed.transform.FindChild("List").FindChild("Icon").gameObject;

        GameObject sprite = Instantiate(goItem) as GameObject;
        sprite.transform.parent = goItem.transform.parent;
        sprite.transform.localRotation = Quaternion.Euler(Vector3.zero);
        sprite.transform.localPosition = new Vector3(0, index * -50, 0);
        sprite.transform.localScale = Vector3.one;
        sprite.SetActive(true);
        sprite.name = index.ToString();
        UISprite mTexture = sprite.GetComponent<UISprite>();
        if (itemData is ResItemData)
        {
            mTexture.enabled = true;
            mTexture.spriteName = itemData.GetIconSpriteName();
        }
        else
        {
            UIEquipmentSlot mEquipmentSlot = SingleObj<ItemMgr>.Inst.GetEquipmentSlot(sprite, Vector3.zero, 0.4f);
            mEquipmentSlot.SetItemData(itemData);
            mEquipmentSlot.Dirty();
            mTexture.enabled = false;
        }

        // Keeps the atlas sprite's aspect ratio at the row's width. A width of 40 with an 80 × 100
        // atlas sprite gives a scale of 0.5 and a height of 50.
        float scale = mTexture.width * 1f / mTexture.GetAtlasSprite().width;
        mTexture.height = (int)(scale * mTexture.GetAtlasSprite().height);

        if (Mark)
        {
            sprite.transform.FindChild("Info").GetComponent<UILabel>().text = ("[9FD951]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(sInfo) + "[-]");
            sprite.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = "interface_021_yuren";
        }
        else
        {
            sprite.transform.FindChild("Info").GetComponent<UILabel>().text = ("[FF4E4E]" + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(sInfo) + "[-]");
            sprite.transform.FindChild("Mark").GetComponent<UISprite>().spriteName = "interface_021_xukong";
        }

        GameObject btn = sprite.transform.FindChild("Btn").gameObject;
        if (!string.IsNullOrEmpty(str))
        {
            // The raw str is stored as the button's name before str is replaced by the caption,
            // because OnClickNeedBtn dispatches on the name.
            btn.name = str;
            btn.SetActive(true);

            // This check is followed by a separate if chain, not an else, so a skip row also
            // reaches the final else, which sets the same jump caption.
            if (str.StartsWith("skip_"))
            {
                if (Mark)
                {
                    btn.SetActive(false);
                }
                else
                {
                    str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("跳转");
                    btn.GetComponent<UISprite>().spriteName = "interface_614";
                }

            }
            // 道具不足时显示购买按钮
            if (str.StartsWith("item_"))
            {
                if (Mark)
                {
                    btn.SetActive(false);
                }
                else
                {
                    // An unmet item makes the time-build button shake the buy buttons instead of
                    // sending a request.
                    needShakeBtn = true;
                    shakeBtns.Add(btn);

                    str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("购买");
                    btn.GetComponent<UISprite>().spriteName = "interface_614";
                }
            }
            else if (str == "More")
            {
                str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获取更多");
                btn.GetComponent<UISprite>().spriteName = "interface_614";
            }
            else if (str == "Fast")
            {
                str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("加速");
                btn.GetComponent<UISprite>().spriteName = "interface_613";

                // The Fast and Free rows register their text label so Update can rewrite the
                // remaining time every frame.
                bulidEndTimeLabel = sprite.transform.FindChild("Info").GetComponent<UILabel>();
            }
            else if (str == "task")
            {
                str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("升级");
                btn.GetComponent<UISprite>().spriteName = "interface_614";
            }
            else if (str == "Free")
            {
                str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("免费");
                btn.GetComponent<UISprite>().spriteName = "interface_615";
                // The Free button is shaken as well. ShowBuildInfo sets needShakeBtn for this
                // case.
                shakeBtns.Add(btn);

                bulidEndTimeLabel = sprite.transform.FindChild("Info").GetComponent<UILabel>();
            }
            else //其他前置建筑需求和vip等级，跳转
            {
                str = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("跳转");
                btn.GetComponent<UISprite>().spriteName = "interface_614";
            }

            btn.transform.FindChild("Txt").GetComponent<UILabel>().text = "[b]" + str + "[-]";
            UIEventListener.Get(btn).onClick = OnClickNeedBtn;
        }
        else
            btn.SetActive(false);
            
    }

    /// <summary>
    /// Acts on a requirement row's button by its name: Fast, More, task and Free are fixed names,
    /// item_ and skip_ carry ids, and anything else is a building type number.
    /// </summary>
    void OnClickNeedBtn(GameObject button)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        if (button.name == "Fast")
        {
            // Same diamond formula as the done button, applied to the busy building. bUpDateNeed
            // makes the reply refresh the panel instead of closing it.
            long time = mConstructing.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
            double v = Math.Ceiling(time * SingleObj<CityMgr>.Inst.CityConfig.fRatioDiamond);
            bUpDateNeed = true;
            MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("工人正在建造中,确定花费[465AE1]{0}钻石[-]立即完成？"), v), 
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null,
                ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), FastLvupOtherBuild);
        }
        else if (button.name == "More")
        {
            FormManager fMgr = MonoSingleton<FormManager>.Instance();
            fMgr.PushForm("StorehouseForm", true);
        }
        else if (button.name == "task")
        {
            // Does nothing when the task form is already on top, so repeated taps do not stack it.
            if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(FormType.FORM_TYPE_TASK))
            {
                return;
            }
			MonoSingleton<LuaManager>.Instance().EndTutorial();
			MonoSingleton<LuaManager>.Instance().TriggerTutorial(20);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            FormManager fMgr = MonoSingleton<FormManager>.Instance();
            fMgr.PushForm("TaskForm", true);
            TaskForm.Instance.ShowTask(PkgCS.TASK_TYPE.TASK_TYPE_DALIY);
        }
        else if (button.name == "Free")
        {
            OnFreeClick();
        }
        else
        {
            string[] sl;

            if (button.name.StartsWith("item_"))
            {
                // The name is item_, id, count. The shop opens with quantity choices 1, 10, 100
                // and 1000, the needed count, and ShowBuildInfo as the callback that refreshes the
                // panel after a purchase. A name that does not parse is dropped silently by the
                // catch.
                sl = button.name.Split('_');

                if (sl.Length == 3)
                {
                    try
                    {
                        ushort type = (ushort)int.Parse(sl[1]);
                        ushort count = (ushort)int.Parse(sl[2]);

                        FormManager fMgr = MonoSingleton<FormManager>.Instance();
                        fMgr.PushForm("ItemShopForm", true);
                        ItemShopForm.Instance.SetItemType(type, new ushort[]{ 1, 10, 100, 1000 }, count, ShowBuildInfo);
                    }
                    catch (System.Exception)
                    { }
                }
            }
            else
            {
                sl = button.name.Split('_');

                if ("skip" == sl[0])
                {
                    // Opens the level map at the stage's difficulty with the stage selected. A
                    // stage without config does nothing.
                    ushort Levelid = ushort.Parse(sl[1]);

                    ResLevelCryptoConfig LevelConfig = ResDataSingleton<LevelDataManager>.Instance().GetLevelConfig(Levelid);
                    if (null == LevelConfig)
                    {
                        return;
                    }

                    FormManager fMgr = MonoSingleton<FormManager>.Instance();
                    fMgr.PushForm("LevelMapForm", true);

                    LevelMapForm.Instance.ChangeToModel(LevelConfig.Difficulty);
                    LevelMapForm.Instance.ShowLevelMap(Levelid, true);
                }
                else
                {
                    // A building type number. The camera goes to the existing building, else to
                    // the highest-level one of that type, else to an empty slot that fits it. In
                    // the empty-slot case assSuggestType is set so the wheel there preselects this
                    // type. The placement preview is removed before moving, and if no target is
                    // found nothing happens.
                    ushort wTmpType = Convert.ToUInt16(button.name);
                    PkgCS.BUILDING_TYPE_DEF type = (PkgCS.BUILDING_TYPE_DEF)wTmpType;
                    BuildInfo info = SingleObj<CityMgr>.Inst.GetBuildInfo(type);
                    if (null != info)
                    {
                        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
                            SingleObj<CityMgr>.Inst.BuildTest(meshParent, "", false);

                        SingleObj<CityMgr>.Inst.MoveToBuild(info.Pos);
                    }
                    else
                    {
                        BuildInfo maxInfo = SingleObj<CityMgr>.Inst.GetMaxLevelBuild(type);

                        if (null != maxInfo)
                        {
                            if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
                                SingleObj<CityMgr>.Inst.BuildTest(meshParent, "", false);
                                                    
                            SingleObj<CityMgr>.Inst.MoveToBuild(maxInfo.Pos);

                        }
                        else
                        {
                            RESINFO.BuildConfig buildingConfig = SingleObj<CityMgr>.Inst.GetBuildConfig(wTmpType);

                            if (null != buildingConfig)
                            {
                                int pos = SingleObj<CityMgr>.Inst.GetBuildEmptyPos(buildingConfig.dwID);
                                if (pos > 0)
                                {
                                    if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
                                        SingleObj<CityMgr>.Inst.BuildTest(meshParent, "", false);

                                    SingleObj<CityMgr>.Inst.MoveToBuild(pos);
                                    SingleObj<CityMgr>.Inst.assSuggestType = (PkgCS.BUILDING_TYPE_DEF)buildingConfig.wType;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Checks the requirements first, then that the player has the diamonds for resources plus
    /// time. A castle upgrade that reaches the novice protection level asks for confirmation first.
    /// With protection at level 5, a castle at level 4 triggers the warning.
    /// </summary>
    void OnClickDiamondBuild(GameObject button)
    {
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        if (!canOP)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.
                        Instance().GetLangString("条件不满足!"), null);
        }
        else if ((resToDmd + timeToDmd) > Assets.Scripts.Common.Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.
                        Instance().GetLangString("您的钻石不足!"), null);
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            if (null != mBuildInfo && PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY == mBuildInfo.Type
                        && mBuildInfo.Level + 1 == ResDataSingleton<GlobalDataManager>.Instance().ResData.wNoviceProtectCastleLv)
            {
                MessageBoxManager.Instance.PopMsgBox("", 
                    string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认将城堡升级到{0}级，升级成功以后将取消你的新手保护状态."),
                    ResDataSingleton<GlobalDataManager>.Instance().ResData.wNoviceProtectCastleLv), "取消",
                    null, "确定", OnClickDiamondBuildOn);
            }
            else
                OnClickDiamondBuildOn();
        }

    }
    /// <summary>
    /// Shows the total diamond price rounded up and sends the request through FastBuild on confirm.
    /// </summary>
    void OnClickDiamondBuildOn(MessageBox mb = null)
    {
        MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("快速建造（升级）该建筑，需要花费[465AE1]{0}钻石[-]，是否确认？"), Math.Ceiling((resToDmd + timeToDmd))), 
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, 
            ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), FastBuild);
    }

    /// <summary>
    /// Sends the immediate version of the current operation. buildOP is switched to that variant so
    /// a later time build can switch it back. The request is sent without waiting and the form
    /// closes at once. For the castle, the shortcut bar's resource labels are told not to refresh
    /// immediately.
    /// </summary>
    void FastBuild(MessageBox messgaeBox = null)
    {
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq csBuildingOperationReq = req.stBody.stCSBuildingOperationReq;

        csBuildingOperationReq.bOp = (byte)buildOP;
        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_LVUP)
        {
            csBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_LVUP;
            buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_LVUP;//点击立即升级
        }
        else if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
        {
            csBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_CRT;
            buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_CRT;//立即建造
        }

        PkgCS.CSLandBlock csLandBlock = new PkgCS.CSLandBlock();
        csLandBlock.bLandType = (byte)mConfig.wType;
        csLandBlock.iLandPostion = landPos;
        csBuildingOperationReq.stLandInfo.stLandBlock = csLandBlock;

		if(null != mBuildInfo)
		{
			if(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY == mBuildInfo.Type)
			{
				ShortcutForm sfrom = SingleObj<FlyFormMannager>.Inst.FindShorcutForm();
				if(null != sfrom)
				    sfrom.RefreshResLabelRightNow = false;
			}
		}

        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref req, OnBuildOPRes, false);

        SafeClose(FormType.FORM_TYPE_CITYBUILD);
        IsStatrtCalculateEndTime = false;
    }

    /// <summary>
    /// Applies the same novice protection check as the diamond build before going on to
    /// OnClickTimeBuildOn.
    /// </summary>
    void OnClickTimeBuild(GameObject button)
    {
        if (null != mBuildInfo && PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY == mBuildInfo.Type
                && mBuildInfo.Level + 1 == ResDataSingleton<GlobalDataManager>.Instance().ResData.wNoviceProtectCastleLv)
        {
            MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("是否确认将城堡升级到{0}级，升级成功以后将取消你的新手保护状态."), 
                ResDataSingleton<GlobalDataManager>.Instance().ResData.wNoviceProtectCastleLv), "取消", 
                null, "确定", OnClickTimeBuildOn);
        }
        else
            OnClickTimeBuildOn(new MessageBox());
    }

    /// <summary>
    /// Builds with time. Buttons marked to shake are shaken instead, and unmet requirements show a
    /// tip. When GetWorkerId returns a non-zero id, the worker checks follow: with several workers,
    /// a negative id fails and a worker whose time runs out before the build ends is offered an
    /// extension. With one worker, hiring is offered. After that, missing resources open the
    /// purchase dialog, and otherwise the request is sent.
    /// </summary>
    void OnClickTimeBuildOn(MessageBox mb)
    {
        if (needShakeBtn)
        {
            foreach (GameObject btn in shakeBtns)
            {
                ShakeBtn(btn);
            }
            return;
        }
        MonoSingleton<LuaManager>.Instance().EndTutorial();
        if (!canOP)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.
                                        Instance().GetLangString("条件不满足!"), null);
        }
        else
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
            int id = SingleObj<CityMgr>.Inst.GetWorkerId();
            if (0 != id)
            {
                if (SingleObj<CityMgr>.Inst.WorkerList.Count > 1)
                {
                    if (id < 0)
                    {
                        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("条件不满足!"), null);
                        return;
                    }
                    else if (0 < id)
                    {
                        WorkerInfo workInfo;
                        if (SingleObj<CityMgr>.Inst.WorkerList.TryGetValue(id, out workInfo))
                        {
                            // A worker whose remaining time is shorter than the discounted build
                            // time cannot finish it, so extra days are offered.
                            long endTime = workInfo.EndTime - (long)HeartBeat.Instance.CurrentServerSec;
                            if (endTime < buildTime)
                            {
                                RESINFO.HireConfig hire = SingleObj<CityMgr>.Inst.CityConfig.astHireList[0];
                                if (null == hire)
                                    return;
                                string res = string.Empty;
                                if (hire.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_GOLD)
                                    res = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金币");
                                else if (hire.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_DIAMOND)
                                    res = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石");
                                long timedis = buildTime - endTime;
                                // Extra days are the gap in days plus one, truncated. A gap of
                                // 90000 seconds gives 1.04 + 1 = 2.04, so 2 days.
                                workDay = (uint)(timedis / 86400f + 1f);
                                // Daily price times days. A hire cost of 500 for 432000 seconds (5
                                // days) is 100 per day, so 2 days cost 200.
                                int price = (int)((float)hire.dwCostNum / ((float)hire.dwHireTime / 86400f) * workDay);
                                MessageBoxManager.Instance.PopMsgBox("", 
                                    string.Format(ResDataSingleton<MultiLangDataManager>.
                                                Instance().GetLangString("您之前所支付的钻石不足以让工人完成该建筑的建造（升级），是否确认再多花[465AE1]{0}{1}[-]，" +
                                                                        "让工人为你多工作[465AE1]{2}[-]天！\n工人剩余时间：{3}\n建筑建造（升级）时间：{4}"), 
                                        price, res, workDay, StringUtility.GetTimeString((int)endTime), StringUtility.GetTimeString((int)buildTime)), 
                                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, 
                                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), AddWorker);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    RESINFO.HireConfig hire = SingleObj<CityMgr>.Inst.CityConfig.astHireList[0];
                    if (null == hire)
                        return;
                    string res = string.Empty;
                    if (hire.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_GOLD)
                        res = hire.dwCostNum + "金币";
                    else if (hire.wCostType == (int)EM_CURRENCY_TYPE.CURRENCY_DIAMOND)
                        res = hire.dwCostNum + "钻石";

                    // Integer division gives whole days, for example 432000 / 86400 = 5.
                    workDay = hire.dwHireTime / 86400;
                    string textDesc = "是否确认花费[465AE1]" + res + "[-]雇佣该工人为你工作[465AE1]" + workDay + "[-]天！";
                    MessageBoxManager.Instance.PopMsgBox("", textDesc, "取消", null, "确定", AddWorker);
                    return;
                }
            }

            if (!bEnough)
            {
                // The missing resources can be bought for the rounded-up diamond price. Confirming
                // in ResMsgBoxForm sends the build through ImdBuild.
                string textDesc = "您的资源不足以建造（升级）该建筑，花费[465AE1]" + Math.Ceiling(resToDmd) + "钻石[-]可以补齐资源！是否确认这样做？\n缺少资源：";
                ShowMsg(textDesc, lackW, lackI, lackC, lackG, lackF);
            }
            else
            {
                // After an earlier diamond attempt changed buildOP to an immediate variant, the
                // time path restores the plain operation.
                if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_LVUP)
                {
                    buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_LVUP;
                }
                else if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_CRT)
                {
                    buildOP = PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE;
                }
                ImdBuild();
            }
        }
    }

    /// <summary>
    /// Confirm callback for hiring or extending a worker, sending workDay as the lease length. It
    /// sets bUpDateNeed so the reply refreshes the panel with the new worker state instead of
    /// closing the form.
    /// </summary>
    void AddWorker(MessageBox messgaeBox = null)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        bUpDateNeed = true;
        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq cSBuildingOperationReq = req.stBody.stCSBuildingOperationReq;

        cSBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_NPC_BUILD;//点击雇佣工人
        cSBuildingOperationReq.stLandInfo.stNPCWorker = new PkgCS.CSNPCWoker();
        cSBuildingOperationReq.stLandInfo.stNPCWorker.dwLeaseTime = workDay;
        cSBuildingOperationReq.stLandInfo.stNPCWorker.bNPCIndex = 1;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnBuildOPRes);
    }

    /// <summary>
    /// Shared by the shortage and cancel paths: opens ResMsgBoxForm with the five amounts, and its
    /// confirm calls ImdBuild with whatever buildOP currently holds.
    /// </summary>
    void ShowMsg(string str, int w, int i, int c,int g,int f)
    {
        FormManager fMgr = MonoSingleton<FormManager>.Instance();
        fMgr.PushForm("ResMsgBoxForm", true);
        ResMsgBoxForm.Instance.ShowMsg(str, w, i, c, g, f);

        ResMsgBoxForm.Instance.SetCallBack(null, ImdBuild);
    }

    /// <summary>
    /// Skips the request when there is no login id.
    /// </summary>
    void ImdBuild()
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        ImdBuild(true);
    }

    /// <summary>
    /// Sends buildOP unchanged for the selected slot, with the type taken from mConfig.
    /// </summary>
    void ImdBuild(bool comfire)
    {
        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq csBuildingOperationReq = req.stBody.stCSBuildingOperationReq;
        csBuildingOperationReq.bOp = (byte)buildOP;
        PkgCS.CSLandBlock csLandBlock = new PkgCS.CSLandBlock();
        csLandBlock.bLandType = (byte)mConfig.wType;
        csLandBlock.iLandPostion = landPos;
        csBuildingOperationReq.stLandInfo.stLandBlock = csLandBlock;

        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref req, OnBuildOPRes);
    }

    #endregion


    #region
    public GameObject outFiger = null;
    /// <summary>
    /// If the tip bubble for this slot is active, clicks it in place of the caller and returns
    /// true, so the caller can skip its own handling.
    /// </summary>
    public bool DoUpdateBefore(ushort pos)
    {
        bool isHandled = false;

        Transform root = MonoSingleton<FormManager>.Instance().UIRoot.transform;
        BuildingTips cityTips = Util.Get<BuildingTips>(root, "BuildingTips/" + pos);
        if (null != cityTips && cityTips.isActiveAndEnabled)
        {
            cityTips.OnClickTips(null);
            isHandled = true;
        }

        return isHandled;
    }

    
    /// <summary>
    /// Handles every building reply. A zero iRet is success. Cure and study replies get their own
    /// follow-up. Then the panel is refreshed when bUpDateNeed or a free finish is pending, and
    /// otherwise the form closes. Any other iRet shows a failure tip and keeps the form state.
    /// </summary>
    void OnBuildOPRes(CSMsgResult result, PkgCS.CSPKG msg)
    {
        if (null == msg)
            return;

        PkgCS.CSBuildingOperationRes rls = msg.stBody.stCSBuildingOperationRes;
        if (0 == rls.iRet)
        {
            if (rls.bOp == (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_CURE)//治疗
            {
				// Cures every unit whose id BuildDone cached before sending the request.
				foreach ( int id in SingleObj<ClinicMgr>.Inst.CacheClinicList)
				{
					TowerCard card = CardPack.GetOwnedTowerCard((uint)id);
					card.CureTower();
				}
				FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("您训练队列的所有英雄已训练完成!"),null);
            }

            if(buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_IMD_STUDY)
            {
                CollegeForm.PopTips(SingleObj<CollegeMgr>.Inst.LearningId);
            }

            // The building sound plays only for the plain level-up and create operations, not for
            // their immediate variants.
            if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_LVUP || buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
			{
				MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_building");
			}

            // bUpDateNeed takes priority over isFreeRequest. Each is cleared as it is used, so one
            // reply refreshes the panel only once.
            if (bUpDateNeed)
            {
                bUpDateNeed = false;
                ShowBuildInfo();
            }
            else
            {
                if (isFreeRequest)
                {
                    isFreeRequest = false;
                    ShowBuildInfo();
                    // After a free finish the panel stays open and the hint on the time-build
                    // button appears.
                    ShowOutFiger();
                }
                else
                {
                    HideOutFiger();
                    SafeClose(FormType.FORM_TYPE_CITYBUILD);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");

                    if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
                    {
                        // The preview is reloaded on the slot with lastModel before lastModel is
                        // cleared on the next line, so this order matters.
                        if (null != meshParent)
                            SingleObj<CityMgr>.Inst.BuildTest(meshParent, lastModel, true);
                    }

                    lastModel = string.Empty;
                }

                MonoSingleton<LuaManager>.Instance().EndTutorial();
                MonoSingleton<LuaManager>.Instance().TriggerTutorial(7, (int)GetFormType());
            }
        }
        else
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("条件不满足!!"), null);
            // Clearing lastModel makes the next ShowBuild reload the preview model.
            lastModel = string.Empty;
        }
    }
    #endregion

    /// <summary>
    /// Set by SendFresMessage just before sending and cleared when a successful reply refreshes the
    /// panel.
    /// </summary>
    bool isFreeRequest = false;

    /// <summary>
    /// Move-mode steps: 0 ends the move, 1 hides the action ring, shows the moving panel with a
    /// pick prompt and starts the move in CityMgr, and 2 changes the prompt to choose a
    /// destination.
    /// </summary>
    public void BuildMove(int type)
    {
        if (0 == type)
        {
            OnClickCloseMove(null);
        }
        else if (1 == type)
        {
            gOperate.SetActive(false);
            gMoving.SetActive(true);
            gMoving.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请选择一个需要移动的建筑");
            SingleObj<CityMgr>.Inst.BuildMove();
        }
        else if (2 == type)
        {
            gMoving.transform.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("请选择需要移动到的目的地");
            
        }
    }

    #region 建造数量限制
    /// <summary>
    /// When creating, canOP is lowered once the built count reaches the allowed count. With 2
    /// allowed and 2 built, creation is blocked.
    /// </summary>
    private void CanBuildByBuildCount()
    {
        if (buildOP == PkgCS.BUILDING_OP_DEF.BUILDING_OP_CREATE)
        { 
            if (!(SingleObj<CityMgr>.Inst.GetCanCreateNum(mConfig.wType) >
                        SingleObj<CityMgr>.Inst.GetBuildingNum(mConfig.wType)))
            {
                canOP = false;
            }
        }
    }
    #endregion

    #region 免费建造

    /// <summary>
    /// Building that the Free button finishes. It is set when a Free row is shown, and without it
    /// SendFresMessage sends nothing.
    /// </summary>
    BuildInfo canFreeUpBuildInfo = null;

    /// <summary>
    /// When true, the time-build button shakes the buttons in shakeBtns instead of building.
    /// ShowBuildInfo resets it, CreateNeed sets it for missing items, and OnFreeClick clears it.
    /// </summary>
    bool needShakeBtn = false;

    /// <summary>
    /// Cleared on each ShowBuildInfo and filled by CreateNeed with buy and Free buttons.
    /// </summary>
    List<GameObject> shakeBtns = new List<GameObject>();


    /// <summary>
    /// True when the remaining seconds are strictly below the free time for the player's current
    /// VIP level. With a free time of 300, 250 seconds is free but exactly 300 is not. Without a
    /// city config it returns false.
    /// </summary>
    private bool IsCreateNeedWithFree(long endtime)
    {

        long freeTime = 0;

        if (null != SingleObj<CityMgr>.Inst.CityConfig)
        {
            freeTime = SingleObj<CityMgr>.Inst.CityConfig.astVipFreeTime[PlayerVipInfo.CurrentVipLv].dwFreeTime;
            if (endtime < freeTime)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Clears the shake flag so the time-build button works normally again, then asks for the free
    /// finish.
    /// </summary>
    private void OnFreeClick()
    {
        needShakeBtn = false;
        SendFresMessage();
    }

    /// <summary>
    /// Sends the free finish for canFreeUpBuildInfo. isFreeRequest is set before sending so the
    /// reply refreshes the panel and shows the hint instead of closing.
    /// </summary>
    private void SendFresMessage()
    {
        if (null == canFreeUpBuildInfo)
            return;
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;

        PkgCS.CSPKG req = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);

        PkgCS.CSBuildingOperationReq csBuildingOperationReq = req.stBody.stCSBuildingOperationReq;
        csBuildingOperationReq.bOp = (int)PkgCS.BUILDING_OP_DEF.BUILDING_OP_FREE_IMD_BUILD;

        PkgCS.CSLandBlock csLandBlock = new PkgCS.CSLandBlock();
        csLandBlock.bLandType = (byte)canFreeUpBuildInfo.Type;
        csLandBlock.iLandPostion = canFreeUpBuildInfo.Pos;
        csBuildingOperationReq.stLandInfo.stLandBlock = csLandBlock;
        isFreeRequest = true;
        MonoSingleton<SSNetwork>.Instance().SendCSMsg(ref req, OnBuildOPRes, false);

    }

	/// <summary>
	/// Returns the highest depth among the UISprite components found in the scene. It returns 0
	/// when none is found or all depths are negative.
	/// </summary>
	int GetCurrentMaxDepth()
	{
		int iDepth = 0;
		UISprite[] sprs = FindObjectsOfType<UISprite>();
		foreach (UISprite spr in sprs)
		{
			if (spr.depth > iDepth) iDepth = spr.depth;
		}
		return iDepth;
	}

    /// <summary>
    /// Stops any running tween and resets rotation and scale before shaking, so repeated taps start
    /// from rest and do not accumulate offsets.
    /// </summary>
    private void ShakeBtn(GameObject btn)
    {
        if (null == btn)
            return;
        iTween.Stop(btn);
        btn.transform.localRotation = Quaternion.identity;
        btn.transform.localScale = Vector3.one;
        iTween.ShakeScale(btn, new Vector3(0.3f, 0.3f, 1f), 0.8f);
        iTween.ShakeRotation(btn, new Vector3(0, 0, 10), 0.8f);

    }

    /// <summary>
    /// Public hook that rebuilds the requirements panel with the current mConfig. It draws nothing
    /// after OnClose has cleared mConfig.
    /// </summary>
    public void RefreshInfo()
    {
        ShowBuildInfo();
    }


    void ShowOutFiger()
    {
        if (null == outFiger)
            return;
        outFiger.SetActive(true);

    }

    void HideOutFiger()
    {
        if (null == outFiger)
            return;
        outFiger.SetActive(false);
    }
    #endregion

    #region 建设倒计时
    /// <summary>
    /// The countdown's label is the most recent Fast or Free row text.
    /// </summary>
    UILabel bulidEndTimeLabel;
    /// <summary>
    /// Whole seconds of real time when the countdown started.
    /// </summary>
    long startCalculateEndTime;
    /// <summary>
    /// Server-side seconds still left when the countdown started. Update subtracts the real seconds
    /// that have passed since then.
    /// </summary>
    long buildEndTime = 0;
    #endregion
}
