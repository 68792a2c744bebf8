/*
 * Runs the main city scene as a level. On registration it measures a camera-to-ground offset
 * (`centerPos`) by raycasting. It then attaches a `DungeonCameraOrth` controller to "dragbox" and
 * either pushes the login form or moves the camera to the map centre. Once the city is shown,
 * `WaitShow` builds the city, sets `bStart` and registers `OnClick`. Clicks raycast the Actor
 * layer, pass tutorial target checks, and then go to ore-region unlocking, land and building
 * camera moves that end in `CityForm`, or the two-step move flow. That flow is `BuildMove`, then
 * `SelectMove`, then `Move`, then `OnBuildOPRes`, and it changes `CityMgr` positions. `pointTran`
 * and `ResourceRegionConfig` must be set before a camera move, because its completion callbacks
 * read them.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Common;
using PkgCS;

public class CityMap : BaseLevel// MonoBehaviour
{
    /// <summary>
    /// Duration passed to camera moves started by clicks, `MoveToBuild(name, Camsize)`,
    /// `MoveToCallBack` and `BuildMove`.
    /// </summary>
    float fMoveTime = 0.1f;
    /// <summary>
    /// Duration of the opening fly-in from the zoomed-out position to the map centre in
    /// `MoveCameraToDefault`.
    /// </summary>
    float fCamraAnimTime = 1.5f;

    /// <summary>
    /// Offset from a ground point to the camera, measured in `RegisterEvent`. Adding it to a
    /// target's position gives a camera position that puts the target where that ground hit was on
    /// screen. It stays zero if the measuring raycast misses.
    /// </summary>
    private UnityEngine.Vector3 centerPos;
    /// <summary>
    /// Transform of the last clicked or targeted object. `OpenUnLockOreAreaUI` and `OnCameraReach`
    /// read it when a camera move finishes, so it must be assigned before the move starts.
    /// </summary>
    UnityEngine.Transform pointTran = null;
    /// <summary>
    /// Ore region found for `pointTran`'s name, or null when the object is not a region.
    /// `OpenUnLockOreAreaUI` hands it to `OreAreaOpenForm`.
    /// </summary>
    RESINFO.ResResourceRegion ResourceRegionConfig = null;

    /// <summary>
    /// Camera controller added to "dragbox" only in `ChangeModel`'s non-login branch. Every
    /// camera-moving method here calls it, so that branch must have run first.
    /// </summary>
    DungeonCameraOrth cameraOp;

    /// <summary>
    /// Root whose children are lands and buildings named by their numeric position, for example
    /// "1001" or "2005".
    /// </summary>
    UnityEngine.GameObject gBuildList;
    /// <summary>
    /// Holds the "red" and "green" template markers plus the clones made from them, named
    /// "&lt;pos&gt;_R" and "&lt;pos&gt;_G". Clones are reused by name instead of being created
    /// again.
    /// </summary>
    UnityEngine.GameObject gPatchList;

    /// <summary>
    /// True while the player is moving a building. `OnClick` then sends Actor hits to `SelectMove`
    /// instead of the normal land handling.
    /// </summary>
    bool BuildMoveing = false;

    /// <summary>
    /// Move-flow step taken from `BUILD_OPSTATE_DEF`. `SelectMove` treats any value below 2 as
    /// picking the source and anything else as picking the destination.
    /// </summary>
    ushort moveState;
    /// <summary>
    /// Building chosen as the move source in `SelectMove`. It is read again by `Move` and
    /// `OnBuildOPRes`.
    /// </summary>
    BuildInfo resBuild;
    /// <summary>
    /// Building at the chosen destination. `Dictionary.TryGetValue` sets it to null when the
    /// destination lot is empty.
    /// </summary>
    BuildInfo desBuild;
    /// <summary>
    /// Camera orthographic size saved on a land click so `BackToPos` can restore it. A value of 0
    /// means there is nothing to restore.
    /// </summary>
    float lastSize;
    /// <summary>
    /// Position id of the chosen destination, sent to the server in `Move`.
    /// </summary>
    ushort destPos;

    public CityMap() : base(0)
    {
    }

    protected override void RegisterEvent()
    {
        // Blocks `OnClick` until `WaitShow` has built the city and shown the UI.
        this.bStart = false;
        this.gBuildList = UnityEngine.GameObject.Find(SAConst.MainCityBuildRoot);
        this.gPatchList = UnityEngine.GameObject.Find("buildpatch");
        if (null != UnityEngine.Camera.main)
        {
            // Settings are captured before the camera is temporarily placed for measuring and are
            // passed back to `SetCameraParam` afterwards.
            CameraData cameraParam = CameraData.GetCameraParam(UnityEngine.Camera.main);
            UnityEngine.Camera.main.transform.localPosition = new UnityEngine.Vector3(40f, 100f, 140f);
            UnityEngine.Camera.main.transform.localRotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(45f, -140f, 0f));
            UnityEngine.Camera.main.orthographic = true;
            UnityEngine.Camera.main.orthographicSize = 15f;
            // Measuring point at a quarter of the width and 40% of the height. On a 1920x1080
            // screen that is (480, 432), with z left at 0.
            UnityEngine.Vector3 screenPos = new UnityEngine.Vector2((float)UnityEngine.Screen.width * 0.25f, (float)UnityEngine.Screen.height * 0.4f);
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(screenPos);
            // Layer bit for "Default", which the ground is hit on both here and in `OnLandClick`.
            int groundMask = 1 << UnityEngine.LayerMask.NameToLayer("Default");
            UnityEngine.RaycastHit hitInfo;
            if (UnityEngine.Physics.Raycast(ray, out hitInfo, 3000f, groundMask))
            {
                // Camera position minus ground hit, taken at the fixed rotation and size 15 set
                // above.
                this.centerPos = UnityEngine.Camera.main.transform.position - hitInfo.point;
            }
            UnityEngine.Camera.main.orthographicSize = 20f;
            // The form stored in `handle` is closed during setup. `WaitShow` reopens it when it
            // finds it closed.
            if (null != handle)
            {
                handle.Close();
            }
            cameraParam.SetCameraParam(UnityEngine.Camera.main);

            // The field `bLoginModel` is passed in, so its value at registration decides between
            // the login form and the city camera setup.
            ChangeModel(bLoginModel);            
        }
        // Starts outside move mode. This resets `moveState` and hides every marker under
        // `gPatchList`.
        this.BuildMove(false);
        GangInfo.PackRefreshDelegate += this.OnRefreshGang;
        GangInfo.CheckMyGangDetailDelegate += this.OnCheckMyGang;
        GangInfo.RefreshNewApplicantsDelegate += this.OnCheckMyGangApplyList;
        // The applicant list is requested only for a player who has a gang id and a non-zero
        // title.
        if (GangInfo.GangId != 0u && GangInfo.GangTitle != 0u)
        {
            GangInfo.RequestGangApplyList();
        }
        UnityEngine.Time.timeScale = 1f;
    }


    /// <summary>
    /// The parameter only chooses whether to push `LoginState`. In the other path, the field
    /// `bLoginModel` chooses between an animated fly-in with all forms cleared and an instant jump
    /// to the map centre.
    /// </summary>
    public void ChangeModel(bool modle)
    {
        UnityEngine.Debug.Log("login changemodel 1");
        if (modle == true)
        {
            Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("LoginState");
        }
        else
        {
            UnityEngine.Debug.Log("login changemodel 2");
            var camObj = UnityEngine.GameObject.Find("dragbox");
            UnityEngine.Debug.Log("login changemodel 3");
            // Yaw -140 matches the camera's Y rotation, so the drag box and the view stay aligned.
            cameraOp = Util.Add<DungeonCameraOrth>(camObj);
            camObj.transform.localRotation = UnityEngine.Quaternion.Euler(0f, -140f, 0f);
            UnityEngine.Debug.Log("login changemodel 4");


            if (bLoginModel == true)
            {
                UnityEngine.Debug.Log("login changemodel 5");
                UnityEngine.Debug.Log("topform = " + MonoSingleton<FormManager>.Instance().IsTopmostFormByName("LoginState"));
                Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ClearAllForms();
                MoveCameraToDefault();
            }
            else
            {
                // When the centre object is missing, the camera is left where it is, but
                // `WaitShow` still runs below.
                UnityEngine.Transform tran = Util.Get<UnityEngine.Transform>(gBuildList.transform, mapCenterName);
                if (null != tran)
                {
                    UnityEngine.Camera.main.orthographic = true;
                    cameraOp.ResetCamera();
                    UnityEngine.Camera.main.transform.rotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(45f, -140f, 0f));
                    cameraOp.SetRotationY(45f, 45f);
                    cameraOp.vCameraDefault = tran.position;

                    // Instant placement. `WaitShow` is called straight after, unlike
                    // `MoveCameraTo`, which calls it only when the animation ends.
                    cameraOp.SetCameraTo(tran.position);
                }
                WaitShow();
            }
        }
    }



    /// <summary>
    /// Fly-in lasting `fCamraAnimTime` (1.5 s) toward the object named by `mapCenterName`.
    /// </summary>
    void MoveCameraToDefault()
    {
            MoveCameraTo(fCamraAnimTime, mapCenterName);
    }

    /// <summary>
    /// Starts fully zoomed out (size 70) at `vCameraMaxPos`, then animates toward `dest` and calls
    /// `WaitShow` on completion. If `dest` is not a direct child of `gBuildList`, no animation
    /// starts and `WaitShow` is not reached from here, so `bStart` stays false.
    /// </summary>
    void MoveCameraTo(float time, string dest)
    {
        UnityEngine.Camera.main.orthographic = true;
        UnityEngine.Camera.main.orthographicSize = 70;
        cameraOp.ResetCamera();

        UnityEngine.Camera.main.transform.rotation = UnityEngine.Quaternion.Euler(new UnityEngine.Vector3(45f, -140f, 0f));
        UnityEngine.Camera.main.transform.position = cameraOp.vCameraMaxPos;
        cameraOp.SetRotationY(45f, 45f);
        UnityEngine.Transform tran = Util.Get<UnityEngine.Transform>(gBuildList.transform, dest);
        if (null != tran)
        {
            cameraOp.vCameraDefault = tran.position;
            cameraOp.CameraStart(time, new DoneCallBack(WaitShow));
        }
    }

    /// <summary>
    /// Stops an `Animation` component on the main camera when one exists. It does nothing
    /// otherwise.
    /// </summary>
    void DisableCameraAnimation()
    {
        UnityEngine.Animation anim = UnityEngine.Camera.main.GetComponent<UnityEngine.Animation>();
        if (null != anim)
            anim.enabled = false;
    }

    /// <summary>
    /// Removes the click listener and the three `GangInfo` handlers that `WaitShow` and
    /// `RegisterEvent` added.
    /// </summary>
    protected override void UnRegisterEvent()
    {
        if (Assets.Scripts.Common.MonoSingleton<AppGame>.Instance() != null)
        {
            MonoSingleton<AppGame>.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, new InputCallback(this.OnClick));
        }
        GangInfo.PackRefreshDelegate -= this.OnRefreshGang;
        GangInfo.CheckMyGangDetailDelegate -= this.OnCheckMyGang;
        GangInfo.RefreshNewApplicantsDelegate -= this.OnCheckMyGangApplyList;
    }

    public void OnRefreshGang()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangListForm");
    }
    public void OnCheckMyGangApplyList(bool bShow)
    {
        if (GangInfo.GangId != 0u && GangInfo.GangTitle != 0u)
        {
        }
    }
    public void OnCheckMyGang()
    {
        MonoSingleton<FormManager>.Instance().PushForm("GangMainForm");
    }
    /// <summary>
    /// Finishing step of entering the city. Only after it runs do clicks take effect, because it
    /// sets `bStart` and registers `OnClick`.
    /// </summary>
    private void WaitShow()
    {
        // A leftover "CameraSwitch" form is popped only when it is the topmost form.
        if (Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().IsTopmostFormByName("CameraSwitch"))
            Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PopForm();
        // Reuses the form closed in `RegisterEvent` when there is one. Otherwise it pushes
        // "MainForm".
        if (null != handle && handle.IsClosed())
            handle.Open();
        else
            MonoSingleton<FormManager>.Instance().PushForm("MainForm");

        SingleObj<CityMgr>.Inst.BuildCity();

        this.bStart = true;

        if (MonoSingleton<AppGame>.Instance() != null)
        {
            MonoSingleton<AppGame>.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, new InputCallback(this.OnClick));
        }
        // Runs any callback waiting for city entry.
        if (null != SingleObj<CityMgr>.Inst.EnterCityCallBack)
            SingleObj<CityMgr>.Inst.EnterCityCallBack();
    }

    /// <summary>
    /// Gate for `OnClick`. It is set to true only by `WaitShow`.
    /// </summary>
    bool bStart = false;
    /// <summary>
    /// Set from outside before registration to request the login flow.
    /// </summary>
    public bool bLoginModel = false;

    /// <summary>
    /// Handles a click that did not move. Every path returns false. Only hits on the Actor layer
    /// within 3000 units are handled.
    /// </summary>
    public bool OnClick(UnityEngine.Vector2 clickpos)
    {
        if (!bStart) return false;

        if (null != UnityEngine.Camera.main)
        {
            // Any open city panel is closed first, whatever the click hits.
            if (CityForm.Instance != null)
                CityForm.Instance.OnClickClose(null);
            UnityEngine.Ray ray = UnityEngine.Camera.main.ScreenPointToRay(clickpos);
            UnityEngine.RaycastHit hitInfo;
            int actorMask = 1 << UnityEngine.LayerMask.NameToLayer("Actor");
            if (UnityEngine.Physics.Raycast(ray, out hitInfo, 3000f, actorMask))
            {
                pointTran = hitInfo.transform;

                //引导相关判断
                string corId = TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId);
                // An empty target means no tutorial restriction. Otherwise the hit object or its
                // first child must carry the target name. For example, with target "1003", a hit
                // object named "Tree" whose first child is "1003" is accepted.
                if (corId != "" && corId != pointTran.name)
                {
                    if (pointTran.childCount != 0)
                    {
                        if (corId != pointTran.GetChild(0).name)
                        {
                            return false;
                        }
                    }
                    else
                        return false;
                }
                // The repeatable tutorial applies the same name check, and both checks must pass.
                string repCorId = TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId);
                if (repCorId != "" && repCorId != pointTran.name)
                {
                    if (pointTran.childCount != 0)
                    {
                        if (repCorId != pointTran.GetChild(0).name)
                            return false;
                    }
                    else
                        return false;
                }

                // Any click that passes both checks ends the running tutorial step.
                MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();

                if (!BuildMoveing)
                {
                    // Objects found as ore regions go to the unlock flow. The camera moves there,
                    // keeping its current rotation, only when `OnAreaLockLandClick` returns true.
                    ResourceRegionConfig = ResDataSingleton<OreMgr>.Instance().GetResResourceRegionByForestName(pointTran.name);
                    if (ResourceRegionConfig != null)
                    {
                        if (ResDataSingleton<OreMgr>.Instance().OnAreaLockLandClick(ResourceRegionConfig, pointTran))
                            cameraOp.MoveCamera(hitInfo.transform.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, fMoveTime, new DoneCallBack(OpenUnLockOreAreaUI));
                    }
                    else
                    {
                        OnLandClick(hitInfo.transform);
                    }
                    
                }
                else
                    SelectMove(pointTran);
            }
        }
        return false;
    }

    /// <summary>
    /// 引导尝试解锁UI
    /// </summary>
    /// <param name="tra"></param>
    public void TryToUnlockAreaLand(UnityEngine.Transform tra)
    {
        // Does not update `pointTran` or `ResourceRegionConfig`, so the unlock form opens with
        // whatever values were last set.
        cameraOp.MoveCamera(tra.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, fMoveTime, new DoneCallBack(OpenUnLockOreAreaUI));

    }

    /// <summary>
    /// The land's name is parsed as a position id. `Convert.ToUInt16` throws for names that are not
    /// numbers or that are above 65535.
    /// </summary>
    public void OnLandClick(UnityEngine.Transform landTransform)
    {
        pointTran = landTransform;
        ushort id = Convert.ToUInt16(pointTran.name);
        BuildInfo build = null;
        // Saves the current view for `BackToPos` before any move changes it.
        lastSize = UnityEngine.Camera.main.orthographicSize;
        lastPos = UnityEngine.Camera.main.transform.position;
        if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(id, out build))
        {
            // Locked building types show an advertisement form with the texture "building_<type
            // number>" instead of opening the building.
            if (SingleObj<CityMgr>.Inst.IsBuildingLock(build.Type))
            {
                Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("AdvertisementForm");
                AdvertisementForm.Instance.SetTexture("building_" + (ushort)build.Type);
            }
            else
            {
                // Simple buildings handle their own click, and nothing else happens here.
                if (SingleObj<SimpleBuildingMgr>.Inst.IsSimpleBuildingClick(build.Type))
                {
                    return;
                }
                //经典模式点建筑判断               
                if (Singleton<PlayerGameInfo>.Instance().CurrentTutorialId != 0)
                {
                    var data = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialData(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId);
                    var triggerData = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialTriggerDataByTutorialId(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId);
                    if (data != null && triggerData != null)
                    {
                        // For free steps with `flagId` up to 200, the tutorial ends on any
                        // building click unless its command prefix is "drag2". For other steps, it
                        // ends only when the clicked building's name is the step's target.
                        if (data.free != 0 && triggerData.flagId <= 200)
                        {
                            var triggerName = TutorialUtil.GetTutorialCommandPrefix(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId);
                            if (triggerName != "drag2")
                            {
                                MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                            }
                            
                        }
                        else
                        {
                            var triggerName = TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentTutorialId);
                            if (triggerName == build.Name)
                            {
                                MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                            }
                        }
                    }
                }
                // The repeatable tutorial follows the same rules as the main one, but only when
                // its command prefix is not "drag2".
                if (Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId != 0)
                {
                    var triggerName = TutorialUtil.GetTutorialCommandPrefix(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId);
                    if (triggerName != "drag2")
                    {
                        var data = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialData(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId);
                        var triggerData = ResDataSingleton<TutorialDataManager>.Instance().GetTutorialTriggerDataByTutorialId(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId);
                        if (data != null && triggerData != null)
                        {
                            if (data.free!=0 && triggerData.flagId <= 200)
                            {
                                if (triggerName != "drag2")
                                {
                                    MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                                }
                            }
                            else
                            {
                                if (TutorialUtil.GetTutorialOperateTarget(Singleton<PlayerGameInfo>.Instance().CurrentRepeatableTutorialId) == build.Name)
                                {
                                    MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial();
                                }
                            }
                        }

                    }
                }

                // When `OreMgr` handles the click as ore, the camera stays put.
                if (!ResDataSingleton<OreMgr>.Instance().OnOreClick(build))
                {
                    UnityEngine.Vector3 curPos = UnityEngine.Camera.main.WorldToScreenPoint(pointTran.position);
                    curPos.z = 0;
                    UnityEngine.Vector3 screenPos = curPos;
                    // Clamps the building's screen point into a 150-pixel margin inside the form's
                    // screen bounds. For example, with a left edge at 0 and the building at x =
                    // 80, x becomes 150.
                    if (curPos.x < Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenBottomLeftPos.x + 150f)
                    {
                        curPos.x = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenBottomLeftPos.x + 150f;
                    }
                    else if (curPos.x > Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenTopRightPos.x - 150f)
                    {
                        curPos.x = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenTopRightPos.x - 150f;
                    }
                    if (curPos.y < Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenBottomLeftPos.y + 150f)
                    {
                        curPos.y = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenBottomLeftPos.y + 150f;
                    }
                    else if (curPos.y > Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenTopRightPos.y - 150f)
                    {
                        curPos.y = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().ScreenTopRightPos.y - 150f;
                    }
                    float moveDistance = UnityEngine.Vector3.Distance(screenPos, curPos);
                    // Pans only when clamping moved the point by more than 5 pixels. The example
                    // above moved it 70 pixels, so it pans.
                    if (moveDistance > 5f)
                    {
                        UnityEngine.RaycastHit hitPoint;
                        UnityEngine.Ray ray2 = UnityEngine.Camera.main.ScreenPointToRay(curPos);
                        int groundMask = 1 << UnityEngine.LayerMask.NameToLayer("Default");
                        if (UnityEngine.Physics.Raycast(ray2, out hitPoint, 3000f, groundMask))
                        {
                            SingleObj<CityMgr>.Inst.assSuggestType = BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID;
                            // Shifts the camera by the vector from the ground point under the
                            // clamped screen position to the building. This brings the building to
                            // that clamped position while keeping the zoom.
                            curPos = (pointTran.position - hitPoint.point) + UnityEngine.Camera.main.transform.position;
                            cameraOp.MoveCamera(curPos, lastSize, fMoveTime, new DoneCallBack(OnCameraReach));
                            // The new view becomes the one `BackToPos` returns to.
                            lastPos = curPos;
                        }
                    }
                    else
                    {
                        // A view already inside the margin is zoomed in to `maxOrthScale` only
                        // when it is wider than `maxOrthSize`. Otherwise the building form opens
                        // at once.
                        if (lastSize > DungeonCameraOrth.maxOrthSize)
                        {
                            cameraOp.Scroll = true;
                            cameraOp.destPosMoving = landTransform.position;
                            cameraOp.MoveCamera(cameraOp.CalCarPos(landTransform.position), DungeonCameraOrth.maxOrthScale, fMoveTime, new DoneCallBack(OnCameraReach));
                        }
                        else OnCameraReach();
                    }
                }
            }
        }
        else
        {
            // An empty lot with no building entry is framed using `centerPos`. Its form then opens
            // through `OnCameraReach`.
            SingleObj<CityMgr>.Inst.assSuggestType = BUILDING_TYPE_DEF.BUILDING_TYPE_INVALID;
            cameraOp.Scroll = true;
            cameraOp.MoveCamera(landTransform.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, fMoveTime, new DoneCallBack(OnCameraReach));
        }

    }

    UnityEngine.Vector3 lastPos = UnityEngine.Vector3.zero;
    /// <summary>
    /// Restores the view saved on the last land click, at most once. Setting `lastSize` to 0 marks
    /// it as used.
    /// </summary>
    public void BackToPos()
    {
        if (lastSize > 0f)
        {
            cameraOp.MoveCamera(lastPos, lastSize, fMoveTime, null);
            lastSize = 0f;
        }
    }

    /// <summary>
    /// Name of the object the camera starts on.
    /// </summary>
    string mapCenterName = "1001";
    /// <summary>
    /// Form closed during `RegisterEvent` and reopened by `WaitShow`.
    /// </summary>
    public Form handle = null;

    /// <summary>
    /// 视角切到某个建筑
    /// </summary>
    /// <param name="name"></param>
    /// <param name="Camsize"></param>
    public void MoveToBuild(string name, float Camsize = 15)
    {
        // `FindChild` looks only at direct children of the build root.
        UnityEngine.Transform dest = gBuildList.transform.FindChild(name);

        if (dest != null)
        {
            pointTran = dest;
            ResourceRegionConfig = ResDataSingleton<OreMgr>.Instance().GetResResourceRegionByForestName(pointTran.name);
            if (ResourceRegionConfig != null)
            {
                // Ore regions keep the current rotation and open the unlock form. Other objects
                // zoom to `Camsize` and open the building form.
                cameraOp.MoveCamera(dest.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, fMoveTime, new DoneCallBack(OpenUnLockOreAreaUI));
            }
            else
            {
                cameraOp.MoveCamera(dest.position + centerPos, Camsize, fMoveTime, new DoneCallBack(OnCameraReach));

            }         
        }
    }

    /// <summary>
    /// 视角切到某个建筑
    /// </summary>
    /// <param name="name"></param>
    /// <param name="time"></param>
    /// <param name="camsize"></param>
    public void MoveToBuild(string name, float time, float camsize)
    {
        // Same targeting as the overload above, but with a caller-given duration and no callback.
        // No form opens when the move ends.
        UnityEngine.Transform dest = gBuildList.transform.FindChild(name);

        if (dest != null)
        {
            pointTran = dest;
            ResourceRegionConfig = ResDataSingleton<OreMgr>.Instance().GetResResourceRegionByForestName(pointTran.name);
            if (ResourceRegionConfig != null)
            {
                //引导点击UI关闭
                cameraOp.MoveCamera(dest.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, time, null);
            }
            else
            {
                cameraOp.MoveCamera(dest.position + centerPos, camsize, time, null);
            }                                   
        }
    }

    /// <summary>
    /// 引导专属相机控制视角
    /// </summary>
    /// <param name="destination"></param>
    /// <param name="time"></param>
    /// <param name="camsize"></param>
    public void MoveToBuildAndTrigger(string destination, float time, float camsize)
    {
        UnityEngine.Transform dest = null;
        // Searches every descendant, including the root itself. When several objects share the
        // name, the last one found is used.
        var trans = gBuildList.GetComponentsInChildren<UnityEngine.Transform>();
        foreach (var tran in trans)
        {
            if (tran.name == destination)
            {
                dest = tran;
            }
        }

        if (dest != null)
        {
            pointTran = dest;
            ResourceRegionConfig = ResDataSingleton<OreMgr>.Instance().GetResResourceRegionByForestName(pointTran.name);
            if (ResourceRegionConfig != null)
            {
                // Both branches end the current tutorial step when the camera arrives and then
                // call `TriggerTutorial` with 30 and 15.
                cameraOp.MoveCamera(dest.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, time, new DoneCallBack(() => { MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial(); MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(30, 15); }));
            }
            else
            {
                cameraOp.MoveCamera(dest.position + centerPos, camsize, time, new DoneCallBack(() => { MonoSingleton<LuaFramework.LuaManager>.Instance().EndTutorial(); MonoSingleton<LuaFramework.LuaManager>.Instance().TriggerTutorial(30, 15); }));
            }
        }
    }


    public void MoveToCallBack(int index, DoneCallBack call)
    {
        // The index is used as the child's name, for example 2005 becomes "2005". The supplied
        // callback runs on arrival.
        UnityEngine.Transform dest = gBuildList.transform.FindChild((index).ToString());

        if (dest != null)
        {
            pointTran = dest;
            cameraOp.MoveCamera(dest.position + centerPos, UnityEngine.Camera.main.transform.localRotation.eulerAngles, 21, fMoveTime, call);
        }
    }

    /// <summary>
    /// Two-step pick driven by `moveState`. The first call marks the source red and marks valid
    /// lots in its area green. The second call checks the destination and asks for confirmation.
    /// </summary>
    public void SelectMove(UnityEngine.Transform tran)
    {
        UnityEngine.GameObject rRes = gPatchList.transform.FindChild("red").gameObject;
        UnityEngine.GameObject rGreen = gPatchList.transform.FindChild("green").gameObject;
        ushort id = Convert.ToUInt16(tran.name);
        ushort canSelect = (ushort)BUILD_OPTYPE_DEF.OPTYPE_MOVE;
        if (moveState < 2)
        {
            // Hides every marker so only this pick's markers show.
            for (int i = 0; i < gPatchList.transform.childCount; i++)
                gPatchList.transform.GetChild(i).gameObject.SetActive(false);
            if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(id, out resBuild))
            {
                // Only buildings whose `OpType` has the move bit can be picked as a source.
                if ((resBuild.OpType & canSelect) == canSelect)
                {
                    UnityEngine.GameObject destObj = null;
                    UnityEngine.Transform red = gPatchList.transform.FindChild(resBuild.Pos + "_R");
                    if (red == null)
                    {
                        destObj = UnityEngine.GameObject.Instantiate(rRes) as UnityEngine.GameObject;
                        destObj.transform.parent = gPatchList.transform;
                        destObj.transform.position = new UnityEngine.Vector3(tran.position.x, tran.position.y + 0.2f, tran.position.z);
                        destObj.transform.localScale = UnityEngine.Vector3.one * 1.5f;
                        destObj.name = resBuild.Pos + "_R";
                    }
                    else destObj = red.gameObject;
                    destObj.SetActive(true);

                    UnityEngine.Transform tran2 = null;
                    ushort m_destpos = 0;
                    BuildInfo lotBuild = null;
                    bool select = true;
                    // Scans lots numbered Area*1000+1 upward, for example 2001, 2002 and so on for
                    // area 2. It stops at the first id with no object or whose land is not open.
                    for (int i = 1; i < 999; i++)
                    {
                        m_destpos = (ushort)(resBuild.Area * 1000 + i);
                        tran2 = gBuildList.transform.FindChild(m_destpos.ToString());
                        if (tran2 != null && ResDataSingleton<OreMgr>.Instance().isLandOpen(m_destpos, resBuild.Area))
                        {
                            select = true;
                            // Empty lots are always valid targets. Occupied lots are valid only
                            // when their building also has the move bit.
                            if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(m_destpos, out lotBuild))
                                select = (lotBuild.OpType & canSelect) == canSelect;
                            if (select)
                            {
                                red = gPatchList.transform.FindChild(m_destpos + "_G");
                                if (red == null)
                                {
                                    destObj = UnityEngine.GameObject.Instantiate(rGreen) as UnityEngine.GameObject;
                                    destObj.transform.parent = gPatchList.transform;
                                    destObj.transform.position = new UnityEngine.Vector3(tran2.position.x, tran2.position.y + 0.2f, tran2.position.z);
                                    destObj.transform.localScale = UnityEngine.Vector3.one * 1.5f;
                                    destObj.name = m_destpos + "_G";
                                }
                                else destObj = red.gameObject;
                                destObj.SetActive(true);
                            }
                        }
                        else
                        {
                            break;
                        }
                    }


                    // Later clicks are now treated as destination picks.
                    moveState = (ushort)BUILD_OPSTATE_DEF.OPSTATE_SELECT_DEST;
                    if (CityForm.Instance != null)
                        CityForm.Instance.BuildMove(moveState);
                }
            }
        }
        else
        {
            // Tapping a building without the move bit returns here and leaves the flow waiting for
            // another destination.
            destPos = id;
            if (SingleObj<CityMgr>.Inst.BuildInfoList.TryGetValue(id, out desBuild))
            {
                if (!((desBuild.OpType & canSelect) == canSelect))
                    return;
            }

            // The destination must be in the source's area, using integer division (2007 / 1000 =
            // 2). Otherwise nothing happens.
            if (destPos / 1000 == resBuild.Area)
            {
                if (CityForm.Instance != null)
                    CityForm.Instance.BuildMove(0);

                // Shows the configured diamond cost. Only the confirm button calls `Move`.
                MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("移动目标建筑需要花费[465AE1]{0}[-]钻石，是否确定？"), SingleObj<CityMgr>.Inst.CityConfig.dwMoveCost),
                    ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), new Response(Move), false);
            }
        }
    }

    /// <summary>
    /// Sends the move request only when a login id is present. An empty destination is sent with
    /// the source's type.
    /// </summary>
    void Move(MessageBox messgaeBox = null)
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID)) return;
        PkgCS.CSPKG msg = ssProtocolUtility.BuildCSPKG(PkgCS.CSCMDID.CS_BUILDING_OPERATION_REQ);
        PkgCS.CSBuildingOperationReq req = msg.stBody.stCSBuildingOperationReq;
        req.stLandInfo.stMovingData = new CSLandMoveingData();
        req.stLandInfo.stMovingData.stSrcLandBlock.bLandType = (byte)resBuild.Type;
        req.stLandInfo.stMovingData.stSrcLandBlock.iLandPostion = resBuild.Pos;
        if (desBuild != null)
            req.stLandInfo.stMovingData.stDstLandBlock.bLandType = (byte)desBuild.Type;
        else
            req.stLandInfo.stMovingData.stDstLandBlock.bLandType = (byte)resBuild.Type;
        req.stLandInfo.stMovingData.stDstLandBlock.iLandPostion = destPos;
        req.bOp = (byte)CS_BUILDING_OP_DEF.CS_BUILDING_OP_MOVE;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, new CSMsgDelegate(OnBuildOPRes));
    }
    /// <summary>
    /// Only money or diamond errors show a tip. Other non-OK codes are ignored.
    /// </summary>
    void OnBuildOPRes(CSMsgResult result, CSPKG msg)
    {
        if (msg == null) return;
        PkgCS.CSBuildingOperationRes res = msg.stBody.stCSBuildingOperationRes;
        if (res.iRet == (int)RESULT_DEF.RESULT_NOT_ENOUGH_MONEY || res.iRet == (int)RESULT_DEF.RESULT_NOT_ENOUGH_DIAMOND)
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"));
        else if (res.iRet == (int)RESULT_DEF.RESULT_OK)
        {
            // Swaps the two buildings. The destination building takes the source's old position
            // before `resBuild.Pos` changes. For example, source 2003 and target 2007 end up with
            // the target at 2003 and the source at 2007. With no target building, the source's old
            // entry is removed.
            ResDataSingleton<OreMgr>.Instance().OnBuildChangePos(resBuild.Pos, destPos);
            if (desBuild != null)
            {
                desBuild.Pos = resBuild.Pos;
                SingleObj<CityMgr>.Inst.UpdateBuildInfo(desBuild);
                SingleObj<CityMgr>.Inst.UpdateCity(desBuild.Pos);
            }
            else
            {
                SingleObj<CityMgr>.Inst.BuildInfoList.Remove(resBuild.Pos);
                SingleObj<CityMgr>.Inst.UpdateCity(resBuild.Pos);
            }
            resBuild.Pos = destPos;
            SingleObj<CityMgr>.Inst.UpdateBuildInfo(resBuild);
            SingleObj<CityMgr>.Inst.UpdateCity(resBuild.Pos);
        }
    }
    /// <summary>
    /// Enters or leaves move mode. Leaving resets the step to idle and hides every marker. Entering
    /// starts source selection.
    /// </summary>
    public void BuildMove(bool bMove)
    {
        BuildMoveing = bMove;
        if (!BuildMoveing)
        {
            moveState = (ushort)BUILD_OPSTATE_DEF.OPSTATE_IDLE;
            for (int i = 0; i < gPatchList.transform.childCount; i++)
                gPatchList.transform.GetChild(i).gameObject.SetActive(false);
        }
        else
        {
            moveState = (ushort)BUILD_OPSTATE_DEF.OPSTATE_SELECT_SOURCE;
            {
                // Move mode uses a fixed overview: position (-48, 46, 98) and size 30.
                cameraOp.MoveCamera(new UnityEngine.Vector3(-48, 46, 98), 30, fMoveTime, null);
                UnityEngine.GameObject rGreen = gPatchList.transform.FindChild("green").gameObject;
                UnityEngine.GameObject destObj = null;
                // Marks every movable building that has an object in the scene in green. Markers
                // are placed 0.2 units above it at 1.5x scale, reusing clones by name.
                foreach (var build in SingleObj<CityMgr>.Inst.BuildInfoList.Values)
                {
                    ushort canSelect = (ushort)BUILD_OPTYPE_DEF.OPTYPE_MOVE;
                    if ((build.OpType & canSelect) == canSelect)
                    {
                        UnityEngine.Transform dest = gBuildList.transform.FindChild(build.Pos + "");
                        if (dest != null)
                        {
                            UnityEngine.Transform green = gPatchList.transform.FindChild(build.Pos + "_G");
                            if (green == null)
                            {
                                destObj = UnityEngine.GameObject.Instantiate(rGreen) as UnityEngine.GameObject;
                                destObj.transform.parent = gPatchList.transform;
                                destObj.transform.position = new UnityEngine.Vector3(dest.position.x, dest.position.y + 0.2f, dest.position.z);
                                destObj.transform.localScale = UnityEngine.Vector3.one * 1.5f;
                                destObj.name = build.Pos + "_G";
                            }
                            else destObj = green.gameObject;
                            destObj.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Callback after a camera move to an ore region. It plays a sound and opens the unlock form
    /// for `ResourceRegionConfig` and `pointTran`.
    /// </summary>
    void OpenUnLockOreAreaUI()
    {
        Assets.Scripts.Common.MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");
        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("OreAreaOpenForm", true);
        if (OreAreaOpenForm.Instance != null)
            OreAreaOpenForm.Instance.SetAreaInfo(ResourceRegionConfig, pointTran);
    }
    /// <summary>
    /// Callback after a land or building move. If `CityMgr` starts a free action for the object's
    /// name, no form opens. Otherwise `CityForm` is shown for `pointTran`.
    /// </summary>
    void OnCameraReach()
    {
        if (SingleObj<CityMgr>.Inst.ActiveFreeAction(pointTran.name)) return;

        Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().PushForm("CityForm");
        if (CityForm.Instance != null)
            CityForm.Instance.ShowBuildForm(pointTran);
    }

    /// <summary>
    /// State-machine setup only fills in the level information through the base implementation.
    /// </summary>
    public override void InitFSM()
    {
        InitLevelInfo();
    }

    public override void ClearLevelInfo()
    {
        base.ClearLevelInfo();
    }

    protected override void InitLevelInfo(bool isMyself = true)
    {
        base.InitLevelInfo(isMyself);
    }
}
