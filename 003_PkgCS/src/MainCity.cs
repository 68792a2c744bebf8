/*
 * Drives the main-city hub scene: a horizontal swipe orbits the camera around a center object
 * within a fixed yaw range, releasing lets it coast and slow down, and tapping a building collider
 * opens the matching form, loads a scene or sends a request. RegisterEvent must run first, because
 * it hooks the input handlers, the per-frame DoUpdate and the GangInfo callbacks, and it looks up
 * the center and signboard objects that the other methods read. The first DoUpdate then records
 * the camera's offset and facing, and DoDrag refuses input until that has happened. BeginDrag,
 * DoDrag and EndDrag share a small queue of recent (x, time) samples, from which EndDrag derives
 * LastSpeed; DoUpdate turns LastSpeed into decaying motion. Every camera move re-aims the
 * signboards.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Info;

/// <summary>
/// Orders cells by descending Quality because the arguments are compared in reverse, so a cell of
/// quality 5 sorts before one of quality 3.
/// </summary>
class ItemColorCompare : IComparer<ItemCell>
{
    #region IComparer 成员
    public int Compare(ItemCell cell1, ItemCell cell2)
    {
        return cell2.ItemObj.Quality.CompareTo(cell1.ItemObj.Quality);
    }

    #endregion
}


public class MainCity : BaseLevel
{
    /// <summary>
    /// Half-width of the yaw range in radians: 45 * PI / 360 = PI / 8, about 0.393 rad or 22.5
    /// degrees, so the camera can swing 45 degrees in total.
    /// </summary>
    private static float fRang = 45.0f * Mathf.PI / 360.0f;
    GameObject gCenter;
    /// <summary>
    /// Current yaw offset in radians from the pose recorded on the first DoUpdate; every writer
    /// clamps it to [-fRang, fRang].
    /// </summary>
    float fCount = 0;
    /// <summary>
    /// Camera position minus center position, captured once; rotating it about the Y axis by fCount
    /// and adding the center back gives the orbit position.
    /// </summary>
    Vector3 middleDir;
    Vector3 cameraDir;
    Vector2 startPos = Vector2.zero;
    /// <summary>
    /// Scales the release velocity, in pixels per second, into yaw speed; see EndDrag.
    /// </summary>
    float MaxSpeed = 0.0005f;
    float MaxAcc = 10f;
	int MaxSaveState = 3;
    /// <summary>
    /// Recent drag samples stored as (screen x, Time.time); PushDragInfo caps the queue at
    /// MaxSaveState + 1 = 4 entries.
    /// </summary>
    Queue<Vector2> dragInfos = new Queue<Vector2>();
    float stime;
    /// <summary>
    /// False until DoUpdate has captured middleDir and cameraDir; RegisterEvent resets it so the
    /// geometry is captured again each time the level registers.
    /// </summary>
    bool bInit;
    CameraRotation cameraRotation;

    GameObject maoxianzhimen_title;
    GameObject yuanzhenggang_title;
    GameObject jiuguan_title;
    GameObject dianfengzhizhan_title;
    GameObject jingjichang_title;
    GameObject wangzheshilian_title;
    GameObject youju_title;
    GameObject lianmengdating_title;
    GameObject shiguangshengdian_title;
	GameObject yelian_title;
    public WellFired.USSequencer sequence = null;
    GameObject lianmeng_reddot;

    public bool isMainFormReady;
    public MainForm mainform;

    public MainCity()
        : base(0)
    {

    }
    /// <summary>
    /// Drag handlers listen on layer EThrid and the tap handler on ESecond. GameObject.Find returns
    /// null for a missing name, and the red-dot lookup below dereferences the alliance title at
    /// once, so that object must exist in the scene.
    /// </summary>
    protected override void RegisterEvent()
    {
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
        AppGame.Instance().RegisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, ProcessClick);
        gCenter = GameObject.Find("center");
        maoxianzhimen_title = GameObject.Find("maoxianzhimen_title");
        yuanzhenggang_title = GameObject.Find("yuanzhenggang_title");
        jiuguan_title = GameObject.Find("jiuguan_title");
        dianfengzhizhan_title = GameObject.Find("dianfengzhizhan_title");
        jingjichang_title = GameObject.Find("jingjichang_title");
        wangzheshilian_title = GameObject.Find("wangzheshilian_title");
        youju_title = GameObject.Find("youju_title");
        lianmengdating_title = GameObject.Find("lianmengdating_title");
        shiguangshengdian_title = GameObject.Find("shiguangshengdian_title");
		yelian_title = GameObject.Find ("yelian_title");
        //还原剧情默认开始
        sequence = null;

        // The first child of the alliance title serves as a red dot; it stays hidden until
        // OnCheckMyGangApplyList shows it.
        lianmeng_reddot = lianmengdating_title.gameObject.transform.GetChild(0).gameObject;
        lianmeng_reddot.SetActive(false);

        // Runs before the first DoUpdate, so the signboards are aimed at the camera's starting
        // pose.
        SetSignboardDirection();
        SingletonObj<LevelMgr>.Get().LevelUpdateCallback += new LevelBaseUpdate(DoUpdate);
        bInit = false;

        //刷新工会成员之后需要刷新UI
        GangInfo.PackRefreshDelegate += new System.Action(OnRefreshGang);
        GangInfo.CheckMyGangDetailDelegate += new System.Action(OnCheckMyGang);
        GangInfo.RefreshNewApplicantsDelegate += new System.Action<bool>(OnCheckMyGangApplyList);

        // 如果我已经是一个工会成员 就请求一次入会申请列表
        if (GangInfo.GangId != 0 && GangInfo.GangTitle != 0)
        {
            // Only a member with a nonzero title asks for the apply list, and the delegates above
            // are attached before the request is sent.
            GangInfo.RequestGangApplyList();
        }

    }

    /// <summary>
    /// Mirrors RegisterEvent. Removing with a newly built delegate works because C# delegate
    /// equality compares target and method. The AppGame check skips the input unhooking when no
    /// instance exists.
    /// </summary>
    protected override void UnRegisterEvent()
    {
        if (AppGame.Instance() != null)
        {
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseDown, InputLayerJ2.EThrid, BeginDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseUp, InputLayerJ2.EThrid, EndDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseMove, InputLayerJ2.EThrid, DoDrag);
            AppGame.Instance().UnregisterEventListener(InputTypeJ2.EMouseNomoveUp, InputLayerJ2.ESecond, ProcessClick);
        }
        if (null != SingletonObj<LevelMgr>.Get().LevelUpdateCallback)
        {
            SingletonObj<LevelMgr>.Get().LevelUpdateCallback -= new LevelBaseUpdate(DoUpdate);
        }
        GangInfo.PackRefreshDelegate -= new System.Action(OnRefreshGang);
        GangInfo.CheckMyGangDetailDelegate -= new System.Action(OnCheckMyGang);
        GangInfo.RefreshNewApplicantsDelegate -= new System.Action<bool>(OnCheckMyGangApplyList);
    }

    //刷新工会之后要刷新界面
    public void OnRefreshGang()
    {
        FormManager.Instance().PushForm("GangListForm", true);
    }

    /// <summary>
    /// Shows or hides the alliance red dot only for a member with a nonzero title; for anyone else
    /// the flag is ignored and the dot keeps its state.
    /// </summary>
    public void OnCheckMyGangApplyList(bool bShow)
    {
       if (GangInfo.GangId != 0 && GangInfo.GangTitle != 0)
       { 
          lianmeng_reddot.SetActive(bShow);
       }
    }

    public void OnCheckMyGang()
    {
        FormManager.Instance().PushForm("GangMainForm", true);
    }

    /// <summary>
    /// Drops the oldest sample once more than MaxSaveState are held. Example: with 4 queued, the
    /// oldest is removed and the new sample brings the count back to 4.
    /// </summary>
    private void PushDragInfo(Vector2 info)
    {
        if(dragInfos.Count > MaxSaveState)
            dragInfos.Dequeue();
        dragInfos.Enqueue(info);
    }
    /// <summary>
    /// Starts a gesture: resets the reference point and the sample queue, stops coroutines on the
    /// CameraRotation component, and zeroes LastSpeed so coasting from the previous swipe stops at
    /// once.
    /// </summary>
    private bool BeginDrag(Vector2 coord)
    {
        if (!isMainFormReady)
        {
            return false;
        }
        startPos = coord;
        dragInfos.Clear();
        PushDragInfo(new Vector2(coord.x, Time.time));
        if (bInit && null!= cameraRotation)
            cameraRotation.StopAllCoroutines();
        LastSpeed = 0f;

        return true;
    }

    /// <summary>
    /// Converts the release into LastSpeed, which DoUpdate consumes on later frames; before the
    /// first DoUpdate no speed is set.
    /// </summary>
    private bool EndDrag(Vector2 coord)
    {
        if (!isMainFormReady)
        {
            return false;
        }

        if (bInit && null != cameraRotation)
        {
            if(dragInfos.Count > 0){
                // Dequeue returns the oldest queued sample, so the speed is averaged over up to
                // four recent moves rather than the last frame alone.
                Vector2 lastInfo = dragInfos.Dequeue();

                // Example: moving 200 px in 0.1 s gives 2000 * 0.0005 * 0.39 = 0.39. The sign
                // follows the drag direction.
                LastSpeed = (coord.x - lastInfo.x) / (Time.time - lastInfo.y) * MaxSpeed * 0.39f;
            }


        }
        return true;
    }

    /// <summary>
    /// Registered as the LevelMgr update callback. The first call only captures the camera geometry
    /// and adds a CameraRotation component; later calls coast while |LastSpeed| exceeds 0.01.
    /// </summary>
    void DoUpdate()
    {
        if (!bInit)
        {
            middleDir = Camera.main.transform.position - gCenter.transform.position;
            cameraDir = Camera.main.transform.forward;
            cameraRotation = Camera.main.gameObject.AddComponent<CameraRotation>();
            bInit = true;
        }
        else
        {
            float dir = 1;
            float speed = Mathf.Abs(LastSpeed);
            if(speed > 0.01f){
                dir = LastSpeed / speed;
                // dir * speed equals LastSpeed, so the yaw moves by 2 * LastSpeed * deltaTime, and
                // the clamp keeps it inside the range.
                fCount += (speed * Time.deltaTime * dir * 2);
                fCount = Mathf.Max(fCount, -1 * fRang);
                fCount = Mathf.Min(fCount, 1 * fRang);

                Quaternion quat = new Quaternion();
                // A unit quaternion with only w and y set is a rotation of fCount radians about
                // the world Y axis.
                quat.w = Mathf.Cos(fCount / 2);
                quat.x = 0;
                quat.y = Mathf.Sin(fCount / 2);
                quat.z = 0;
                Vector3 camerapos = quat * middleDir + gCenter.transform.position;
                // Height is recomputed from the new x rather than rotated: x = 138 gives 18.63,
                // and x = 10 gives 18.63 + 0.3 * 128 / 256 = 18.78.
                camerapos.y = (float)(18.63 + 0.3f * (138f - camerapos.x) / 256f);
                Camera.main.transform.position = camerapos;
                Camera.main.transform.forward = quat * cameraDir;
                // The decay is applied per frame, not per second: starting from 0.39, it takes 16
                // frames to fall below 0.01 (0.39 * 0.79^16 is about 0.009).
                LastSpeed *= 0.79f;
                SetSignboardDirection();
            }
        }
	}

	private float LastSpeed;

    /// <summary>
    /// Coroutine form of the coasting in DoUpdate, with the same step and clamp. Each frame the
    /// speed is multiplied by 1 - mainform.vValue, so mainform must be set, and the loop ends only
    /// if vValue is positive.
    /// </summary>
    private IEnumerator Inertia(float speed)
    {
        float dir = 1;
        float s = Mathf.Abs(speed);
        while(s > 0.01f)
        {
            dir = speed / s;
            fCount += (s * Time.deltaTime * dir * 2);
            fCount = Mathf.Max(fCount, -1 * fRang);
            fCount = Mathf.Min(fCount, 1 * fRang);

            Quaternion quat = new Quaternion();
            quat.w = Mathf.Cos(fCount / 2);
            quat.x = 0;
            quat.y = Mathf.Sin(fCount / 2);
            quat.z = 0;
            Vector3 camerapos = quat * middleDir + gCenter.transform.position;
            camerapos.y = (float)(18.63 + 0.3f * (138f - camerapos.x) / 256f);
            Camera.main.transform.position = camerapos;
            Camera.main.transform.forward = quat * cameraDir;

            s *= (1-mainform.vValue);
            SetSignboardDirection();
            // Yielding 0 resumes the loop on the next frame.
            yield return 0;
        }
        yield break;
    }
    /// <summary>
    /// Moves the camera directly with the finger. Only horizontal movement since the previous event
    /// counts, and startPos moves to coord, so each call applies an increment. Example: 100 px
    /// becomes 0.04 rad (about 2.3 degrees), and crossing the whole 0.785 rad range takes about
    /// 1960 px.
    /// </summary>
    private bool DoDrag(Vector2 coord)
    {
        if (!isMainFormReady)
        {
            return false;
        }

        if (null == Camera.main || null == gCenter)
            return false;
        if (!bInit)
            return false;
        // Each move is also sampled so that EndDrag can measure the release speed.
        PushDragInfo(new Vector2(coord.x, Time.time));
        Vector2 dis = (coord - startPos) * 0.0004f;

        Quaternion quat = new Quaternion();
        startPos = coord;
        fCount += dis.x;
        fCount = Mathf.Max(fCount, -1 * fRang);
        fCount = Mathf.Min(fCount, 1 * fRang);
        quat.w = Mathf.Cos(fCount / 2);
        quat.x = 0;
        quat.y = Mathf.Sin(fCount / 2);
        quat.z = 0;
        Vector3 camerapos = quat * middleDir + gCenter.transform.position;
        camerapos.y = (float)(18.63 + 0.3f * (138f - camerapos.x) / 256f);
        Camera.main.transform.position = camerapos;
        Camera.main.transform.forward = quat * cameraDir;
        // Only direct drags store the resulting pose in LevelMgr; moves made while coasting in
        // DoUpdate are not written there.
        SingletonObj<LevelMgr>.Get().MaincityCameraPos = Camera.main.transform.position;
        SingletonObj<LevelMgr>.Get().MaincityCameraRotaion = Camera.main.transform.rotation;
        SetSignboardDirection();
        return true;
    }

    /// <summary>
    /// Raycasts the tap against the TowerBase layer up to 3000 units and dispatches on the hit
    /// collider's name. The checks are separate ifs, but each compares a different name, so at most
    /// one branch runs. Returns false on every path.
    /// </summary>
    public bool ProcessClick(Vector2 clickpos)
    {
        if (null != Camera.main)
        {
            if (!isMainFormReady)
            {
                return false;
            }

            Ray ray = Camera.main.ScreenPointToRay(clickpos);
            RaycastHit hit;
            // LayerMask.NameToLayer gives a layer index, and shifting 1 by it builds the
            // single-layer mask that Physics.Raycast expects.
            int layer = 1 << LayerMask.NameToLayer("TowerBase");

            if (Physics.Raycast(ray, out hit, 3000, layer))
            {
                GameObject tempgObj = hit.collider.gameObject;
                if (tempgObj.name == "maoxianzhimen_box")
                {
                    FormManager.Instance().PushForm("LevelMapForm", true);
                    LevelMapForm.Instance.ShowLevelMap((ushort)EMapLevelType.EMLT_Normal,false);
                }

                if (tempgObj.name == "Click3")
                {
                    FormManager.Instance().PushForm("testLevelScene", true);
                    SoundManager.Instance().PlayAudioEffect("common_button");
                }

                if (tempgObj.name == "dianfengzhizhan_box")
                {
                    PvpDotaForm.PopPvpDotaForm();
                }
                if (tempgObj.name == "jiuguan_box")
                {
					SoundManager.Instance().PlayAudioEffect("common_button");
                    FormManager.Instance().PushForm("LotteryForm", true);
                    Assets.Scripts.UI.LotteryForm.Instance.ShowLotteryInfo();

                }
                if (tempgObj.name == "jingjichang_box")
                {
                    // Loading is skipped when cjtest is already the loaded scene; otherwise the
                    // tutorial ends and the game mode is set before LoadLevel starts.
                    if (Application.loadedLevelName != "cjtest")
                    {
                        LuaFramework.LuaManager.Instance().EndTutorial();
                        CurrentLevelInfo.GameMode = (int)MapGameMode.MainCity;
                        SingletonObj<LevelMgr>.Get().LoadLevel("scene/cjtest", "cjtest", null, false, "LoadingForm");
                        SoundManager.Instance().PlayAudioEffect("common_button");
                    }
                }
                if (tempgObj.name == "youju_box")
                {
                    SoundManager.Instance().PlayAudioEffect("common_button");
                    FormManager.Instance().PushForm("MailForm", true);
                }
                if (tempgObj.name == "lianmengdating_box")
                {
                    SoundManager.Instance().PlayAudioEffect("common_button");

                    // 如果我已经是一个工会成员 则去请求一次群英会信息 如果没有成员 需求一次群英会列表
                    if(GangInfo.GangId != 0)
                    {
                        GangInfo.RequestMyGangBriefInfo();
                    }
                    else
                    {
                        GangInfo.RequestGangList("", false);
                    }                
                }
				if (tempgObj.name == "shiguangshengdian_box")
				{
                    if (Singleton<PlayerGameInfo>.Instance().Level.Value < 0)
                    {
                        SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("时光圣殿"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("玩家等级15级时解锁"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);
                    }
		            else
                    {
                        SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");

                        VelneVia.Instance.SeedCsKingOpenReq(2);
                    }
				}
                if (tempgObj.name == "yuanzhenggang_box")
                {
                    // Players below level 4 get a message box instead of the form.
                    if (Singleton<PlayerGameInfo>.Instance().Level.Value < 4)
                    {
                        SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("远征"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("玩家等级4级时解锁"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);
                    }
		            else//开启界面
                    {
                        SoundManager.Instance().PlayAudioEffect("common_button");
                        FormManager.Instance().PushForm("AnabasisForm", true);
                        // ShowAnabasis runs only when a form instance exists after the push.
                        if(AnabasisForm.Instance != null)
                            AnabasisForm.Instance.ShowAnabasis();
                    }
                }
                if (tempgObj.name == "wangzheshilian_box")
                {
                    if (Singleton<PlayerGameInfo>.Instance().Level.Value < 0)
                    {
                        SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                        MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("王者试炼"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("玩家等级15级时解锁"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);

                    }
                    else
                    {
                        SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
                        VelneVia.Instance.SeedCsKingOpenReq(1);
                    }
                }
				if (tempgObj.name == "yelian_box")
				{
					if (Singleton<PlayerGameInfo>.Instance().Level.Value < 0)
					{
						SoundManager.Instance().PlayAudioEffect("common_upgrade_fail");
						MessageBoxManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("远征港"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("玩家等级80级时解锁"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), null, true);
					}
					else
					{
                        SoundManager.Instance().PlayAudioEffect("common_button");

                        FormManager.Instance().PushForm("testLevelScene", true);
					}
				}
            }
        }
        return false;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public override void InitFSM()
    {

        // 载入主城级别
        InitLevelInfo(true);

    }

    /// <summary>
    /// Turns each of the ten signboards toward the camera. Slerp runs from the look-at rotation
    /// toward the current one by t = 10 * deltaTime, which Unity clamps to [0, 1]. At 30 fps t is
    /// about 0.33, so the result lies a third of the way from the look-at rotation; at deltaTime of
    /// 0.1 s or more the current rotation is kept unchanged.
    /// </summary>
    public void SetSignboardDirection()
    {
        maoxianzhimen_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(maoxianzhimen_title.transform.position - Camera.main.transform.position),
            maoxianzhimen_title.transform.rotation, 10 * Time.deltaTime);
        yuanzhenggang_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(yuanzhenggang_title.transform.position - Camera.main.transform.position),
            yuanzhenggang_title.transform.rotation, 10 * Time.deltaTime);
        jiuguan_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(jiuguan_title.transform.position - Camera.main.transform.position),
            jiuguan_title.transform.rotation, 10 * Time.deltaTime);
        dianfengzhizhan_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(dianfengzhizhan_title.transform.position - Camera.main.transform.position),
            dianfengzhizhan_title.transform.rotation, 10 * Time.deltaTime);
        jingjichang_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(jingjichang_title.transform.position - Camera.main.transform.position),
            jingjichang_title.transform.rotation, 10 * Time.deltaTime);
        wangzheshilian_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(wangzheshilian_title.transform.position - Camera.main.transform.position),
            wangzheshilian_title.transform.rotation, 10 * Time.deltaTime);
        youju_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(youju_title.transform.position - Camera.main.transform.position),
            youju_title.transform.rotation, 10 * Time.deltaTime);
        lianmengdating_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(lianmengdating_title.transform.position - Camera.main.transform.position),
            lianmengdating_title.transform.rotation, 10 * Time.deltaTime);
        shiguangshengdian_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(shiguangshengdian_title.transform.position - Camera.main.transform.position),
            shiguangshengdian_title.transform.rotation, 10 * Time.deltaTime);
		yelian_title.transform.rotation = Quaternion.Slerp(Quaternion.LookRotation(yelian_title.transform.position - Camera.main.transform.position),
			yelian_title.transform.rotation, 10 * Time.deltaTime);

    }
}
