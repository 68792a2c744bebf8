/*
 * Runs a board-style expedition screen built on NGUI: a map of nodes numbered up to 29, a player
 * marker that walks from node to node, a progress bar with up to five reward slots, dice buttons,
 * buff lists and box popups. Server state arrives in OnAnabasisInfo, which rebuilds
 * AnabasisInfoList from the per-difficulty config plus the server's status bits. UpdateStepInfo
 * then redraws the nodes, buff lists and top slots and runs GetStepInfo for the current node. A
 * move sets stepPoint ahead of moveIndex and waits for confirmation from the server or an item
 * use. WaitDice then raises bStep so FixedUpdate walks one node at a time, pausing at unpicked
 * boxes, and calls GetStepInfo on arrival. stepOP carries the step of a pending request into its
 * response handler, and the bMoving, bStep, bMove, bBoxInfo and levelId flags block the buttons
 * while work is in flight.
 */
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;
using LuaFramework;
using PkgCS;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AnabasisForm : Form
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; other code reaches the live form through the Instance
    /// property.
    /// </summary>
    private static AnabasisForm mInstance;

    private ushort _mapId;

    private GameObject playerObj;

    private GameObject goStep;
    private GameObject goFight;
    private GameObject goRestart;
    private GameObject goSetModel;

    private GameObject mapObj;
    /// <summary>
    /// Current horizontal offset of the map. Every place that writes it clamps it to plus or minus
    /// mapMoveSize before copying it into mapObj's local position.
    /// </summary>
    private float mapPosX = 456f;    //以1136为分辨率计算最大移动距离

    private GameObject setObj;

    private GameObject bossObj;
    private GameObject ruleObj;

    private GameObject buffListObj;
    private GameObject buffObj;

    private GameObject modelObj;
    private GameObject boxObj;

    private GameObject goBuff;

    /// <summary>
    /// Progress bar whose value is step divided by 29, so step 10 gives about 0.345 and step 29
    /// gives 1.
    /// </summary>
    private UISlider stepBar;
    private UILabel stepNum;
    private UISprite stepNumFoot;
    /// <summary>
    /// Base local position of the step-number label when the bar is at 0. setxietiaotexiao adds bar
    /// value times 700 to its x.
    /// </summary>
    private Vector3 stepnumpos;
    private UILabel buffDsc;

    private UILabel boxOpenMsg;

    /// <summary>
    /// Shown for one second over a top reward slot by WaitShowBox.
    /// </summary>
    private GameObject flyEffect;

    /// <summary>
    /// Config resource id that StepInfoFormConfig and UpdateStepBox look up together with
    /// difficulty.
    /// </summary>
    private uint resId;

    /// <summary>
    /// Half of how much the map texture is wider than 1136; mapPosX may move this far either way.
    /// </summary>
    private float mapMoveSize;

    /// <summary>
    /// Step the player is headed to or standing on; moveIndex trails behind it while a walk is in
    /// progress.
    /// </summary>
    private byte stepPoint;
    /// <summary>
    /// Step number that the next response handler or popup acts on. It is set before requests in
    /// GetStepInfo, OnClickStepAward and OnClickClearBuff, and when FixedUpdate pauses at a box.
    /// </summary>
    private byte stepOP;
    /// <summary>
    /// Resets left, as sent by the server; when it is above zero the restart button is enabled and
    /// its label turns blue.
    /// </summary>
    private byte restartPoint;

    /// <summary>
    /// Non-zero while the current node holds an unbeaten boss. It blocks the dice and walk buttons
    /// and is the level EnterLevel opens.
    /// </summary>
    private uint levelId;

    /// <summary>
    /// Face value of the current move, from 1 to 6. WaitDice also uses it as the name of the dice
    /// animation clip.
    /// </summary>
    private byte stepDelta;

    /// <summary>
    /// Sent as bDiffLvl in expedition requests and replaced by the server's value in
    /// OnAnabasisInfo.
    /// </summary>
    private byte difficulty = 1;

    private bool bMoving;       //是否在移动状态
    /// <summary>
    /// True when a box request comes from a top slot and false when it comes from the box popup.
    /// WaitOpenBox uses it to decide whether AwardCallBack resumes the walk.
    /// </summary>
    private bool bStepBox = true;

    /// <summary>
    /// Buff-driven moves set this false, so WaitDice skips the map recentring and the dice
    /// animation for them.
    /// </summary>
    private bool bDice = true;      //是否按骰子增加步数
    private bool bFight;            //是否在战斗状态
    private bool bDiceAudio;        //是否实在骰子运转状态

    /// <summary>
    /// Keyed by step number; the ushort and byte step values used as lookups widen to int
    /// implicitly.
    /// </summary>
    private Dictionary<int, AnabasisInfo> AnabasisInfoList = new Dictionary<int, AnabasisInfo>();
    /// <summary>
    /// Buffs bought on the run and not yet cleared, keyed by the step that granted them. UpdateBuff
    /// draws both buff panels from this.
    /// </summary>
    private Dictionary<byte, RESINFO.AnabasisBuffConfig> AnabasisBuffList = new Dictionary<byte, RESINFO.AnabasisBuffConfig>();
    /// <summary>
    /// Maps a box step to its top slot number, 1 to 5. UpdateStepBox rebuilds it.
    /// </summary>
    private Dictionary<ushort, int> StepBoxIndex = new Dictionary<ushort, int>();

    /// <summary>
    /// Both meshes are created in OnOpen and their models load asynchronously. They are reset on
    /// close and on destroy.
    /// </summary>
    private MeshToUIInfo diceMesh;
    private MeshToUIInfo boxMesh;
    private GameObject boxLayer;

    /// <summary>
    /// stepAniClip is played on the node where a walk ends; stepAniClips is played on each node
    /// passed on the way.
    /// </summary>
    private AnimationClip stepAniClip;
    private AnimationClip stepAniClips;

    /// <summary>
    /// These are taken from the loaded dice and box models and player marker. They stay null until
    /// a load callback fills them, so every use checks for null first.
    /// </summary>
    private Animation diceAnim;
    private Animation playerAnim;
    private Animation boxAnim;

    private GameObject footEffect;

    private bool bMove;         //步进状态
    private bool bStep;         //用于控制角色移动完成触发相关事件
    private bool bPause;        //在移动中用于暂停移动并打开对应宝箱
    /// <summary>
    /// Node the player marker currently stands on during a walk. FixedUpdate advances it by one per
    /// node.
    /// </summary>
    private byte moveIndex;
    /// <summary>
    /// Fixed-tick counter shared by FixedUpdate's wait phase (five ticks) and glide phase (ten
    /// ticks); each phase resets it.
    /// </summary>
    private int moveCount;

    private bool bBoxInfo;      //是否再开宝箱浮层中

    /// <summary>
    /// Seconds left in the countdown of the box popup that opens when the player passes a box. It
    /// is set back to 10 each time that popup opens.
    /// </summary>
    private float boxTime = 10;

    /// <summary>
    /// Local position of the node being walked to; the glide snaps to it at the end.
    /// </summary>
    private Vector3 movePos = Vector3.zero;

    /// <summary>
    /// One ninth of the distance to movePos, added to the player marker on each glide tick.
    /// </summary>
    private Vector3 posDelta = Vector3.zero;

    /// <summary>
    /// Record of the node just stepped onto, read once the glide finishes to decide how a pause is
    /// handled.
    /// </summary>
    AnabasisInfo moveStepInfo;

    public static AnabasisForm Instance
    {
        get { return mInstance; }
    }


    /// <summary>
    /// Caches every panel and wires the NGUI listeners. Each FindChild path here must exist,
    /// because a null result is dereferenced at once.
    /// </summary>
    void Awake()
    {
        mInstance = this;

        boxLayer = transform.FindChild("BoxLayer").gameObject;
        mapObj = transform.FindChild("Map").gameObject;
        footEffect = transform.FindChild("foot_eff").gameObject;

        // A 2048-wide map texture gives (2048 - 1136) / 2 = 456, which matches the initial
        // mapPosX.
        mapMoveSize = (mapObj.GetComponent<UITexture>().width - 1136) / 2f;

        playerObj = mapObj.transform.FindChild("PlayerInfo").gameObject;
        playerAnim = playerObj.transform.GetChild(0).GetComponent<Animation>();

        // Dragging the map pans it horizontally through OnDragMap, which ignores drags while a
        // move is running.
        UIEventListener.Get(mapObj).onDrag = OnDragMap;

        ruleObj = transform.FindChild("RuleInfo").gameObject;
        modelObj = transform.FindChild("ModelInfo").gameObject;
        setObj = transform.FindChild("Bottom/SetInfo").gameObject;

        bossObj = transform.FindChild("BossInfo").gameObject;
        buffListObj = transform.FindChild("BuffList").gameObject;
        buffObj = transform.FindChild("BuffInfo").gameObject;

        boxObj = transform.FindChild("BoxInfo").gameObject;

        GameObject buttonObj = bossObj.transform.FindChild("Close").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickCloseInfo;

        buttonObj = buffObj.transform.FindChild("Close").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickCloseInfo;

        UIEventListener.Get(ruleObj).onClick = OnClickCloseInfo;
        UIEventListener.Get(modelObj).onClick = OnClickCloseInfo;

        UIEventListener.Get(setObj).onClick = OnClickSetting;

        buttonObj = modelObj.transform.FindChild("Close").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickCloseInfo;

        buttonObj = modelObj.transform.FindChild("Normal").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickChooseModel;

        buttonObj = modelObj.transform.FindChild("Hard").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickChooseModel;

        buttonObj = boxObj.transform.FindChild("Info/Cancel").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickCancelBox;

        buttonObj = boxObj.transform.FindChild("Info/Sure").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickOpenBox;

        buttonObj = boxObj.transform.FindChild("Info/Open").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickOpenBox;

        buttonObj = transform.FindChild("Back").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickBack;

        goStep = transform.FindChild("Bottom/GoStep").gameObject;
        UIEventListener.Get(goStep).onClick = OnClickGoStep;

        goFight = transform.FindChild("Bottom/GoFight").gameObject;
        UIEventListener.Get(goFight).onClick = OnClickGoFight;

        buttonObj = transform.FindChild("Bottom/Help").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickHelp;

        buttonObj = transform.FindChild("Bottom/Setting").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickSetting;
        goSetModel = transform.FindChild("Bottom/SetInfo/SetModle").gameObject;
        UIEventListener.Get(goSetModel).onClick = OnClickSetModel;

        buttonObj = transform.FindChild("Bottom/GetAward").gameObject;
        UIEventListener.Get(buttonObj).onClick = OnClickGetAward;
        goRestart = transform.FindChild("Bottom/SetInfo/ReStart").gameObject;
        UIEventListener.Get(goRestart).onClick = OnClickReStart;

        Transform stepsTran = transform.FindChild("Bottom/steps");

        // Dice buttons named 1 to 6; OnClickSetStep reads the face value back from the button
        // name. Missing buttons are skipped.
        for (int i = 1; i <= 6; i++)
        {
            if (stepsTran.FindChild(i.ToString()))
                UIEventListener.Get(stepsTran.FindChild(i.ToString()).gameObject).onClick = OnClickSetStep;
        }

        flyEffect = transform.FindChild("Top/flyEffect").gameObject;

        // Top reward slots named 1 to 5. The clickable child is the first one not named Index or
        // effect, and UpdateStepBox later renames it to its box step.
        for (int i = 1; i <= 5; i++)
        {
            Transform slotTran = transform.FindChild("Top").FindChild(i.ToString());
            if (slotTran != null)
            {
                for (int j = 0; j < slotTran.childCount; j++)
                {
                    if (slotTran.GetChild(j).name != "Index" && slotTran.GetChild(j).name != "effect")
                    {
                        buttonObj = slotTran.GetChild(j).gameObject;
                        break;
                    }
                }
                // If a slot has no such child, buttonObj still refers to the previous object and
                // gets the collider again.
                BoxCollider boxCollider = buttonObj.GetComponent<BoxCollider>();
                if (boxCollider == null)
                    boxCollider = buttonObj.AddComponent<BoxCollider>();
                // The collider is an 80-unit cube shifted 13 units down, so the click area sits
                // around the slot icon.
                boxCollider.center = new Vector3(0, -13, 0);
                boxCollider.size = Vector3.one * 80;
                UIEventListener.Get(buttonObj).onClick = OnClickStepAward;
            }
        }

        Transform topTran = transform.FindChild("Top");
        goBuff = topTran.FindChild("Buffs/buff").gameObject;
        stepBar = topTran.FindChild("StepBar").GetComponent<UISlider>();
        stepNum = topTran.FindChild("StepNum").GetComponent<UILabel>();
        stepNumFoot = topTran.FindChild("StepNum/Text").GetComponent<UISprite>();
        // Fixed base position for the step label, shared with setxietiaotexiao and reapplied in
        // OnClickChooseModel.
        stepnumpos = new Vector3(-313.8f, -74.4f, 0);

        buffDsc = transform.FindChild("BuffDsc").GetComponent<UILabel>();

        boxOpenMsg = boxObj.transform.FindChild("Info/Msg").GetComponent<UILabel>();

        NGUITools.SetActive(boxLayer.gameObject, true);
    }

    /// <summary>
    /// Resets both meshes so their loaded models do not outlive the form.
    /// </summary>
    void OnDestroy()
    {
        mInstance = null;
        if (diceMesh != null)
            diceMesh.Reset();

        if (boxMesh != null)
            boxMesh.Reset();
    }

    /// <summary>
    /// Stops the expedition music and, if the current level defines background music, plays that
    /// again.
    /// </summary>
    protected override void OnClose()
    {
        if (diceMesh != null)
            diceMesh.Reset();

        if (boxMesh != null)
            boxMesh.Reset();

        MonoSingleton<SoundManager>.Instance().StopBGM();
        if (!string.IsNullOrEmpty(CurrentLevelInfo.szBGM))
            MonoSingleton<SoundManager>.Instance().PlayBGM(CurrentLevelInfo.szBGM);
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_ANABASIS;
    }

    /// <summary>
    /// Resets every panel and flag, then places the player from the stepPoint left by earlier data
    /// (0 before any data). OnAnabasisInfo repositions everything once the server replies.
    /// </summary>
    protected override void OnOpen()
    {
        playerObj.SetActive(true);
        playerAnim.enabled = false;
        buffListObj.SetActive(false);
        buffObj.SetActive(false);
        bossObj.SetActive(false);
        modelObj.SetActive(false);
        ruleObj.SetActive(false);
        goBuff.SetActive(false);
        boxObj.SetActive(false);
        flyEffect.SetActive(false);
        setObj.SetActive(false);
        UpdateItemCount();

        buffDsc.gameObject.SetActive(false);

        bMoving = false;
        bBoxInfo = false;
        bFight = false;

        MonoSingleton<SoundManager>.Instance().StopBGM();
        MonoSingleton<SoundManager>.Instance().PlayBGM("treasure_bgm");
        boxLayer.transform.GetChild(0).gameObject.SetActive(false);
        playerObj.transform.GetChild(0).FindChild("Mark").gameObject.SetActive(false);

        // Nodes are looked up by their step number as a name, so a map needs a child for every
        // reachable step, including 0.
        Transform pStepTran = mapObj.transform.FindChild(stepPoint.ToString());
        playerObj.transform.localPosition = pStepTran.transform.localPosition;
        stepBar.value = (float)stepPoint / 29;
        // Moves the step label along the bar to match the new value.
        setxietiaotexiao(stepBar.value);
        stepNum.text = stepPoint.ToString();
        // Centres the map on the player by negating the node's x. For example, node x 300 gives
        // -300, and node x -600 with mapMoveSize 456 is clamped to 456.
        mapPosX = -pStepTran.transform.localPosition.x;
        if (mapPosX > mapMoveSize)
            mapPosX = mapMoveSize;
        else if (mapPosX < -mapMoveSize)
            mapPosX = -mapMoveSize;

        mapObj.transform.localPosition = new Vector3(mapPosX, 0, 0);

        //提示窗口
        ushort unLockLv = SingleObj<AnabasisMgr>.Inst.GetUnlockLv(EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_NORMAL);
        if (Singleton<PlayerGameInfo>.Instance().Level.Value < unLockLv)
            MessageBoxManager.Instance.PopMsgBox("", unLockLv + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("级开放"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), CanNotOpen);

        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("未链接"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), CanNotOpen);

        MonoSingleton<FormManager>.Instance().SetButtonEnable(goStep, true, true);

        // Both clips are loaded on each open; FixedUpdate adds them to node bottoms after each
        // hop.
        stepAniClip = Resources.Load("UIAnimation/station_ani", typeof(AnimationClip)) as AnimationClip;
        stepAniClips = Resources.Load("UIAnimation/station_anis", typeof(AnimationClip)) as AnimationClip;

        // Effect shown under the box layer's first child, which stays hidden until WaitOpenBox
        // switches it on.
        SingletonObj<UIEffectTool>.Get().ShowEffectHandle("effect_baoxiang", boxLayer.transform.GetChild(0), 1);

        diceMesh = new MeshToUIInfo();
        diceMesh.Reset();
        diceMesh.meshName = "shaizi";
        diceMesh.postion = new Vector3(0, 0, -1);
        diceMesh.rotation = Quaternion.Euler(Vector3.zero);
        diceMesh.scale = Vector3.one * 2 / 1000;
        // The load is asynchronous; LoadMeshRespond attaches the model and stores the dice
        // Animation when it arrives.
        Util.LoadMesh(diceMesh, new System.Action<ResMeshObj, MeshToUIInfo>(LoadMeshRespond));

        boxMesh = new MeshToUIInfo();
        boxMesh.Reset();
        boxMesh.meshName = "chest";
        boxMesh.postion = new Vector3(0, -0.2f, -1);
        boxMesh.rotation = Quaternion.Euler(new Vector3(0, -160, 0));
        boxMesh.scale = Vector3.one * 1 / 100;
        Util.LoadMesh(boxMesh, new System.Action<ResMeshObj, MeshToUIInfo>(LoadBoxMesh));

        // Clears icons, descriptions and bottom markers on nodes 1 to 29 so that SetStepInfo
        // starts from a blank map; node 0 is left untouched.
        for (int i = 1; i < 30; i++)
        {
            pStepTran = mapObj.transform.FindChild(i.ToString());
            if (pStepTran != null)
            {
                UISprite stepSprite = pStepTran.transform.FindChild("Icon").GetComponent<UISprite>();
                // An empty sprite stays hidden until SetStepInfo assigns a name and activates it.
                stepSprite.spriteName = "";
                stepSprite.depth = 7;
                stepSprite.gameObject.SetActive(false);
                stepSprite.type = UIBasicSprite.Type.Simple;
                stepSprite.transform.localPosition = new Vector3(45, -9);

                pStepTran.transform.FindChild("Dsc").gameObject.SetActive(false);
                pStepTran.transform.FindChild("bottom").gameObject.SetActive(true);
                pStepTran.transform.FindChild("bottom").localScale = Vector3.one;
                stepSprite = pStepTran.transform.FindChild("bottom").GetComponent<UISprite>();
                stepSprite.spriteName = "interface_294";
                stepSprite.width = 45;
                stepSprite.height = 28;
                stepSprite.transform.localPosition = new Vector3(5, -27, 0);
                // Stops any hop animation left from an earlier visit and straightens the marker.
                Animation bottomAnimation = stepSprite.gameObject.GetComponent<Animation>();
                if (bottomAnimation != null)
                {
                    bottomAnimation.enabled = false;
                    bottomAnimation.transform.localRotation = Quaternion.Euler(Vector3.zero);
                }
            }
        }

        // Asks the Lua side to check tutorial trigger 5 for this form type.
        MonoSingleton<LuaManager>.Instance().TriggerTutorial(5, (int)GetFormType(), 0);
    }

    /// <summary>
    /// Load callback for the chest model. The Unity overloaded null check on this skips it once the
    /// form has been destroyed, and it is also skipped while the form is inactive. The model is
    /// attached, moved to the UI layer and kept hidden until a box popup shows it.
    /// </summary>
    void LoadBoxMesh(ResMeshObj mesh, MeshToUIInfo info)
    {
        if (null == this || !gameObject.activeInHierarchy || null == mesh) return;

        if (mesh != null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("UILayer"));
            boxAnim = mesh._obj.GetComponentInChildren<Animation>();
            mesh._obj.transform.parent = null;
            boxMesh.SetActive(false);
        }
    }

    /// <summary>
    /// Load callback for the dice model, mirroring LoadBoxMesh. The Animation found here is what
    /// WaitDice plays by face value.
    /// </summary>
    void LoadMeshRespond(ResMeshObj mesh, MeshToUIInfo info)
    {
        if (null == this || !gameObject.activeInHierarchy || null == mesh) return;

        if (mesh != null)
        {
            info.SetMesh(mesh);
            Util.ChangeLayer(mesh._obj, LayerMask.NameToLayer("UILayer"));
            diceAnim = mesh._obj.GetComponentInChildren<Animation>();
            mesh._obj.transform.parent = null;
            diceMesh.SetActive(false);
        }
    }

    /// <summary>
    /// Confirm handler for the gating message boxes in OnOpen; it leaves the expedition by popping
    /// the top form.
    /// </summary>
    void CanNotOpen(MessageBox messgaeBox = null)
    {
        MonoSingleton<FormManager>.Instance().PopForm();
    }

    /// <summary>
    /// Public entry point that asks the server for the run state; OnAnabasisInfo handles the reply.
    /// Without a login id nothing is sent.
    /// </summary>
    public void ShowAnabasis()
    {
        if (string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            return;
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_GET_EXPEDITION_INFO_REQ);
        CSGetExpeditionInfoReq reqBody = msg.stBody.stCSGetExpeditionInfoReq;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnAnabasisInfo);
    }

    /// <summary>
    /// Redraws one node from its record: its description is hidden, its icon is sized, and steps
    /// behind stepPoint are blackened while the current step's bottom is enlarged to 1.3.
    /// </summary>
    void SetStepInfo(AnabasisInfo info)
    {
        if (info == null)
            return;
        Transform stepTran = mapObj.transform.FindChild(info.nStep.ToString());
        if (stepTran == null)
            return;
        stepTran.FindChild("Dsc").gameObject.SetActive(false);
        string iconName = "";
        UISprite iconSprite = stepTran.FindChild("Icon").GetComponent<UISprite>();
        Animation iconAnimation = stepTran.FindChild("Icon").GetComponent<Animation>();
        if (iconAnimation != null)
        {
            iconAnimation.enabled = false;
            iconAnimation.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }
        iconSprite.width = 64;
        iconSprite.height = 76;
        // Steps already behind the player are drawn black and steps at or ahead in white.
        iconSprite.color = info.nStep < stepPoint ? Color.black : Color.white;
        stepTran.FindChild("bottom").localScale = Vector3.one;
        if (info.nStep == stepPoint)
            stepTran.FindChild("bottom").localScale = Vector3.one * 1.3f;
        switch (info.type)
        {
            case 1: //BOSS  战斗
                iconName = "interface_290";
                // Each boss node drawn writes levelId. UpdateStepInfo runs GetStepInfo afterwards,
                // which resets it to 0 and sets it again only for an unbeaten boss on the current
                // node.
                levelId = info.levelId;
                if (!string.IsNullOrEmpty(info.bossIcon))
                {
                    iconName = info.bossIcon;
                    // A boss with its own icon becomes clickable and draggable, and
                    // OnClickBossInfo reads the step from the icon's parent name.
                    BoxCollider box = iconSprite.gameObject.AddComponent<BoxCollider>();
                    box.size = Vector3.one * 80;
                    UIEventListener.Get(iconSprite.gameObject).onClick = OnClickBossInfo;
                    UIEventListener.Get(iconSprite.gameObject).onDrag = OnDragMap;
                }
                break;
            case 2: //宝箱 领取
                iconName = info.bPick ? info.boxPickIcon : info.boxIcon;
                // Unpicked or picked, a box at or ahead of the player keeps its spin animation;
                // one behind the player is stopped and straightened.
                if (info.nStep >= stepPoint)
                {
                    iconAnimation = stepTran.FindChild("Icon").GetComponent<Animation>();
                    if (iconAnimation != null)
                        iconAnimation.enabled = true;
                }
                else
                {
                    iconAnimation = stepTran.FindChild("Icon").GetComponent<Animation>();
                    if (iconAnimation != null)
                    {
                        iconAnimation.enabled = false;
                        iconAnimation.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    }
                }
                break;
            case 4: //BUFF  购买
                // deBuff selects between the two buff sprites; it is true when the buff config has
                // a cost.
                iconName = info.deBuff ? "interface_289" : "interface_288";

                BoxCollider boxCollider = iconSprite.gameObject.AddComponent<BoxCollider>();
                boxCollider.size = Vector3.one * 80;
                UIEventListener.Get(iconSprite.gameObject).onClick = OnClickBuffInfo;
                UIEventListener.Get(iconSprite.gameObject).onDrag = OnDragMap;
                break;
        }

        // Nodes of type 0, or of a type with no case, get no sprite name and their icon stays
        // hidden.
        if (!string.IsNullOrEmpty(iconName))
        {
            iconSprite.gameObject.SetActive(true);
            iconSprite.spriteName = iconName;
        }
        else
        {
            iconSprite.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Builds one AnabasisInfo per config step for rId and difficulty, with every progress flag
    /// cleared. The type is chosen by priority: a level id makes type 1, otherwise a buff id makes
    /// type 4, otherwise award type 2 makes type 2, else 0.
    /// </summary>
    void StepInfoFormConfig(uint rId)
    {
        resId = rId;
        Dictionary<ushort, RESINFO.AnabasisConfig> stepList = SingleObj<AnabasisMgr>.Inst.GetAnabasisConfig(rId, difficulty);
        AnabasisInfo stepInfo = new AnabasisInfo();
        foreach (RESINFO.AnabasisConfig config in stepList.Values)
        {
            stepInfo = new AnabasisInfo();
            stepInfo.nStep = config.wStepId;
            // A config entry with both a level id and award type 2 becomes type 1 but still keeps
            // boxType 2, which FixedUpdate and GetStepInfo read separately from type.
            if (config.dwLevelId != 0)
                stepInfo.type = 1;
            else if (config.dwBuffId != 0)
                stepInfo.type = 4;
            else if (config.dwAwardType == 2)
                stepInfo.type = 2;
            else
                stepInfo.type = 0;
            stepInfo.levelId = config.dwLevelId;
            stepInfo.bossIcon = StringUtility.UTF8BytesToString(config.szBossIcon);
            stepInfo.bPass = false;
            stepInfo.buffId = config.dwBuffId;
            stepInfo.bClear = false;
            stepInfo.bActive = false;
            // With no buff config, the buff strings stay empty and deBuff stays false.
            RESINFO.AnabasisBuffConfig buffConfig = SingleObj<AnabasisMgr>.Inst.GetAnabasisBuff(stepInfo.buffId);
            if (buffConfig != null)
            {
                stepInfo.buffIcon = StringUtility.UTF8BytesToString(buffConfig.szIcon);
                stepInfo.buffName = StringUtility.UTF8BytesToString(buffConfig.szName);
                stepInfo.buffDesc = StringUtility.UTF8BytesToString(buffConfig.szDescribe);
                if (buffConfig.dwCost != 0)
                    stepInfo.deBuff = true;
            }

            stepInfo.boxType = config.dwAwardType;
            stepInfo.boxId = config.dwAwardId;
            stepInfo.boxIcon = StringUtility.UTF8BytesToString(config.szBoxIcon);
            stepInfo.boxPickIcon = StringUtility.UTF8BytesToString(config.szOpenBoxIcon);
            stepInfo.bPick = false;

            // Existing entries are replaced, so calling this again after a reset or difficulty
            // change starts every step from a clean record.
            if (AnabasisInfoList.ContainsKey(stepInfo.nStep))
                AnabasisInfoList[stepInfo.nStep] = stepInfo;
            else
                AnabasisInfoList.Add(stepInfo.nStep, stepInfo);
        }
    }

    ///<summary>
    ///取得当前步骤信息 自动执行步骤信息
    ///</summary>
    void GetStepInfo()
    {
        // Runs when a walk ends and after every data refresh. It resets the fight and step
        // buttons, then acts on the node at stepPoint: an unbeaten boss shows the fight button, an
        // unpicked box opens its popup, and an unbought buff is requested from the server.
        levelId = 0;

        AnabasisInfo stepInfo = null;
        stepNum.text = stepPoint.ToString();
        AnabasisInfoList.TryGetValue(stepPoint, out stepInfo);
        Transform tempTran = mapObj.transform.FindChild(stepPoint.ToString());
        UISprite sprite = tempTran.FindChild("Icon").GetComponent<UISprite>();

        Animation stepButtonAnim = goStep.GetComponent<Animation>();
        goStep.SetActive(true);
        goFight.SetActive(false);
        bFight = false;
        // Dice hint sounds are on by default; the unbeaten-boss branch and the popup paths switch
        // them off.
        bDiceAudio = true;
        if (stepInfo != null)
        {
            int boxIndex;
            CSPKG msg;
            CSExpeditionOperationReq reqBody;
            RESINFO.AnabasisBuffConfig buffConfig;
            switch (stepInfo.type)
            {
                case 1:
                    // An unbeaten boss swaps the step button for the fight button. The non-zero
                    // levelId then blocks OnClickGoStep and OnClickSetStep until the node is
                    // passed.
                    if (!stepInfo.bPass)
                    {
                        levelId = stepInfo.levelId;
                        goStep.SetActive(false);
                        goFight.SetActive(true);
                        bFight = true;
                        bDiceAudio = false;
                        StopCoroutine(WaitFight());
                        StartCoroutine(WaitFight());
                    }
                    else
                    {
                        sprite.color = Color.black;
                        // A passed boss node with an unpicked slot reward is announced when its
                        // step is beyond AnabasisMgr.BoxActiveStep. Raising BoxActiveStep makes
                        // each such step announce once until a reset zeroes it.
                        if (stepInfo.boxType == 1 && stepInfo.bPick == false && stepInfo.nStep > SingleObj<AnabasisMgr>.Inst.BoxActiveStep)
                        {
                            SingleObj<AnabasisMgr>.Inst.BoxActiveStep = stepOP = (byte)stepInfo.nStep;

                            boxIndex = 0;
                            // The slot index defaults to 0 when the step has no slot.
                            StepBoxIndex.TryGetValue(stepOP, out boxIndex);
                            tempTran = transform.FindChild("Top").FindChild(boxIndex.ToString());
                            if (tempTran.FindChild(stepOP.ToString()))
                                MonoSingleton<FormManager>.Instance().SetButtonEnable(tempTran.FindChild(stepOP.ToString()).gameObject, false, true);
                            // WaitShowBox refreshes the slots 0.5 s later, which recomputes this
                            // slot's enable state from bPass.
                            StartCoroutine(WaitShowBox(stepInfo.nStep));
                        }
                    }
                    break;
                case 2:
                    if (!stepInfo.bPick)
                    {
                        // bMoving blocks the other buttons until AwardCallBack or the box popup
                        // finishes; WaitAward opens the popup after half a second.
                        bMoving = true;
                        stepOP = (byte)stepInfo.nStep;

                        StartCoroutine(WaitAward());
                    }
                    else
                    {
                        if (tempTran.FindChild("Icon").GetComponent<Animation>() != null)
                        {
                            tempTran.FindChild("Icon").GetComponent<Animation>().enabled = false;
                            tempTran.FindChild("Icon").transform.localRotation = Quaternion.Euler(Vector3.zero);
                        }
                        sprite.color = Color.black;
                    }
                    break;
                case 4:
                    if (!stepInfo.bActive)
                    {
                        // An unbought buff is requested with op type 6 for the current step;
                        // OnGetBuff marks it bought and redraws the buff panels.
                        msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
                        reqBody = msg.stBody.stCSExpeditionOperationReq;
                        reqBody.bOpType = 6;
                        reqBody.stOpData.bDiffLvl = difficulty;
                        reqBody.stOpData.bTriggerStep = stepOP = stepPoint;
                        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnGetBuff);

                        buffConfig = SingleObj<AnabasisMgr>.Inst.GetAnabasisBuff(stepInfo.buffId);
                        // Buff type 3 moves the player by its first entry's value, which may be
                        // negative. The result is clamped to 1 to 29. The arithmetic is done on an
                        // int, so a move below 0 is clamped to 1.
                        if(buffConfig.wType == 3)
                        {
                            if (buffConfig.astBuffList[0] != null)
                            {
                                // moveIndex is set to the current step so that a buff-driven walk
                                // starts from here.
                                moveIndex = stepPoint;
                                int targetStep = stepPoint;
                                if (buffConfig.astBuffList[0].wType == 1)
                                    targetStep += buffConfig.astBuffList[0].iValue;
                                if (targetStep < 1)
                                    targetStep = 1;
                                else if (targetStep > 29)
                                    targetStep = 29;
                                stepPoint = (byte)targetStep;
                                // bDice false makes WaitDice skip the dice roll animation for this
                                // move.
                                bDice = false;
                                GoStep();
                            }
                        }
                    }
                    else
                    {
                        sprite.color = Color.black;
                    }
                    break;
            }
        }

        // Restarts the step button's animation as a prompt for the next move.
        if (stepButtonAnim != null)
        {
            stepButtonAnim.enabled = true;
            stepButtonAnim.Stop();
            stepButtonAnim.Play();

        }

        // Restarts the dice hint loop, which keeps running only while bDiceAudio stays true.
        StopCoroutine(WaitDiceAudio());
        StartCoroutine(WaitDiceAudio());
    }

    /// <summary>
    /// Refreshes the owned count under each of the six dice buttons, using the item ids from the
    /// global config. A zero count turns the label red and shows the Add icon, which leads to the
    /// buy form in OnClickSetStep.
    /// </summary>
    public void UpdateItemCount()
    {
        Transform diceParentTran = transform.FindChild("Bottom/steps");
        uint iAmount = 0;
        UILabel labelContent = null;
        uint diceId = 0;
        for (int i = 1; i <= 6; i++)
        {
            if (i == 1)
                diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceOne;
            else if (i == 2)
                diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceTwo;
            else if (i == 3)
                diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDicethree;
            else if (i == 4)
                diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceFour;
            else if (i == 5)
                diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceFive;
            else if (i == 6)
                diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceSix;
            iAmount = SingleObj<ItemMgr>.Inst.GetItemCount(diceId);
            labelContent = diceParentTran.FindChild(i.ToString()).FindChild("Num").GetComponent<UILabel>();
            labelContent.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("拥有") + iAmount;
            if (iAmount != 0)
            {
                labelContent.color = Color.white;
                diceParentTran.FindChild(i.ToString()).FindChild("Add").gameObject.SetActive(false);
            }
            else
            {
                labelContent.color = Color.red;
                diceParentTran.FindChild(i.ToString()).FindChild("Add").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Rebuilds both buff displays from AnabasisBuffList: the icon row under Top/Buffs and the
    /// detail list in BuffList, then refills AnabasisMgr.BuffInfoList to match. The templates named
    /// buff are kept and hidden, and their clones are destroyed.
    /// </summary>
    void UpdateBuff()
    {
        Transform buffTemplate = transform.FindChild("BuffList/buff");
        buffTemplate.gameObject.SetActive(false);
        buffListObj.SetActive(false);
        // Unity destroys objects at the end of the frame, so the index loop still sees every child
        // while it queues them for destruction.
        for (int i = 0; i < buffListObj.transform.childCount; i++)
        {
            if (buffListObj.transform.GetChild(i).name != "buff")
                Destroy(buffListObj.transform.GetChild(i).gameObject);
        }

        for (int i = 0; i < goBuff.transform.parent.childCount; i++)
        {
            if (goBuff.transform.parent.GetChild(i).name != "buff")
                Destroy(goBuff.transform.parent.GetChild(i).gameObject);
        }

        int iCount = 0;

        SingleObj<AnabasisMgr>.Inst.BuffInfoList.Clear();
        GameObject effectGo;
        GameObject clearGo;
        AnabasisBuff buff;
        foreach (KeyValuePair<byte, RESINFO.AnabasisBuffConfig> buffInfo in AnabasisBuffList)
        {
            // Only buffs of type 1 are listed; other types are left out of the panels and of
            // BuffInfoList.
            if (buffInfo.Value.wType == 1)
            {
                effectGo = Instantiate(goBuff) as GameObject;
                effectGo.transform.parent = goBuff.transform.parent;
                effectGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                effectGo.transform.localScale = Vector3.one;
                // Icons run leftward 68 units apart and list rows run down 120 units apart; the
                // third buff, with iCount 2, sits at x -136 and y -90.
                effectGo.transform.localPosition = new Vector3(iCount * -68, 0);
                effectGo.SetActive(true);
                effectGo.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(buffInfo.Value.szIcon);
                UIEventListener.Get(effectGo).onClick = OnClickBuff;

                effectGo = Instantiate(buffTemplate.gameObject) as GameObject;
                // The row is named after the granting step, so OnClickClearBuff can recover stepOP
                // from the Clear button's parent name.
                effectGo.name = buffInfo.Key.ToString();
                effectGo.transform.parent = buffTemplate.parent;
                effectGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                effectGo.transform.localScale = Vector3.one;
                effectGo.transform.localPosition = new Vector3(0, 150 - iCount * 120, 0);
                effectGo.SetActive(true);
                clearGo = effectGo.transform.FindChild("Clear").gameObject;
                clearGo.SetActive(false);
                effectGo.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(buffInfo.Value.szIcon);
                effectGo.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(buffInfo.Value.szName));
                effectGo.transform.FindChild("Dsc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(buffInfo.Value.szDescribe));
                // Buffs that cost something are shown with a red name and get the Clear button.
                if (buffInfo.Value.dwCost != 0)
                {
                    effectGo.transform.FindChild("Name").GetComponent<UILabel>().color = Color.red;
                    clearGo.SetActive(true);
                }
                UIEventListener.Get(clearGo).onClick = OnClickClearBuff;

                buff.buffId = buffInfo.Value.dwBuffId;
                buff.buffLevel = buffInfo.Value.dwBuffLevel;
                SingleObj<AnabasisMgr>.Inst.BuffInfoList.Add(buff);
                iCount++;
            }
        }
    }

    /// <summary>
    /// The escape key closes any open info panel first, and only leaves the form when none is open.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (MonoSingleton<FormManager>.Instance().ShouldResponseEscapeKey(GetFormType()))
        {
            if (NGUITools.GetActive(modelObj) || NGUITools.GetActive(bossObj) || NGUITools.GetActive(ruleObj) || NGUITools.GetActive(buffObj) || NGUITools.GetActive(buffListObj))
            {
                OnClickCloseInfo(null);
            }
            else
                OnClickBack(null);
        }
    }

    /// <summary>
    /// Assigns the sorted box steps to top slots 1 to 5 and positions each slot along the bar. It
    /// also sets each slot's icon, its enabled state and its glow, and rebuilds StepBoxIndex.
    /// </summary>
    void UpdateStepBox()
    {
        int iNum = 1;
        Transform boxTran = null;
        Dictionary<ushort, RESINFO.AnabasisConfig> stepBoxData = SingleObj<AnabasisMgr>.Inst.GetStepBox(resId, difficulty);
        List<ushort> sortArr = new List<ushort>(stepBoxData.Keys);
        // Ascending order puts the lowest box step in slot 1.
        sortArr.Sort();
        StepBoxIndex.Clear();
        RESINFO.AnabasisConfig config = null;
        AnabasisInfo stepInfo = null;
        GameObject boxObj = null;
        string boxIconName;
        bool bEnable;
        int j;
        UISprite sprite;
        foreach (ushort boxStep in sortArr)
        {
            boxIconName = string.Empty;
            bEnable = false;
            if (stepBoxData.TryGetValue(boxStep, out config))
            {
                boxTran = transform.FindChild("Top").FindChild(iNum.ToString());
                boxTran.FindChild("effect").gameObject.SetActive(false);
                // The slot x follows the bar: step 10 gives -326 + 10 / 29 * 700, about -84.6, and
                // step 29 gives 374.
                boxTran.localPosition = new Vector3(-326 + (float)boxStep / 29 * 700, 0);
                boxTran.FindChild("Index").GetComponent<UILabel>().text = boxStep.ToString();
                for (j = 0; j < boxTran.childCount; j++)
                {
                    if (boxTran.GetChild(j).name != "Index" && boxTran.GetChild(j).name != "effect")
                    {
                        boxObj = boxTran.GetChild(j).gameObject;
                        break;
                    }
                }
                sprite = boxObj.transform.FindChild("Icon").GetComponent<UISprite>();
                sprite.color = Color.white;
                sprite.gameObject.GetComponent<Animation>().enabled = false;
                sprite.transform.localRotation = Quaternion.Euler(Vector3.zero);
                sprite.transform.localScale = Vector3.one;
                boxObj.transform.localScale = Vector3.one;
                if (AnabasisInfoList.TryGetValue(boxStep, out stepInfo))
                {
                    if (stepInfo.bPick)
                        boxIconName = StringUtility.UTF8BytesToString(config.szOpenBoxIcon);
                    else
                        boxIconName = StringUtility.UTF8BytesToString(config.szBoxIcon);

                    // Steps behind moveIndex are enabled. The step at moveIndex is enabled once
                    // its boss is passed, and steps ahead are disabled.
                    if (boxStep < moveIndex)
                        bEnable = true;
                    else if (boxStep == moveIndex)
                        bEnable = stepInfo.bPass;
                    else
                        MonoSingleton<FormManager>.Instance().SetButtonEnable(boxObj, false, true);
                    // An enabled, unpicked slot gets its glow effect and icon animation to invite
                    // a click.
                    if (bEnable && !stepInfo.bPick)
                    {
                        boxTran.FindChild("effect").gameObject.SetActive(true);
                        boxObj.transform.FindChild("Icon").gameObject.GetComponent<Animation>().enabled = true;
                    }
                }

                MonoSingleton<FormManager>.Instance().SetButtonEnable(boxObj, bEnable, true);
                sprite.spriteName = boxIconName;
                // Renaming the clickable child to its step lets OnClickStepAward parse the step
                // from btn.name.
                boxObj.name = boxStep.ToString();
                StepBoxIndex.Add(boxStep, iNum);
            }
            iNum++;
            // There are five slots; box steps past the fifth get no slot and no StepBoxIndex
            // entry.
            if (iNum > 5)
            {
                break;
            }
        }
    }

    /// <summary>
    /// Redraw order matters: nodes first, then buffs, then slots, and GetStepInfo last, because it
    /// may start a fight, popup or buff request based on the redrawn state.
    /// </summary>
    private void UpdateStepInfo()
    {
        foreach (AnabasisInfo info in AnabasisInfoList.Values)
        {
            SetStepInfo(info);
        }

        UpdateBuff();
        UpdateStepBox();
        GetStepInfo();
    }

    #region 协议
    /// <summary>
    /// Handles the run-state reply. On success it stores restart points, difficulty, current step
    /// and resource id, and clears and refills tower HP, buffs and step records. StepInfoFormConfig
    /// rebuilds the records first, then the server's per-step status bits are applied on top.
    /// </summary>
    void OnAnabasisInfo(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSGetExpeditionInfoRes Res = msg.stBody.stCSGetExpeditionInfoRes;
            if (Res.iRet == 0)
            {
                AnabasisInfo stepInfo = null;
                restartPoint = Res.stExpeditionInfo.bResetPoint;
                if (restartPoint > 0)
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goRestart, true, true);

                    // Enabled buttons get this blue label colour and disabled ones grey;
                    // OnReSetModel repeats the same pattern.
                    goRestart.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(0f, 160f / 255, 1f);
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goRestart, false, true);
                    goRestart.transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
                }
                difficulty = Res.stExpeditionInfo.bDiffLevel;
                // The difficulty button is usable only while the run is at elite difficulty.
                if (difficulty == (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_ELITE)
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goSetModel, true, true);
                    goSetModel.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(0f, 160f / 255, 1f);
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goSetModel, false, true);
                    goSetModel.transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
                }

                stepPoint = Res.stExpeditionInfo.bCurrentStep;
                
                resId = Res.stExpeditionInfo.dwResID;

                SingleObj<AnabasisMgr>.Inst.TowerHpList.Clear();
                SingleObj<AnabasisMgr>.Inst.BuffInfoList.Clear();
                AnabasisBuffList.Clear();
                AnabasisInfoList.Clear();
                int i = 0;
                ulong towerId = 0;
                // Tower HP percentages from the server, keyed by unique id; a repeated id keeps
                // the last value.
                for (; i < Res.stExpeditionInfo.bTowerCnt; i++)
                {
                    towerId = Res.stExpeditionInfo.astHistoryTowers[i].ullUniqueID;
                    if (SingleObj<AnabasisMgr>.Inst.TowerHpList.ContainsKey(towerId))
                        SingleObj<AnabasisMgr>.Inst.TowerHpList[towerId] = Res.stExpeditionInfo.astHistoryTowers[i].iHpPct;
                    else
                        SingleObj<AnabasisMgr>.Inst.TowerHpList.Add(towerId, Res.stExpeditionInfo.astHistoryTowers[i].iHpPct);
                }

                // The config records must exist before the status loop below patches them.
                StepInfoFormConfig(resId);
                for (i = 0; i < Res.stExpeditionInfo.bStepCnt; i++)
                {
                    // Each step listed by the server is expected to exist in the config for resId
                    // and difficulty. stepInfo is used without a null check.
                    AnabasisInfoList.TryGetValue(Res.stExpeditionInfo.astStepInfo[i].bStep, out stepInfo);
                    byte stepStatus = Res.stExpeditionInfo.astStepInfo[i].bStepStatus;
                    // Each step's status byte is a bit set: 0x01 sets bPass, 0x02 bPick, 0x04
                    // bActive and 0x08 bClear. A value of 0x05, for example, marks the step passed
                    // and its buff bought.
                    if ((stepStatus & 0x01) == 0x01)
                        stepInfo.bPass = true;
                    if ((stepStatus & 0x02) == 0x02)
                        stepInfo.bPick = true;
                    if ((stepStatus & 0x04) == 0x04)
                        stepInfo.bActive = true;
                    if ((stepStatus & 0x08) == 0x08)
                        stepInfo.bClear = true;
                    // A buff that is bought but not cleared is active and goes into
                    // AnabasisBuffList.
                    if (stepInfo.bActive && !stepInfo.bClear)
                    {
                        RESINFO.AnabasisBuffConfig buffConfig = SingleObj<AnabasisMgr>.Inst.GetAnabasisBuff(stepInfo.buffId);
                        AnabasisBuffList.Add((byte)stepInfo.nStep, buffConfig);
                    }
                    AnabasisInfoList[Res.stExpeditionInfo.astStepInfo[i].bStep] = stepInfo;
                }
            }

            // This block runs for any non-null reply, including a failed one, and then uses
            // whatever stepPoint already holds.
            if (stepPoint >= 0)
            {
                Transform pStepTran = mapObj.transform.FindChild(stepPoint.ToString());
                playerObj.transform.localPosition = pStepTran.transform.localPosition;
                stepBar.value = (float)stepPoint / 29;
                setxietiaotexiao(stepBar.value);
                // moveIndex is set equal to stepPoint so that no walk is pending after a refresh.
                moveIndex = stepPoint;
                stepNum.text = stepPoint.ToString();
                mapPosX = -pStepTran.transform.localPosition.x;
                if (mapPosX > mapMoveSize)
                    mapPosX = mapMoveSize;
                else if (mapPosX < -mapMoveSize)
                    mapPosX = -mapMoveSize;

                mapObj.transform.localPosition = new Vector3(mapPosX, 0, 0);
            }

            UpdateStepInfo();
        }
    }

    /// <summary>
    /// Reply to the buff request sent from GetStepInfo. On success it marks the step's buff bought,
    /// records it in AnabasisBuffList, flashes its description with icon and sound, and redraws the
    /// buff panels.
    /// </summary>
    void OnGetBuff(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSExpeditionOperationRes Res = msg.stBody.stCSExpeditionOperationRes;
            if (Res.iRet == 0)
            {
                AnabasisInfo stepInfo;
                if (AnabasisInfoList.TryGetValue(stepOP, out stepInfo))
                {
                    stepInfo.bActive = true;
                }

                // The buff config is looked up through stepInfo, so stepOP has to be a known step
                // here.
                RESINFO.AnabasisBuffConfig buffConfig = SingleObj<AnabasisMgr>.Inst.GetAnabasisBuff(stepInfo.buffId);
                if (AnabasisBuffList.ContainsKey(stepOP))
                    AnabasisBuffList[stepOP] = buffConfig;
                else
                    AnabasisBuffList.Add(stepOP, buffConfig);

                buffDsc.gameObject.SetActive(true);
                buffDsc.text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(buffConfig.szDescribe));
                UISprite icon = buffDsc.transform.GetChild(0).GetComponent<UISprite>();
                icon.spriteName = stepInfo.buffIcon;
                // The icon sits left of the centred label: a label 200 wide puts it at x -135.
                icon.transform.localPosition = new Vector3(-35 - buffDsc.width / 2, 0);
                // A buff with a cost gets red text and one sound; a free buff gets green text and
                // another.
                if (buffConfig.dwCost != 0)
                {
                    buffDsc.color = Color.red;
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("skill_sishen_hit_fear");
                }
                else
                {
                    buffDsc.color = Color.green;
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_pvp_garde_up");
                }

                // Replays the fade from the start so that each new buff flashes even if the
                // previous tween is still running.
                TweenAlpha tAlpha = buffDsc.GetComponent<TweenAlpha>();
                tAlpha.ResetToBeginning();
                tAlpha.PlayForward();
                UpdateBuff();
            }
        }
    }

    /// <summary>
    /// Reply to the move request from GoStep. Success starts WaitDice, which begins the walk; any
    /// failure clears bMoving and shows the timeout tip.
    /// </summary>
    void OnGoSetp(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSExpeditionOperationRes Res = msg.stBody.stCSExpeditionOperationRes;
            if (Res.iRet == 0)
            {
                StartCoroutine(WaitDice());
                return;
            }
        }
        bMoving = false;
        FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("TimeOut, Please ReOpen!"), null);
    }

    /// <summary>
    /// Reply to a box open request from a top slot or from the popup. Success marks stepOP picked,
    /// refreshes the slots and plays the opening sequence in WaitOpenBox.
    /// </summary>
    void OnGetAward(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSExpeditionOperationRes Res = msg.stBody.stCSExpeditionOperationRes;
            if (Res.iRet == 0)
            {
                AnabasisInfo stepInfo;
                if (AnabasisInfoList.TryGetValue(stepOP, out stepInfo))
                {
                    stepInfo.bPick = true;
                }

                // The sound depends on whether the walk will continue past this box.
                if (moveIndex < stepPoint)
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
                else
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");

                UpdateStepBox();
                // The current bStepBox is passed by value, so WaitOpenBox keeps the request's
                // origin even if the field changes during its waits.
                StartCoroutine(WaitOpenBox(Res.stOpResData.stDropInfo.astDropItems, bStepBox));
            }
            else
            {
                // These two codes get the currency-shortage tip with the failure sound; any other
                // failure gets a generic error tip.
                if (Res.iRet == -109 || Res.iRet == -149)
                {
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"), null);
                    // For a popup request, closing the popup lets OnClickCancelBox resume the walk
                    // when it was the pass-by countdown.
                    if (!bStepBox)
                        OnClickCancelBox(null);
                }
                else
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("Unknow Error! Please ReOpen!"), null);
            }
        }
    }

    /// <summary>
    /// Reply to the clear request sent by ClearBuff. Success drops stepOP's buff and redraws the
    /// panels; the same two failure codes get the shortage tip.
    /// </summary>
    void OnClearBuff(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSExpeditionOperationRes Res = msg.stBody.stCSExpeditionOperationRes;
            if (Res.iRet == 0)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_money");
                if (AnabasisBuffList.ContainsKey(stepOP))
                    AnabasisBuffList.Remove(stepOP);
                UpdateBuff();
            }
            else
            {
                if (Res.iRet == -109 || Res.iRet == -149)
                {
                    FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("货币不足!"), null);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
                }
            }
        }
    }

    /// <summary>
    /// Reply to using a dice item. Success refreshes the counts and advances stepPoint by the
    /// chosen face, clamped to 29, then starts WaitDice to walk; 25 + 6 gives 31, clamped to 29.
    /// </summary>
    void OnUseRes(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSBagItemUseRes Res = msg.stBody.stCSBagItemUseRes;
            if (Res.iRet == 0)
            {
                UpdateItemCount();
                moveIndex = stepPoint;
                stepPoint += stepDelta;
                if (stepPoint > 29)
                    stepPoint = 29;

                bDice = true;
                StartCoroutine(WaitDice());
                return;
            }
        }
        // A failed or missing reply releases the buttons without moving.
        bMoving = false;
    }

    /// <summary>
    /// Shared reply for the difficulty and reset requests, dispatched on the server's op type.
    /// Either case rebuilds the step records from the resource id in the reply. Afterwards the
    /// player is re-placed, the two button states are redrawn and everything is refreshed through
    /// UpdateStepInfo.
    /// </summary>
    void OnReSetModel(CSMsgResult result, CSPKG msg)
    {
        if (msg != null)
        {
            CSExpeditionOperationRes Res = msg.stBody.stCSExpeditionOperationRes;
            if (Res.iRet == 0)
            {
                bMoving = false;
                switch (Res.bOpType)
                {
                    // A reset puts the run back at step 0 and clears every local list and the
                    // shared buff, tower and BoxActiveStep state, so boss-slot unlocks can be
                    // announced again.
                    case (byte)EXPEDITION_OP_REQ_TYPE.EXPEDITION_OPREQTYPE_RESET:
                        bFight = false;
                        bBoxInfo = false;
                        moveIndex = 0;
                        stepPoint = 0;
                        levelId = 0;
                        // The remaining reset count is lowered locally rather than reread from the
                        // server.
                        restartPoint--;
                        stepBar.value = 0;
                        stepNum.text = "0";
                        // The map jumps to its positive offset limit.
                        mapPosX = mapMoveSize;
                        mapObj.transform.localPosition = new Vector3(mapPosX, 0, 0);
                        AnabasisBuffList.Clear();
                        AnabasisInfoList.Clear();
                        SingleObj<AnabasisMgr>.Inst.BuffInfoList.Clear();
                        SingleObj<AnabasisMgr>.Inst.TowerHpList.Clear();
                        SingleObj<AnabasisMgr>.Inst.BoxActiveStep = 0;

                        StepInfoFormConfig(Res.stOpResData.dwResetResID);
                        break;
                    case (byte)EXPEDITION_OP_REQ_TYPE.EXPEDITION_OPREQTYPE_SETDIFF:
                        // The difficulty case drops to normal difficulty but keeps the current
                        // step.
                        difficulty = (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_NORMAL;
                        StepInfoFormConfig(Res.stOpResData.dwDecResID);
                        break;
                }

                // After a reset this looks up the node named 0.
                Transform pStepTran = mapObj.transform.FindChild(stepPoint.ToString());
                playerObj.transform.localPosition = pStepTran.transform.localPosition;

                if (difficulty == (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_ELITE)
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goSetModel, true, true);
                    goSetModel.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(0f, 160f / 255, 1f);
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goSetModel, false, true);
                    goSetModel.transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
                }
                if (restartPoint > 0)
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goRestart, true, true);
                    goRestart.transform.FindChild("Label").GetComponent<UILabel>().color = new Color(0f, 160f / 255, 1f);
                }
                else
                {
                    MonoSingleton<FormManager>.Instance().SetButtonEnable(goRestart, false, true);
                    goRestart.transform.FindChild("Label").GetComponent<UILabel>().color = Color.grey;
                }
                UpdateStepInfo();
            }
        }
    }
    #endregion

    /// <summary>
    /// Opens the level prepare form for the boss stored in levelId; with no boss pending it does
    /// nothing.
    /// </summary>
    void EnterLevel()
    {
        if (levelId != 0)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_join_queue");
            CurrentLevelInfo.SetCurrentLevel((ushort)levelId);
            MonoSingleton<FormManager>.Instance().PushForm("LevelPrepare");
            LevelPrepareForm.Instance.ShowLevelForm((ushort)levelId);
        }
    }

    /// <summary>
    /// Passed to the rewards form for boxes opened from the popup. It shows the node's opened icon
    /// and resumes the walk when the player has not yet reached stepPoint; otherwise it just
    /// releases the buttons.
    /// </summary>
    void AwardCallBack()
    {
        bMoving = false;
        Transform stepTran = mapObj.transform.FindChild(stepOP.ToString());
        AnabasisInfo stepInfo;
        if (AnabasisInfoList.TryGetValue(stepOP, out stepInfo))
        {
            UISprite sprite = stepTran.FindChild("Icon").GetComponent<UISprite>();
            Animation icon = stepTran.FindChild("Icon").GetComponent<Animation>();
            if (icon != null)
            {
                icon.enabled = false;
                icon.transform.localRotation = Quaternion.Euler(Vector3.zero);
            }
            sprite.spriteName = stepInfo.boxPickIcon;
        }
        // Setting bStep hands control back to FixedUpdate, which waits five ticks and hops to the
        // next node.
        if (moveIndex < stepPoint)
        {
            bStep = true;
            bMoving = true;
        }
    }

    /// <summary>
    /// Shows the box popup and the chest model in its idle pose, and silences the step button
    /// prompts. bBoxInfo, set by the caller before this runs, chooses the layout.
    /// </summary>
    void OpenBoxInfo()
    {
        boxObj.SetActive(true);
        boxMesh.SetActive(true);
        // The chest model's own effect child is hidden until the open animation.
        if (boxMesh.mesh._obj.transform.FindChild("effect"))
            boxMesh.mesh._obj.transform.FindChild("effect").gameObject.SetActive(false);
        if (boxAnim != null)
        {
            if (boxAnim.GetClip("idle") != null)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_chest01");
                boxAnim.Play("idle", PlayMode.StopAll);
            }
        }

        Animation stepButtonAnim = goStep.GetComponent<Animation>();
        if (stepButtonAnim != null)
            stepButtonAnim.enabled = false;
        bDiceAudio = false;


        // In the pass-by countdown (bBoxInfo true) the message, Cancel and Sure are shown; when
        // the player lands on a box, only Open is shown.
        boxOpenMsg.gameObject.SetActive(bBoxInfo);
        boxObj.transform.FindChild("Info/Open").gameObject.SetActive(!bBoxInfo);
        boxObj.transform.FindChild("Info/Cancel").gameObject.SetActive(bBoxInfo);
        boxObj.transform.FindChild("Info/Sure").gameObject.SetActive(bBoxInfo);
    }

    /// <summary>
    /// Sends the move request for the precomputed stepPoint and blocks input; OnGoSetp starts the
    /// walk on success. It returns at once when moveIndex is already past 28. Nothing is sent
    /// without a login id or when stepPoint is 0.
    /// </summary>
    void GoStep()
    {
        if (moveIndex > 28)
            return;
        bMoving = true;
        Animation stepButtonAnim = goStep.GetComponent<Animation>();
        if (stepButtonAnim != null)
            stepButtonAnim.enabled = false;
        bDiceAudio = false;

        if (!string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID) && stepPoint > 0)
        {
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
            CSExpeditionOperationReq reqBody = msg.stBody.stCSExpeditionOperationReq;
            reqBody.bOpType = 1;
            reqBody.stOpData.bDiffLvl = difficulty;
            reqBody.stOpData.bDstStep = stepPoint;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnGoSetp);
        }
    }

    /// <summary>
    /// Confirm callback of the clear dialog; it asks the server to clear the buff granted at
    /// stepOP.
    /// </summary>
    void ClearBuff(MessageBox messgaeBox = null)
    {
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
        CSExpeditionOperationReq reqBody = msg.stBody.stCSExpeditionOperationReq;
        reqBody.bOpType = 3;
        reqBody.stOpData.bDiffLvl = difficulty;
        reqBody.stOpData.bCleanStep = stepOP;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnClearBuff);
    }

    /// <summary>
    /// 重置难度
    /// </summary>
    /// <param name="mb"></param>
    void SetModel(MessageBox mb)
    {
        // Confirm callback of the difficulty dialog. Only the op type is filled in here, and
        // OnReSetModel applies the reply.
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
        CSExpeditionOperationReq reqBody = msg.stBody.stCSExpeditionOperationReq;
        reqBody.bOpType = 4;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnReSetModel);
    }

    #region 单击
    /// <summary>
    /// Pans the map by 1.5 times the horizontal drag, ignoring drags of 10 units or less and any
    /// drag during a move. With mapMoveSize 456 and mapPosX 400, a 50-unit drag gives 475, clamped
    /// to 456.
    /// </summary>
    void OnDragMap(GameObject btn, Vector2 delta)
    {
        if (bMoving)
            return;
        if (Math.Abs(delta.x) > 10)
        {
            mapPosX += delta.x * 1.5f;
            if (mapPosX > mapMoveSize)
                mapPosX = mapMoveSize;
            else if (mapPosX < -mapMoveSize)
                mapPosX = -mapMoveSize;

            mapObj.transform.localPosition = new Vector3(mapPosX, 0, 0);
        }
    }

    /// <summary>
    /// Toggles the buff detail list, with a different sound for opening and closing.
    /// </summary>
    void OnClickBuff(GameObject btn)
    {
        buffListObj.SetActive(!buffListObj.activeSelf);
        if (buffListObj.activeSelf)
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        else
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }

    /// <summary>
    /// The clicked icon's parent is the node, named by its step number, which gives the record
    /// whose buff is shown.
    /// </summary>
    void OnClickBuffInfo(GameObject btn)
    {
        int step = Convert.ToInt32(btn.transform.parent.name);
        AnabasisInfo info = null;
        AnabasisInfoList.TryGetValue(step, out info);
        if (info.buffId != 0)
        {
            buffObj.SetActive(true);
            buffObj.transform.FindChild("Name").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(info.buffName);
            buffObj.transform.FindChild("Desc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(info.buffDesc);
            buffObj.transform.FindChild("Icon").GetComponent<UISprite>().spriteName = info.buffIcon;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        }
    }

    /// <summary>
    /// Fills the boss panel from the level data of the clicked node. The first monster's icon,
    /// frame, name and description are shown, followed by one hero icon per tower id in the level's
    /// item list.
    /// </summary>
    void OnClickBossInfo(GameObject btn)
    {
        int step = Convert.ToInt32(btn.transform.parent.name);
        ResLevelCryptoConfig resLevelData;
        AnabasisInfo info = null;
        Transform tempTran = null;
        AnabasisInfoList.TryGetValue(step, out info);
        ResDataSingleton<LevelDataManager>.Instance().LevelCryptoData.TryGetValue((ushort)info.levelId, out resLevelData);
        if (resLevelData != null)
        {
            bossObj.SetActive(true);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
            
            if (resLevelData.MonsterList.Length > 0)
            {
                if (!string.IsNullOrEmpty(StringUtility.UTF8BytesToString(resLevelData.MonsterList[0].szName)))
                {
                    tempTran = bossObj.transform.FindChild("enemy/monster");
                    tempTran.GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(resLevelData.MonsterList[0].szIcon);
                    tempTran.FindChild("Frame").GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(resLevelData.MonsterList[0].szFrame);
                    tempTran.FindChild("Info").gameObject.SetActive(true);
                    tempTran.FindChild("Info").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(resLevelData.MonsterList[0].szName));
                    tempTran.FindChild("Info/Dsc").GetComponent<UILabel>().text = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(StringUtility.UTF8BytesToString(resLevelData.MonsterList[0].szDesc));
                    tempTran.gameObject.SetActive(true);
                }
            }

            uint towerId = 0;
            tempTran = bossObj.transform.FindChild("heros/hero");
            // Earlier hero clones are destroyed and the template hidden before new clones are made
            // from it.
            for (int i = 0; i < tempTran.parent.childCount; i++)
            {
                if (tempTran.parent.GetChild(i).name != "hero")
                    Destroy(tempTran.parent.GetChild(i).gameObject);
                else
                    tempTran.parent.GetChild(i).gameObject.SetActive(false);
            }
            for (int i = 0; i < resLevelData.ItemList.Length; i++)
            {
                // The tower id list ends at its first empty entry.
                if (string.IsNullOrEmpty(resLevelData.ItemList[i]))
                {
                    break;
                }
                towerId = Convert.ToUInt32(resLevelData.ItemList[i]);
                TowerDataManager.TowerInfo towerInfo = ResDataSingleton<TowerDataManager>.Instance().GetTowerInfo((ushort)towerId);
                if (towerInfo != null)
                {
                    GameObject effectGo = Instantiate(tempTran.gameObject) as GameObject;
                    effectGo.transform.parent = tempTran.parent;
                    effectGo.transform.localRotation = Quaternion.Euler(Vector3.zero);
                    effectGo.transform.localScale = Vector3.one;
                    // Hero icons start at x 115 and are spaced 95 apart, so the third one, at i =
                    // 2, sits at 305.
                    effectGo.transform.localPosition = new Vector3(115 + i * 95, -25, 0);
                    effectGo.name = i.ToString();
                    effectGo.SetActive(true);
                    effectGo.transform.GetComponent<UISprite>().spriteName = StringUtility.UTF8BytesToString(towerInfo.BaseInfo.szIconBig);
                }
            }
        }
    }

    /// <summary>
    /// The Clear button's parent row is named by the granting step, which becomes stepOP. A confirm
    /// dialog priced by the buff's cost type then calls ClearBuff.
    /// </summary>
    void OnClickClearBuff(GameObject btn)
    {
        stepOP = Convert.ToByte(btn.transform.parent.name);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip01");
        AnabasisInfo info;
        if (AnabasisInfoList.TryGetValue(stepOP, out info))
        {
            RESINFO.AnabasisBuffConfig buffConfig = SingleObj<AnabasisMgr>.Inst.GetAnabasisBuff(info.buffId);
            // Cost types 1 and 2 select the message text; other cost types show no dialog.
            switch (buffConfig.wCostType)
            {
                case 1:
                    MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("消耗[FF0000]{0}金币[-]清理BUFF？"), buffConfig.dwCost), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), ClearBuff);
                    break;
                case 2:
                    MessageBoxManager.Instance.PopMsgBox("", string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("消耗[FF0000]{0}钻石[-]清理BUFF？"), buffConfig.dwCost), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), ClearBuff);
                    break;
            }
        }
    }

    /// <summary>
    /// Closes every info panel at once; the box popup is not among them.
    /// </summary>
    void OnClickCloseInfo(GameObject btn)
    {
        modelObj.SetActive(false);
        buffListObj.SetActive(false);
        ruleObj.SetActive(false);
        buffObj.SetActive(false);
        bossObj.SetActive(false);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
    }

    /// <summary>
    /// Leaves only when this form is on top, so the escape key does not pop a form opened over it.
    /// </summary>
    void OnClickBack(GameObject btn)
    {
        if (MonoSingleton<FormManager>.Instance().IsTopmostFormByType(GetFormType()))
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
            MonoSingleton<FormManager>.Instance().PopForm();
        }
    }

    /// <summary>
    /// Moves by a dice item of the clicked face instead of a random roll, under the same guards as
    /// OnClickGoStep. If the item is owned, one is used and OnUseRes advances the player; otherwise
    /// the buy form opens.
    /// </summary>
    void OnClickSetStep(GameObject btn)
    {
        if (bStep || bMove || bMoving || levelId > 0 || stepPoint > 28)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("Cannot Move!"), null);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_upgrade_fail");
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
        byte diceValue = 0;
        // A button whose name is not a byte leaves diceValue at 0, so diceId stays 0 and the buy
        // form is shown.
        try
        {
            diceValue = Convert.ToByte(btn.name);
        }
        catch
        {
        }
        ushort diceId = 0;
        if (diceValue == 1)
            diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceOne;
        else if (diceValue == 2)
            diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceTwo;
        else if (diceValue == 3)
            diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDicethree;
        else if (diceValue == 4)
            diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceFour;
        else if (diceValue == 5)
            diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceFive;
        else if (diceValue == 6)
            diceId = ResDataSingleton<GlobalDataManager>.Instance().ResData.wDiceSix;
        ItemCell cell = new ItemCell(diceId, 1, 0);
        // An item with an empty name, or a count of zero, falls through to the buy form.
        if (!string.IsNullOrEmpty(cell.ItemObj.Name) && SingleObj<ItemMgr>.Inst.GetItemCount(diceId) != 0)
        {
            stepDelta = diceValue;
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_BAGITEM_USE_REQ);
            CSBagItemUseReq reqBody = msg.stBody.stCSBagItemUseReq;
            BagItem bagItem = new BagItem();
            bagItem.bType = (byte)cell.ItemObj.Type;
            bagItem.wResID = cell.Index;
            bagItem.nCount = 1;
            reqBody.iCnt = 1;
            reqBody.astItem[0] = bagItem;
            // Input is blocked before sending; OnUseRes clears bMoving on failure.
            bMoving = true;
            Animation stepButtonAnim = goStep.GetComponent<Animation>();
            if (stepButtonAnim != null)
                stepButtonAnim.enabled = false;
            bDiceAudio = false;

            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnUseRes);
        }
        else
        {
            MonoSingleton<FormManager>.Instance().PushForm("ItemBuyForm");
            // The buy form calls UpdateItemCount so that the dice counts refresh after a purchase.
            ItemBuyForm.Instance.ShowItemBuy(cell, UpdateItemCount);
        }
    }

    /// <summary>
    /// Click on a top reward slot, whose name is its box step. The request is ignored when the step
    /// is not reached yet, is already picked, or holds an unbeaten boss the player is standing on.
    /// </summary>
    void OnClickStepAward(GameObject btn)
    {
        byte boxStep = 0;
        try
        {
            boxStep = Convert.ToByte(btn.name);
        }
        catch
        {

        }
        // A name that does not parse leaves boxStep at 0, which skips these checks and still sends
        // the request for step 0.
        if (boxStep > 0)
        {
            if (stepPoint < boxStep)
                return;
            AnabasisInfo stepInfo = null;
            AnabasisInfoList.TryGetValue(boxStep, out stepInfo);
            if (stepInfo == null || stepInfo.bPick)
                return;
            else
            {
                if (stepInfo.levelId > 0 && stepInfo.bPass == false && stepPoint == boxStep)
                    return;
            }
        }
        if (!string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
        {
            // Marks the request as a slot click, so WaitOpenBox does not pass AwardCallBack to the
            // rewards form.
            bStepBox = true;
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_skill_upgrade");
            CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
            CSExpeditionOperationReq reqBody = msg.stBody.stCSExpeditionOperationReq;
            reqBody.bOpType = 2;
            reqBody.stOpData.bDiffLvl = difficulty;
            reqBody.stOpData.bStep = stepOP = boxStep;
            MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnGetAward);
        }
    }

    /// <summary>
    /// Help and settings are ignored during a move.
    /// </summary>
    void OnClickHelp(GameObject btn)
    {
        if (bMoving)
            return;
        ruleObj.SetActive(true);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    void OnClickSetting(GameObject btn)
    {
        if (bMoving)
            return;
        // The settings panel toggles; its own background click in Awake toggles it closed too.
        setObj.SetActive(!setObj.activeSelf);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    /// <summary>
    /// Closes settings and asks for confirmation before SetModel drops the run's difficulty.
    /// </summary>
    void OnClickSetModel(GameObject btn)
    {
        setObj.SetActive(false);
        MessageBoxManager.Instance.PopMsgBox("", ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]选择[-][ECD77E]普通难度[-][ACACAC]后将无法提升为[-][EF8315]噩梦难度[-]"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("取消"), null, ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("确定"), SetModel);
    }

    /// <summary>
    /// Closes the box popup. bStep takes bBoxInfo, so cancelling the pass-by countdown resumes the
    /// walk, while cancelling a landing popup does not; the step button prompt and dice sounds come
    /// back only in the landing case.
    /// </summary>
    void OnClickCancelBox(GameObject btn)
    {
        bStep = bBoxInfo;
        boxObj.SetActive(false);
        boxMesh.SetActive(false);

        Animation stepButtonAnim = goStep.GetComponent<Animation>();
        if (stepButtonAnim != null)
            stepButtonAnim.enabled = !bBoxInfo;
        bDiceAudio = !bBoxInfo;

        bBoxInfo = false;
        // The sound plays only when the walk still has nodes left.
        if (moveIndex < stepPoint)
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_back");
        
    }

    /// <summary>
    /// Shared by the Sure and Open buttons: it hides the clicked button and the popup controls,
    /// then requests the box at stepOP. bStepBox false makes WaitOpenBox hand AwardCallBack to the
    /// rewards form.
    /// </summary>
    void OnClickOpenBox(GameObject btn)
    {
        btn.SetActive(false);
        boxOpenMsg.gameObject.SetActive(false);
        boxObj.transform.FindChild("Info/Cancel").gameObject.SetActive(false);
        bStepBox = false;
        boxMesh.SetActive(false);
        CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
        CSExpeditionOperationReq reqBody = msg.stBody.stCSExpeditionOperationReq;
        reqBody.bOpType = 2;
        reqBody.stOpData.bDiffLvl = difficulty;
        reqBody.stOpData.bStep = stepOP;
        MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnGetAward);
    }

    /// <summary>
    /// Opens the expedition store unless a move is running.
    /// </summary>
    void OnClickGetAward(GameObject btn)
    {
        if (!bMoving)
        {
            MonoSingleton<FormManager>.Instance().PushForm("StoreForm");
            StoreForm.Instance.ShowStore(STORE_TYPE.ST_ANABASIS);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
        }
    }

    /// <summary>
    /// Shows the difficulty chooser. Hard is disabled and labelled with its unlock level while the
    /// player is below it.
    /// </summary>
    void OnClickReStart(GameObject btn)
    {
        setObj.SetActive(false);
        modelObj.SetActive(true);
        ushort unLockLv = SingleObj<AnabasisMgr>.Inst.GetUnlockLv(EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_ELITE);
        GameObject hardButton = modelObj.transform.FindChild("Hard").gameObject;
        hardButton.transform.FindChild("Lv").gameObject.SetActive(false);
        if (Singleton<PlayerGameInfo>.Instance().Level.Value < unLockLv)
        {
            MonoSingleton<FormManager>.Instance().SetButtonEnable(hardButton, false, true);
            hardButton.transform.FindChild("Lv").gameObject.SetActive(true);
            hardButton.transform.FindChild("Lv").GetComponent<UILabel>().text = unLockLv + ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("级开启");
        }
        else
            MonoSingleton<FormManager>.Instance().SetButtonEnable(hardButton, true, true);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_flip02");
    }

    /// <summary>
    /// Maps the chooser button name to a difficulty and, when the name is known and a login id
    /// exists, sends op type 5 with it; OnReSetModel handles the reply.
    /// </summary>
    void OnClickChooseModel(GameObject btn)
    {
        if (btn.name == "Normal")
            difficulty = (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_NORMAL;
        else if (btn.name == "Hard")
            difficulty = (byte)EXPEDITION_DIFFICULTY_DEF.EXPEDITION_DIFF_ELITE;
        else
            difficulty = 0;
        if (difficulty > 0)
        {
            // The step label returns to its base position; OnReSetModel's refresh then places the
            // bar again.
            stepNum.transform.localPosition = stepnumpos;
            modelObj.SetActive(false);
            if (!string.IsNullOrEmpty(MonoSingleton<SSNetwork>.Instance().LoginOpenID))
            {
                CSPKG msg = ssProtocolUtility.BuildCSPKG(CSCMDID.CS_EXPEDITION_OP_REQ);
                CSExpeditionOperationReq reqBody = msg.stBody.stCSExpeditionOperationReq;
                reqBody.bOpType = 5;
                reqBody.stOpData.bDiffLvl = difficulty;
                MonoSingleton<SSNetwork>.Instance().SendCSMsgWaitting(ref msg, OnReSetModel);
            }
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_button");
    }

    /// <summary>
    /// Rolls a die and walks. moveIndex keeps the start and stepPoint becomes the clamped
    /// destination, so a roll of 6 from step 25 targets 29. The guard rejects clicks while walking,
    /// at a boss or at step 29.
    /// </summary>
    void OnClickGoStep(GameObject btn)
    {
        if (bStep || bMove || bMoving || levelId > 0 || stepPoint > 28)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("Cannot Move!"), null);
            return;
        }
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("map_chapter");
        // The rolled value becomes stepDelta, which WaitDice also uses to pick the matching dice
        // clip.
        int value = VDMath.Random(1, 7);
        moveIndex = stepPoint;
        stepDelta = (byte)value;
        stepPoint += stepDelta;
        if (stepPoint > 29)
            stepPoint = 29;
        bDice = true;
        GoStep();
    }

    void OnClickGoFight(GameObject btn)
    {
        EnterLevel();
    }
    #endregion

    /// <summary>
    /// Plays the battle cue every eight seconds (0.5 s, then 7.5 s) while bFight stays true.
    /// </summary>
    IEnumerator WaitFight()
    {
        while (bFight)
        {
            yield return new WaitForSeconds(0.5f);
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("battle_begin");
            yield return new WaitForSeconds(7.5f);
        }
    }

    /// <summary>
    /// 骰子滚动音效
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitDiceAudio()
    {
        // Plays the dice hint sound every five seconds while bDiceAudio stays true; the re-check
        // skips the sound if the flag dropped during the first wait.
        while (bDiceAudio)
        {
            yield return new WaitForSeconds(1.5f);
            if(bDiceAudio)
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_dice01");
            yield return new WaitForSeconds(3.5f);
        }
    }

    /// <summary>
    /// Opens the landing-box popup half a second after arrival, without countdown, so only Open is
    /// offered.
    /// </summary>
    IEnumerator WaitAward()
    {
        yield return new WaitForSeconds(0.5f);
        bBoxInfo = false;
        OpenBoxInfo();
    }

    /// <summary>
    /// Half a second after a move is confirmed, it recentres the map and plays the dice face for
    /// dice moves. 2.5 s later it raises bStep so FixedUpdate begins walking from moveIndex.
    /// </summary>
    IEnumerator WaitDice()
    {
        yield return new WaitForSeconds(0.5f);
        if (bDice)
        {
            mapPosX = -playerObj.transform.localPosition.x;
            if (mapPosX > mapMoveSize)
                mapPosX = mapMoveSize;
            else if (mapPosX < -mapMoveSize)
                mapPosX = -mapMoveSize;

            mapObj.transform.localPosition = new Vector3(mapPosX, 0, 0);

            diceMesh.SetActive(true);
            if (diceAnim != null)
            {
                if (diceAnim.GetClip(stepDelta.ToString()) != null)
                {
                    diceAnim.Play(stepDelta.ToString(), PlayMode.StopAll);
                    MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_dice02");
                }
            }
        }
        yield return new WaitForSeconds(2.5f);
        bStep = true;
        bMove = false;
    }

    IEnumerator WaitShowBox(ushort topStep)
    {
        yield return new WaitForSeconds(0.5f);
        int index = 0;
        // A step with no slot gives index 0.
        StepBoxIndex.TryGetValue(topStep, out index);
        Transform slotTran = transform.FindChild("Top").FindChild(index.ToString());
        flyEffect.transform.position = slotTran.position;
        flyEffect.SetActive(true);
        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_unlock");
        // The slot refresh here re-enables a slot that GetStepInfo had just disabled.
        UpdateStepBox();
        yield return new WaitForSeconds(1f);
        flyEffect.SetActive(false);
    }

    /// <summary>
    /// Plays the chest opening: after 0.5 s the model spins, and after a further 3.7 s the popup
    /// closes and the rewards form opens. The box-layer effect is hidden 3.5 s after that.
    /// </summary>
    IEnumerator WaitOpenBox(CSDropItem[] items, bool bStepBox)
    {
        yield return new WaitForSeconds(0.5f);
        boxMesh.SetActive(true);
        if (boxAnim != null)
        {
            MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_chest02");
            if (boxAnim.GetClip("rotation") != null)
                boxAnim.Play("rotation", PlayMode.StopAll);
            boxLayer.transform.GetChild(0).gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(3.7f);

        MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_chest03");
        OnClickCancelBox(null);
        // Forcing bStep false overrides what OnClickCancelBox set, so the walk resumes only
        // through AwardCallBack on the popup path.
        bStep = false;
        MonoSingleton<FormManager>.Instance().PushForm("ShowRewardsForm");
        if (!bStepBox)
            ShowRewardsForm.Instance.ShowDropItem(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获得奖励"), items, AwardCallBack);
        else
            ShowRewardsForm.Instance.ShowDropItem(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获得奖励"), items);

        yield return new WaitForSeconds(3.5f);
        boxLayer.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// 刷帧绘制 处理移动
    /// </summary>
    void FixedUpdate()
    {
        // Fixed-step walker in three parts. While bStep is set it waits five ticks, then blackens
        // the node being left and starts a hop to the next node, or ends the walk at stepPoint.
        // While bMove is set it glides the marker over ten ticks. The last two parts drive the box
        // countdown and ease the progress bar toward moveIndex.
        Transform nodeTran;
        if (bStep)
        {
            moveCount++;
            if (moveCount < 5)
                return;

            diceMesh.SetActive(false);
            moveCount = 0;
            // While the marker is short of the destination, each hop leaves the current node
            // darkened and stopped.
            if (moveIndex < stepPoint)
            {
                MonoSingleton<SoundManager>.Instance().PlayAudioEffect("common_checkers");
                nodeTran = mapObj.transform.FindChild(moveIndex.ToString());

                nodeTran.FindChild("Icon").GetComponent<UISprite>().color = Color.black;
                if (nodeTran.FindChild("Icon").GetComponent<Animation>() != null)
                {
                    nodeTran.FindChild("Icon").GetComponent<Animation>().enabled = false;
                    nodeTran.FindChild("Icon").transform.localRotation = Quaternion.Euler(Vector3.zero);
                }
                if(nodeTran.FindChild("bottom"))
                    nodeTran.FindChild("bottom").localScale = Vector3.one;

                moveIndex++;
                if (AnabasisInfoList.TryGetValue(moveIndex, out moveStepInfo))
                {
                    // An unpicked box passed on the way (not the final node) sets bPause, so the
                    // glide end opens it. A box on the final node is handled by GetStepInfo
                    // instead.
                    if (moveStepInfo.boxType > 0 && moveStepInfo.bPick == false && moveIndex != stepPoint)
                    {
                        stepOP = moveIndex;
                        bPause = true;
                    }
                }
                
                nodeTran = mapObj.transform.FindChild(moveIndex.ToString());
                if (nodeTran != null)
                {
                    movePos = nodeTran.transform.localPosition;
                    // The hop covers the gap in ninths.
                    posDelta = (movePos - playerObj.transform.localPosition) / 9;

                    bMove = true;
                    bStep = false;
                    moveCount = 0;

                    if (playerAnim != null)
                    {
                        playerAnim.enabled = true;
                        playerAnim.Stop();
                        playerAnim.Play();
                    }
                    return;
                }
            }
            // No hop was started, so the walk is over: the flags are cleared, the marker pose is
            // restored and GetStepInfo acts on the node reached.
            bMoving = false;
            bStep = false;
            bMove = false;
            playerObj.transform.GetChild(0).localPosition = Vector3.zero;
            playerObj.transform.GetChild(0).localScale = Vector3.one;
            if (playerAnim != null)
                playerAnim.enabled = false;

            GetStepInfo();
        }

        if (bMove)
        {
            playerObj.transform.localPosition += posDelta;
            // The map follows only while the marker is within 600 units of centre, and only
            // scrolls toward smaller offsets.
            if (Math.Abs(playerObj.transform.localPosition.x) < 600)
            {
                mapPosX -= posDelta.x;
                if (mapPosX < -mapMoveSize)
                    mapPosX = -mapMoveSize;
                else if (mapPosX > mapMoveSize)
                    mapPosX = mapMoveSize;

                if (mapPosX < mapObj.transform.localPosition.x)
                    mapObj.transform.localPosition = new Vector3(mapPosX, 0, 0);
            }

            moveCount++;
            // After ten glide ticks the marker snaps to the node, which removes any leftover from
            // adding ninths.
            if (moveCount > 9)
            {
                playerObj.transform.localPosition = movePos;
                moveCount = 0;
                // Sends the foot effect from the marker to the step label, whose text then changes
                // to the new node.
                usetixieo(playerObj.transform.position, stepNum.transform.position);
                stepNum.text = moveIndex.ToString();
                playerObj.transform.localPosition = movePos;

                nodeTran = mapObj.transform.FindChild(moveIndex.ToString());
                Animation bottomAnimation = nodeTran.FindChild("bottom").GetComponent<Animation>();
                if (bottomAnimation == null)
                    bottomAnimation = nodeTran.FindChild("bottom").gameObject.AddComponent<Animation>();
                // Passed nodes get the short hop clip; the final node gets the arrival clip.
                if (moveIndex < stepPoint)
                {
                    bottomAnimation.AddClip(stepAniClips, "station_anis");
                    bottomAnimation.clip = stepAniClips;
                }
                else
                {
                    bottomAnimation.AddClip(stepAniClip, "station_ani");
                    bottomAnimation.clip = stepAniClip;
                }
                bottomAnimation.enabled = true;
                bottomAnimation.Play();

                bMove = false;
                if (bPause)
                {
                    bPause = false;
                    if (moveStepInfo != null)
                    {
                        // Box type 2 stops the walk and opens the popup with a ten-second
                        // countdown priced by the box cost. Type 1 plays the slot fly effect and
                        // keeps walking.
                        if (moveStepInfo.boxType == 2)
                        {
                            bStep = false;
                            bBoxInfo = true;
                            OpenBoxInfo();
                            boxTime = 10;
                            boxOpenMsg.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]您即将与宝箱擦肩而过,倒计时[-] [FF0000]{0}[-] [ACACAC]秒[-]"), 10);
                            string costIcon = string.Empty;
                            uint boxCost = 0;
                            SingleObj<AnabasisMgr>.Inst.GetBoxCostIcon(moveStepInfo.boxId, out costIcon, out boxCost);
                            UILabel label = boxObj.transform.FindChild("Info/Sure/Num").GetComponent<UILabel>();
                            label.text = "x" + boxCost;
                            UISprite sprite = boxObj.transform.FindChild("Info/Sure/Icon").GetComponent<UISprite>();
                            sprite.spriteName = costIcon;
                            // The cost icon sits left of the centred amount: an amount label 40
                            // wide puts it at x -28.
                            sprite.transform.localPosition = new Vector3(-8 - label.width / 2, 10);
                        }
                        else if (moveStepInfo.boxType == 1)
                        {
                            StartCoroutine(WaitShowBox(moveStepInfo.nStep));
                            bStep = true;
                        }
                    }
                }
                else
                    bStep = true;
            }
        }

        if (bBoxInfo)
        {
            // The countdown shows whole seconds by truncation, so 9.99 shows 9, and reaching zero
            // cancels the popup.
            boxTime -= Time.fixedDeltaTime;
            boxOpenMsg.text = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("[ACACAC]您即将与宝箱擦肩而过,倒计时[-] [FF0000]{0}[-][ACACAC]秒[-]"), (int)boxTime);
            if (boxTime <= 0)
                OnClickCancelBox(null);
        }

        // The bar rises 0.003 per fixed tick until it reaches moveIndex / 29, so one step of about
        // 0.0345 takes about twelve ticks, refreshing the slots on each.
        if (stepBar.value < (float)moveIndex / 29)
        {
            stepBar.value += 0.003f;
            setxietiaotexiao(stepBar.value);
            UpdateStepBox();
        }
    }

    /// <summary>
    /// Keeps the step label over the bar's fill: a value of 0.5 moves it from x -313.8 to 36.2.
    /// </summary>
    public void setxietiaotexiao(float vl)
    {
        if (stepNum == null)
            return;

        Vector3 st = stepnumpos;
        stepNum.transform.localPosition = new Vector3(st.x + vl * 700, st.y, st.z);
    }

    /// <summary>
    /// Tweens the foot effect in world space from be to end over 0.4 s. The finish list is cleared
    /// first so that only one OnFinish fires per tween.
    /// </summary>
    public void usetixieo(Vector3 be, Vector3 end)
    {
        NGUITools.SetActive(footEffect, true);
        
        footEffect.transform.localPosition = be;
        TweenPosition tp = footEffect.GetComponent<TweenPosition>();
        footEffect.transform.position = be;
        if (tp != null)
        {
            tp.onFinished.Clear();
            tp.duration = 0.4f;
            tp.worldSpace = true;

            tp.from = be;
            tp.to = end;
            
            tp.PlayForward();
            tp.ResetToBeginning();
            tp.enabled = true;
            EventDelegate.Add(tp.onFinished, OnFinish);
        }
    }

    /// <summary>
    /// When the foot effect lands, it is hidden, the label's iTween motion is stopped and its
    /// transform reset, and the label plays a quick pop down from 1.4 scale.
    /// </summary>
    public void OnFinish()
    {
        NGUITools.SetActive(footEffect, false);
        iTween.Stop(stepNumFoot.gameObject);
        stepNumFoot.transform.localRotation = Quaternion.identity;
        stepNumFoot.transform.localScale = Vector3.one;

        TweenScale ts = stepNumFoot.GetComponent<TweenScale>();
        if (ts != null)
        {
            ts.duration = 0.2f;
            ts.from = new Vector3(1.4f, 1.4f, 1.4f);
            ts.PlayForward();
            ts.ResetToBeginning();
            ts.enabled = true;
        }
    }

    #region 数据结构
    /// <summary>
    /// Per-node record, built from config by StepInfoFormConfig and updated by the server status
    /// bits and the response handlers.
    /// </summary>
    private class AnabasisInfo
    {
        public ushort nStep;        //位置
        public byte type;           //类型  1：boss 2：宝箱  3：其他 4：BUFF
        public uint levelId;        //BOSS的关卡ID
        public string bossIcon = string.Empty;
        public uint buffId;         //BUFFID
        public bool bPick;          //是否已领取宝箱
        public bool bPass;          //是否已通过
        public uint boxId;          //宝箱Id
        public string boxIcon = string.Empty;
        public string boxPickIcon = string.Empty;
        public bool bActive;        //是否已购买buff
        public bool bClear;         //是否已清理buff
        /// <summary>
        /// Copied from the config award type and read apart from type: FixedUpdate opens the
        /// countdown popup for 2 and plays the slot fly effect for 1.
        /// </summary>
        public uint boxType;
        public string buffIcon = string.Empty;
        public string buffName = string.Empty;
        public string buffDesc = string.Empty;
        /// <summary>
        /// True when the buff config has a cost; it selects the buff sprite in SetStepInfo.
        /// </summary>
        public bool deBuff;
    }
    #endregion
}
