/*
 * Shows the castle level-up popup. Each time it opens, it rebuilds a list of rows: the castle
 * level, the first building that can now be unlocked, then each level-up reward. It spawns the
 * rows at 0.2 s steps, plays a sound and scatters firework particles for three seconds. Row data
 * lives in attrItemList, whose order fixes each row's Id, vertical offset and striped background,
 * so rows must be added through AddItemAttr in display order. Update drives both the firework
 * spawning and a 1.5 s timer that sets isCanClickClose, and closing the form flags the shortcut
 * form and reports a city boom-value change.
 */
using Assets.Scripts.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainCityLvUpForm : Form
{
    /// <summary>
    /// Vertical distance between consecutive rows, in the local units of the row template's parent;
    /// row n sits n times this value below the template.
    /// </summary>
    private int itemLineSpacing = 35;//显示大小的间隔
    private float lvUpfxPlayTime = 3; //升级动画持续时间
    /// <summary>
    /// The gap before the next firework is drawn at random between this minimum and
    /// maxCreateIntervalTime, so fireworks appear every 0.1 to 0.3 seconds while the effect runs.
    /// </summary>
    private float minCreateIntervalTime = 0.1f;
    private float maxCreateIntervalTime = 0.3f;
    /// <summary>
    /// Fireworks are placed uniformly in a box of this width and lvUpfxPalyHeight centred on the
    /// lvupfx node, so x falls in -500..500 and y in -300..300.
    /// </summary>
    private float lvUpfxPalyWidth = 1000; //升级动画显示宽度
    private float lvUpfxPalyHeight = 600; //升级动画显示高度
    /// <summary>
    /// Container of the spawned rows; its child named "item" is the hidden template that every row
    /// is cloned from.
    /// </summary>
    private Transform scrollViewAttr = null;
    private Transform itemAttr = null;
    private GameObject closeButton = null;
    private GameObject lvUpFxParent = null;
    private GameObject lvUpFxOne = null;
    private GameObject lvUpFxTwo = null;
    private float lvUpfxPlayeStartTime = 0;//升级动画开始播放时间
    private bool neddCreateLvUpFx = false;//升级动画需要创建
    /// <summary>
    /// Randomised again after every firework, so the spacing between fireworks is irregular.
    /// </summary>
    private float CreateLvUpFxIntervalTime = 0;//创建升级动画的时间间隔
    /// <summary>
    /// realtimeSinceStartup value of the last firework; Update compares it with
    /// CreateLvUpFxIntervalTime to decide when the next one is due.
    /// </summary>
    private float beforeLvUpFxCreateTime = 0;
    /// <summary>
    /// Becomes true once canCloseTime seconds have passed since the form was awoken or re-enabled.
    /// </summary>
    private bool isCanClickClose = false;
    /// <summary>
    /// Rows in display order; an entry's index becomes its Id, its vertical offset and its stripe
    /// parity, so entries are only appended through AddItemAttr.
    /// </summary>
    private List<MainCityLvUpAttr> attrItemList = new List<MainCityLvUpAttr>();
    /// <summary>
    /// Every live firework clone, kept so they can all be destroyed when the effect restarts or the
    /// form is disabled.
    /// </summary>
    private List<GameObject> allLvUpFx = new List<GameObject>(); //所有升级动画
    /// <summary>
    /// Shortcut bar found at MainForm/Shortcut under the fly manager's form root; it stays null
    /// when that node is absent, and the fly code then falls back to fixed sprite names.
    /// </summary>
    private ShortcutForm shortcutform = null;
    /// <summary>
    /// True until the first Refresh in Start; it stops OnEnable from refreshing on the first
    /// activation, when Start does it instead.
    /// </summary>
    private bool isStart = true;

    /// <summary>
    /// Per-sprite stagger: sprite j of one reward waits j times this value before leaving.
    /// </summary>
    private float createFlySpriteDelay = 0.3f; //飞行道具的停留时间
    private float iconShakeTime = 0.3f; //图片震动的时间
    private float flySpriteCostTime = 1.0f; //道具飞行的花费时间
    /// <summary>
    /// Not read anywhere in this class.
    /// </summary>
    private float flyStartnItervalTime = 0.3f; //道具飞行间隔时间 需要-小于-道具飞行的时间 和-图标震动的时间
    private float startTime = 0;
    /// <summary>
    /// Seconds after opening before isCanClickClose turns true.
    /// </summary>
    private float canCloseTime = 1.5f;
    private bool isStartCaculateTime = false;

    void Awake()
    {
        isCanClickClose = false;
        // The template row is hidden so it never shows itself; only its clones are made active in
        // CreatAttr.
        scrollViewAttr = transform.FindChild("info").gameObject.transform;
        itemAttr = scrollViewAttr.FindChild("item").transform;
        itemAttr.gameObject.SetActive(false);

        closeButton = transform.FindChild("background/btnClose").gameObject;
        UIEventListener.Get(closeButton).onClick = OnClickColose;

        // Both firework prefabs are hidden children that serve as clone sources for CreateLvUpFx.
        lvUpFxOne = transform.FindChild("lvupfx/firework001").gameObject;
        lvUpFxOne.SetActive(false);
        lvUpFxTwo = transform.FindChild("lvupfx/firework002").gameObject;
        lvUpFxTwo.SetActive(false);
        lvUpFxParent = transform.FindChild("lvupfx").gameObject;

        // The shortcut bar is looked up once here; every resource fly target later depends on it.
        Transform tsform = SingleObj<FlyFormMannager>.Inst.FindFormRoot().transform.FindChild("MainForm/Shortcut");
        if(null != tsform)
        {
            shortcutform = tsform.GetComponent<ShortcutForm>();
        }

        startTime = Time.realtimeSinceStartup;
        isStartCaculateTime = true;
    }

    /// <summary>
    /// On first activation Unity calls Awake, then OnEnable, then Start, so Start performs the
    /// first Refresh. Any later re-activation refreshes here instead, and both paths restart the
    /// close timer.
    /// </summary>
    void OnEnable()
    {
        isCanClickClose = false;
        isStartCaculateTime = true;
        startTime = Time.realtimeSinceStartup;
        if(false == isStart)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Stops firework spawning and removes existing fireworks, so a hidden form leaves no particles
    /// behind.
    /// </summary>
    void OnDisable()
    {
        neddCreateLvUpFx = false;
        DestroyAllLvUpFx();
    }

    void Start()
    {
        if(isStart)
        {
            Refresh();
            isStart = false;
        }
    }

    /// <summary>
    /// Rebuilds the row data, spawns the rows with a stagger, and restarts the sound and firework
    /// effect.
    /// </summary>
    public void Refresh()
    { 
        AddDataToAttrItemList();
        StartCreateAttrItem();

        PlayFx();
    }

    /// <summary>
    /// Starts one coroutine per row with a delay of 0.2 s times its index, so the fourth row
    /// appears 0.6 s after the first.
    /// </summary>
    public void StartCreateAttrItem()
    {
        float tempAttr = 0;
        foreach(var item in attrItemList)
        {
            StartCoroutine(IenumeratorCreatAttr(item, 0.2f * tempAttr));
            tempAttr++;
        }
    }

    /// <summary>
    /// Clears the old rows first, because AddItemAttr derives each new row's Id and position from
    /// the current list length; the calls that follow then fix the display order.
    /// </summary>
    private void AddDataToAttrItemList()
    {
        ClearItemAttrList();
        AddMainCityLevelAttrItem();
        AddUnlockAttrItem();
        CreatCityLvUpRewardAttrItem();
    }

    /// <summary>
    /// The value is the castle's current level, which after a level-up is the level just reached.
    /// </summary>
    private void AddMainCityLevelAttrItem()
    {
        MainCityLvUpAttr tematrr = new MainCityLvUpAttr();
        tematrr.attrValue = SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY).ToString();
        tematrr.attrName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("城堡等级");
        tematrr.iconName = "interface_269";
        AddItemAttr(tematrr);
    }

    private void AddUnlockAttrItem()
    {
        // A null result adds no unlock row. Otherwise only the text before the first full-width
        // comma is kept, so a list of several buildings shows just its first name.
        string unlockstr = SingleObj<CityMgr>.Inst.GetCanUnlockBuildWithString(SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY));
        if (null == unlockstr) return;
        unlockstr = unlockstr.Split('，')[0];
        MainCityLvUpAttr tematrr = new MainCityLvUpAttr();
        tematrr.attrName = ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("解锁建筑");
        tematrr.attrValue = unlockstr;
        tematrr.iconName = "interface_296";
        AddItemAttr(tematrr);
    }

    /// <summary>
    /// Destroys any fireworks still alive from an earlier run before setting the flag, so the new
    /// three-second window starts empty.
    /// </summary>
    private void PlayFx()
    {
        SoundManager.Instance().PlayAudioEffect("common_queue_upgrade");
        lvUpfxPlayeStartTime = Time.realtimeSinceStartup;
        DestroyAllLvUpFx();
        neddCreateLvUpFx = true;
    }

    /// <summary>
    /// Delays the creation of one row; the delay comes from StartCreateAttrItem.
    /// </summary>
    IEnumerator IenumeratorCreatAttr(MainCityLvUpAttr itemattr, float waittime)
    {
        yield return new WaitForSeconds(waittime);
        CreatAttr(itemattr);
    }

    /// <summary>
    /// Clones the template row under the container, renames the clone to its Id, and stores it in
    /// selfGameobject so ShakeIcon and the fly code can find its icon. Each of icon, name and value
    /// is hidden when its data is null.
    /// </summary>
    public void CreatAttr(MainCityLvUpAttr itemattr)
    {
        if (null == itemattr) return;
        GameObject attritem = InstanceObjAndChild(scrollViewAttr.gameObject, itemAttr.gameObject);
        attritem.name = itemattr.Id.ToString();
        itemattr.selfGameobject = attritem;

        if (null != itemattr.iconName)
        {
            //加载图片
            UISprite iconsprite = attritem.transform.FindChild("icon").GetComponent<UISprite>();
            // A missing or unloadable atlas leaves the template's own atlas on the sprite, and
            // only the sprite name changes.
            if(null != itemattr.attrIconAtlasName)
            {
                UIAtlas tempatlas = LoadLUIAtlas(itemattr.attrIconAtlasName);
                if (null != tempatlas)
                    iconsprite.atlas = tempatlas;
            }
            iconsprite.spriteName = itemattr.iconName;
            // A width of zero keeps the template's icon width.
            if (0 != itemattr.iconWidth)
            {
                iconsprite.width = itemattr.iconWidth;
            }
            
        }
        else
        {
            attritem.transform.FindChild("icon").gameObject.SetActive(false);
        }

        if (null != itemattr.attrName)
        {
            //设置
            UILabel attrnamelb = attritem.transform.FindChild("attr").GetComponent<UILabel>();
            attrnamelb.text = itemattr.attrName;
        }
        else
        {
            attritem.transform.FindChild("attr").gameObject.SetActive(false);
        }

        if (null != itemattr.attrValue)
        {
            UILabel attrvaluelb = attritem.transform.FindChild("value").GetComponent<UILabel>();
            attrvaluelb.text = itemattr.attrValue;
        }
        else
        {
            attritem.transform.FindChild("value").gameObject.SetActive(false);
        }

        // Rows with an even Id show the background and odd ones do not, which gives alternating
        // stripes.
        if (itemattr.isShowBackground)
        {
            attritem.transform.FindChild("background").gameObject.SetActive(true);
        }
        else
        {
            attritem.transform.FindChild("background").gameObject.SetActive(false);
        }

        attritem.SetActive(true);
        // The position is set after activation, from the offset AddItemAttr computed.
        attritem.transform.localPosition = itemattr.localPosition;
    }

    /// <summary>
    /// Uses the current list length as the row index. With the template at local y = 0 and 35
    /// spacing, the third row (index 2) goes to y = -70, shows a background because 2 is even, and
    /// gets Id 2.
    /// </summary>
    private void AddItemAttr(MainCityLvUpAttr attritem)
    {
        if (null == attritem) return;
        int itemsize = attrItemList.Count;
        Vector3 parentposition = itemAttr.transform.localPosition;
        attritem.localPosition = new Vector3(parentposition.x, parentposition.y - itemsize * itemLineSpacing, parentposition.z);

        attritem.isShowBackground = 0 == (itemsize % 2);
        attritem.Id = itemsize;
        attrItemList.Add(attritem);

    }

    /// <summary>
    /// Children are copied into an array before any are destroyed. Names "info" and "item" are kept
    /// so the template survives, and clones are named by their numeric Id, so every clone is
    /// removed.
    /// </summary>
    private void ClearItemAttrList()
    {
        attrItemList.Clear();
        Transform[] tempTransform;
        tempTransform = new Transform[scrollViewAttr.childCount];

        for (int i = 0; i < scrollViewAttr.childCount; i++)
        {
            tempTransform[i] = scrollViewAttr.GetChild(i);
        }

        foreach (Transform child in tempTransform)
        {
            if ("info" == child.name || "item" == child.name)
            {
                //不删除
            }
            else
            {
                GameObject.Destroy(child.gameObject);
            }
        }

        tempTransform = null;
    }

    /// <summary>
    /// Runs the reward fly hook, closes this form through Form.SafeClose, and notifies the
    /// boom-value manager about a city change.
    /// </summary>
    private void OnClickColose(GameObject button)
    {
        isCanClickClose = false;
        FlyReward();
        Form.SafeClose(FormType.FORM_TYPE_MAINCITYLVUPFORM);
        SingleObj<BoomValueMgr>.Inst.OnBoomValueChange(BoomValueType.BVT_City);
    }

    /// <summary>
    /// Waits one frame, runs the reward fly hook, waits 0.1 s, then closes.
    /// </summary>
    IEnumerator DelayCloseForm()
    {
        yield return null;
        FlyReward();
        yield return new WaitForSeconds(0.1f);
        Form.SafeClose(FormType.FORM_TYPE_MAINCITYLVUPFORM);
    }

    /// <summary>
    /// Adds iconShakeTime plus 0.2 s for each row whose attrType is not ITEM_TYPE_NONE. Three such
    /// rows give 3 × 0.5 = 1.5 s.
    /// </summary>
    public float CaluetDelayCosle()
    {
        float delaytime = 0;
        foreach (var item in attrItemList)
        {
            if (PkgCS.ITEM_TYPE.ITEM_TYPE_NONE == item.attrType) continue;
            delaytime = delaytime + iconShakeTime + 0.2f;
        }

        return delaytime;
    }

    /// <summary>
    /// Pulses the row's scale from 1 to 1.1 over half of iconShakeTime, then IConStarBack plays it
    /// back to 1, so a full pulse takes iconShakeTime. A row without a TweenScale is left still.
    /// </summary>
    private void ShakeIcon(MainCityLvUpAttr attritem)
    {
        TweenScale mtweenscale = attritem.selfGameobject.GetComponent<TweenScale>();
        if(null != mtweenscale)
        {
            mtweenscale.from = new Vector3(1, 1, 1);
            mtweenscale.to = new Vector3(1.1f, 1.1f, 1);
            mtweenscale.duration = iconShakeTime / 2;
            mtweenscale.ResetToBeginning();
            mtweenscale.PlayForward();
            StartCoroutine(IConStarBack(mtweenscale));
        }
    }

    /// <summary>
    /// Starts once the forward half has finished, and reuses the same tween with from and to
    /// swapped.
    /// </summary>
    IEnumerator IConStarBack(TweenScale mtweenscale)
    {
        yield return new WaitForSeconds(iconShakeTime / 2);
        mtweenscale.to = new Vector3(1, 1, 1);
        mtweenscale.from = new Vector3(1.1f, 1.1f, 1);
        mtweenscale.duration = iconShakeTime / 2;
        mtweenscale.ResetToBeginning();
        mtweenscale.PlayForward();
    }

    /// <summary>
    /// Clones a whole object at the same world position and rotation, and copies the source's name
    /// and layer onto the clone.
    /// </summary>
    private GameObject InstanceObjAndChild(GameObject parent)
    {
        GameObject objinstance = (GameObject)GameObject.Instantiate(parent, parent.transform.position, parent.transform.rotation);//实例对象出来
        objinstance.name = parent.name;
        objinstance.layer = parent.layer;
        return objinstance;
    }

    /// <summary>
    /// NGUITools.AddChild creates the template clone as a child of parent. Resetting the name drops
    /// the suffix Unity adds to clones, and CreatAttr renames the clone again afterwards.
    /// </summary>
    private GameObject InstanceObjAndChild(GameObject parent, GameObject childTempl)
    {
        GameObject objinstance = NGUITools.AddChild(parent, childTempl);
        objinstance.name = childTempl.name;
        return objinstance;
    }

    public override FormType GetFormType()
    {
        return FormType.FORM_TYPE_MAINCITYLVUPFORM;
    }

    /// <summary>
    /// Spawns fireworks while the effect is on, and ends the effect once lvUpfxPlayTime has passed.
    /// The early return on that frame also skips the close-timer check until the next frame.
    /// </summary>
    void Update()
    {
        //处理进场动画
        if (neddCreateLvUpFx)
        {
            if (Time.realtimeSinceStartup - lvUpfxPlayeStartTime > lvUpfxPlayTime)
            {
                neddCreateLvUpFx = false;
                return;
            }
            if (Time.realtimeSinceStartup - beforeLvUpFxCreateTime > CreateLvUpFxIntervalTime)
            {
                CreateLvUpFx();
            }
        }

        if(true == isStartCaculateTime)
        {
            if(Time.realtimeSinceStartup - startTime > canCloseTime)
            {
                isCanClickClose = true;
            }
        }
    }

    private void DestroyAllLvUpFx()
    {
        // Destroyed Unity objects compare equal to null, so the check skips clones that are
        // already gone.
        foreach (GameObject fx in allLvUpFx)
        {
            if (null != fx)
            {
                GameObject.Destroy(fx);
            }
        }

        allLvUpFx.Clear();
    }

    /// <summary>
    /// Clones one of the two firework prefabs at a random spot inside the play box, parents it to
    /// lvupfx, plays its particle system, and records it in allLvUpFx. It also stamps the time and
    /// draws the next interval.
    /// </summary>
    private void CreateLvUpFx()
    {
        GameObject fx;
        float xsign = UnityEngine.Random.Range(-lvUpfxPalyWidth * 0.5f, lvUpfxPalyWidth * 0.5f);
        float ysign = UnityEngine.Random.Range(-lvUpfxPalyHeight * 0.5f, lvUpfxPalyHeight * 0.5f);

        beforeLvUpFxCreateTime = Time.realtimeSinceStartup;
        CreateLvUpFxIntervalTime = UnityEngine.Random.Range(minCreateIntervalTime, maxCreateIntervalTime);

        // Random.value in 0..1 times 10, rounded up, gives 0..10; an even result picks
        // firework001. For example 0.34 gives 4, which picks firework001, and 0.52 gives 6, also
        // firework001.
        if (0 == Mathf.CeilToInt(UnityEngine.Random.value * 10) % 2)
        {
            fx = GameObject.Instantiate(lvUpFxOne) as GameObject;
        }
        else
        {
            fx = GameObject.Instantiate(lvUpFxTwo) as GameObject;
        }

        fx.transform.parent = lvUpFxParent.transform;
        fx.transform.localPosition = new Vector3(xsign, ysign, 0);
        fx.SetActive(true);
        allLvUpFx.Add(fx);
        fx.GetComponent<ParticleSystem>().Play();
    }

    /// <summary>
    /// Walks up the parent chain from the given object, or from this form when none is given, and
    /// returns the first object named "FormRoot", or null at the top of the hierarchy. The loop
    /// only ends through one of its returns.
    /// </summary>
    public GameObject FindFormRoot(GameObject currentobj = null)
    {
        GameObject checkobj = null;
        bool isfind = false;
        if (null == currentobj)
        {
            checkobj = transform.gameObject;
        }
        else
        {
            checkobj = currentobj.gameObject;
        }

        while (false == isfind)
        {
            if (checkobj.name == "FormRoot")
            {
                return checkobj;
            }

            if (null == checkobj.transform.parent)
            {
                return null;
            }

            checkobj = checkobj.transform.parent.gameObject;
        }

        return null;
    }

    //飞行奖励
    private void FlyReward()
    {
        float flyobjnum = 0;
        foreach (var item in attrItemList)
        {
            if (PkgCS.ITEM_TYPE.ITEM_TYPE_NONE == item.attrType) continue;
            StartFlyObj(item);
            flyobjnum++;
        }
    }

    //计算出生成漂浮物
    private int GetFlySpiteCout(MainCityLvUpAttr attritem)
    {
        int attrnum = int.Parse(attritem.attrValue);
        int flycout = GetFlyCout(attrnum);
        int spritecout = 0;
        if (Mathf.Pow(10, flycout) > attrnum)
        {
            spritecout = 4;
        }
        else
        {
            spritecout = Mathf.FloorToInt(attrnum / Mathf.Pow(10, flycout));
        }

        return spritecout;
    }

    //创建飞行
    IEnumerator IEnumeratorCreateFlyObj(MainCityLvUpAttr attritem,float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        ShakeIcon(attritem);
        yield return new WaitForSeconds(iconShakeTime);

        TargetData flytargetdata = GetFlyTargetByType(attritem.attrType);
        if (null == flytargetdata) yield break;
        if(true == flytargetdata.needSpecialProcess)
        {
            ProcessSpecialAttrItem(flytargetdata, attritem);
            yield break;
        }

        int attrnum = int.Parse(attritem.attrValue);
        int perSpriteValue = 0;
        int flycout = GetFlyCout(attrnum);
        int spritecout = 0;
        if (Mathf.Pow(10, flycout) > attrnum)
        {
            spritecout = 4;
        }
        else
        {
            spritecout = Mathf.FloorToInt(attrnum / Mathf.Pow(10, flycout));
        }

        // Integer division. Sprite j carries the running total perSpriteValue × (j + 1), so the
        // target label counts up as each sprite lands.
        perSpriteValue = Mathf.FloorToInt(attrnum / spritecout);
        int lastvalue = attrnum - perSpriteValue * spritecout;
        int flyvaluenum = 0;
        for (int j = 0; j < spritecout; j++)
        {
            flyvaluenum = perSpriteValue * (j + 1);
            FlySprite(flytargetdata, attritem, flyvaluenum, j);
        }

        // The remainder gets an extra sprite with index 4. For an amount of 7: 4 sprites of 1
        // carry 1, 2, 3, 4, and the extra one carries 1 × 4 + 3 = 7.
        if (lastvalue > 0)
        {
            flyvaluenum = perSpriteValue * 4 + lastvalue;
            FlySprite(flytargetdata, attritem, flyvaluenum, 4);
        }
        
    }

    //飞出漂浮物
    private void FlySprite(TargetData targetdata, MainCityLvUpAttr attritem, int addvalue = 0, int SameAttrId = 0)
    {
        // The label value before this reward: the current stored amount minus the row's reward, so
        // adding addvalue on landing shows the running total.
        uint temptargetlabevalue = targetdata.targetLabelVlaue - uint.Parse(attritem.attrValue);
        FlySpriteRoatationData mfly = new FlySpriteRoatationData();
        Vector3 icongameobjectpostion = attritem.selfGameobject.transform.FindChild("icon").transform.position;
        mfly.startWorldPostion = icongameobjectpostion;
        mfly.endWorldPostion = targetdata.targetPosition;
        mfly.costTime = flySpriteCostTime;
        mfly.delayTime = createFlySpriteDelay * SameAttrId; //每个同种类型的道具的飞行时间间隔
        mfly.startRotation = Vector3.zero;
        mfly.endRotation = new Vector3(0f, 0f, 720f);
        // Control point directly above or below the target, a quarter of the way from the icon's
        // height toward the target's height. An icon at y = 0 and a target at y = 400 put it at y
        // = 100.
        mfly.bezierPosition = new Vector3(targetdata.targetPosition.x, icongameobjectpostion.y + (targetdata.targetPosition.y - icongameobjectpostion.y) / 4.0f, icongameobjectpostion.z);
        mfly.flyStlye = FlyStlye.Bezier;
        if (null != targetdata.targetSprite)
        {
            mfly.uiSpirte = targetdata.targetSprite;
        }
        else
        {
            if (null == targetdata.targetSpriteName) return;
            mfly.spriteName = targetdata.targetSpriteName;
            if (null == targetdata.targetAtlasName) return;
            mfly.spriteAtlasName = targetdata.targetAtlasName;
        }

        // The finish action is only attached when a live shortcut sprite exists. It updates the
        // label, stops any running iTween on the icon, resets its rotation and scale, and gives it
        // a short shake.
        if(null != targetdata.targetSprite)
        {
            mfly.OnFinishDelegate = (flyobj) =>
            {
                if(null != targetdata.targetLabel)
                {
                    targetdata.targetLabel.text = StringUtility.GetCoinString(temptargetlabevalue + (uint)addvalue);
                }

                if(null != targetdata.targetSprite)
                {
                    GameObject targetobj = targetdata.targetSprite.gameObject;

                    iTween.Stop(targetobj);

                    targetobj.transform.localRotation = Quaternion.identity;
                    targetobj.transform.localScale = Vector3.one;

                    iTween.ShakeScale(targetobj, new Vector3(0.1f, 0.1f, 1.0f), 0.1f);
                    iTween.ShakeRotation(targetobj, new Vector3(0f, 0f, 10f), 0.1f);
                }
                // Clears this call's captured target. Each FlySprite call captures its own
                // parameter, so other sprites' callbacks are unaffected.
                targetdata = null;
            };
        }
    }

    //进行飞行
    private void StartFlyObj(MainCityLvUpAttr attritem)
    {
        if (null == shortcutform) return;
        shortcutform.NeedFly = true;
        shortcutform.RefreshResLabelRightNow = true;
        shortcutform.NeedFly = false;
    }

    //获取飞行坐标的倍数
    private int GetFlyCout(int value)
    {
        int tempmutil = 0;
        int checkmutil = 1;
        while (true)
        {
            tempmutil = Mathf.FloorToInt(value / (Mathf.Pow(10, checkmutil)));
            if (tempmutil < 5)
            {
                return checkmutil;
            }
            else
            {
                checkmutil++;
            }
        }
    }

    //获取道具的目标对象
    private TargetData GetFlyTargetByType(PkgCS.ITEM_TYPE itemtype)
    {
        TargetData targetdata = new TargetData();
        bool processed = false;

        switch (itemtype)
        {
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN:
                if (null == shortcutform)
                {
                    targetdata.targetSpriteName = "interface_054";
                    targetdata.targetAtlasName = "Fight";
                }
                else
                {
                    targetdata.targetSprite = shortcutform.pmMoneyIcon;
                    targetdata.targetLabel = shortcutform.plbl_Money;
                    targetdata.targetPosition = targetdata.targetSprite.transform.position;
                    targetdata.targetLabelVlaue = Singleton<PlayerGameInfo>.Instance().Money.Value;
                }
                // targetName is used later as a language key for the "获得{0}" row text.
                targetdata.targetName = "金币";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND:
                if (null == shortcutform)
                {
                    targetdata.targetSpriteName = "interface_053";
                    targetdata.targetAtlasName = "ShortCutAtlas";
                }
                else
                {
                    targetdata.targetSprite = shortcutform.pmDiamonds;
                    targetdata.targetLabel = shortcutform.plbl_Diamonds;
                    targetdata.targetPosition = targetdata.targetSprite.transform.position;
                    targetdata.targetLabelVlaue = Singleton<PlayerGameInfo>.Instance().Diamond.Value;
                }
                targetdata.targetName = "钻石";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_SCORE:
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT:
                // Replaces the fresh object with the bag target, so equipment never gets the
                // fallback sprite name.
                targetdata = GetBagUisprite();
                targetdata.needSpecialProcess = true;
                targetdata.targetName = "装备";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN: ///<粮食
                if (null == shortcutform)
                {
                    targetdata.targetSpriteName = "interface_560";
                    targetdata.targetAtlasName = "Fight";
                }
                else
                {
                    targetdata.targetSprite = shortcutform.pmFoodIcon;
                    targetdata.targetLabel = shortcutform.plbl_Food;
                    targetdata.targetPosition = targetdata.targetSprite.transform.position;
                    targetdata.targetLabelVlaue = Singleton<PlayerGameInfo>.Instance().Food;
                }
                targetdata.targetName = "粮食";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_IRON:  ///<铁矿石
                if (null == shortcutform)
                {
                    targetdata.targetSpriteName = "interface_299";
                    targetdata.targetAtlasName = "Fight";
                }
                else
                {
                    targetdata.targetSprite = shortcutform.pmIronIcon;
                    targetdata.targetLabel = shortcutform.plbl_Iron;
                    targetdata.targetPosition = targetdata.targetSprite.transform.position;
                    targetdata.targetLabelVlaue = Singleton<PlayerGameInfo>.Instance().Iron;
                }
                targetdata.targetName = "铁矿";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD:  ///<木材
                if (null == shortcutform)
                {
                    targetdata.targetSpriteName = "interface_302";
                    targetdata.targetAtlasName = "Fight";
                }
                else
                {
                    targetdata.targetSprite = shortcutform.pmWoodIcon;
                    targetdata.targetLabel = shortcutform.plbl_Wood;
                    targetdata.targetPosition = targetdata.targetSprite.transform.position;
                    targetdata.targetLabelVlaue = Singleton<PlayerGameInfo>.Instance().Wood;
                }
                targetdata.targetName = "木材";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL:  ///<水晶
                if (null == shortcutform)
                {
                    targetdata.targetSpriteName = "interface_301";
                    targetdata.targetAtlasName = "Fight";
                }
                else
                {
                    targetdata.targetSprite = shortcutform.pmCryIcon;
                    targetdata.targetLabel = shortcutform.plbl_Crystal;
                    targetdata.targetPosition = targetdata.targetSprite.transform.position;
                    targetdata.targetLabelVlaue = Singleton<PlayerGameInfo>.Instance().Crystal;
                }
                targetdata.targetName = "水晶";
                break;
            case PkgCS.ITEM_TYPE.ITEM_TYPE_BROKENEQUIPMENT:
                break;
            default:
                break;
        }
        return targetdata;
    }

    //获取装备背包的图片对象
    private TargetData GetBagUisprite()
    {
        TargetData targetdata = new TargetData();
        if (null != shortcutform)
        {
            if (shortcutform.pgMenuList.gameObject.activeSelf)
            {
                targetdata.targetSprite = shortcutform.pbtn_Menu2.transform.FindChild("Normal").GetComponent<UISprite>();
            }
            else
            {
                targetdata.targetSprite = shortcutform.pbtn_Menu.transform.FindChild("spr_menu3").GetComponent<UISprite>();
            }

            targetdata.targetPosition = targetdata.targetSprite.transform.position;
        }
        else
        {
            targetdata.targetPosition = Vector3.zero;
        }


        return targetdata;
    }

    /// <summary>
    /// Acts only on ITEM_TYPE_CHIP_EQUIPMENT rows; any other type returns at once. It asks the fly
    /// manager to fly the row's own icon sprite from its current world position to the target
    /// position.
    /// </summary>
    private void ProcessSpecialAttrItem(TargetData targetdata, MainCityLvUpAttr attritem)
    {
        if (PkgCS.ITEM_TYPE.ITEM_TYPE_CHIP_EQUIPMENT != attritem.attrType) return;

        Transform icontransform = attritem.selfGameobject.transform.FindChild("icon").transform;
        Vector3 icongameobjectpostion = icontransform.position;

        FlySpriteData tempflyspritedata = new FlySpriteData();
        tempflyspritedata.uiSpirte = icontransform.GetComponent<UISprite>();
        tempflyspritedata.startWorldPostion = icongameobjectpostion;
        tempflyspritedata.endWorldPostion = targetdata.targetPosition;
        SingleObj<FlyFormMannager>.Inst.CreateFlySprite<FlySpirte>(tempflyspritedata);
    }

    /// <summary>
    /// NGUi位置转换成游戏场景对象中的位置
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    private Vector3 UiPositionToGamePosition(Vector3 position)
    {
        // The UI camera maps the NGUI world point to screen space. z is then set to 0, which
        // ScreenToWorldPoint reads as zero distance from the main camera.
        position = UICamera.mainCamera.WorldToScreenPoint(position);
        position = new Vector3(position.x, position.y, 0);
        var worldPos = Camera.main.ScreenToWorldPoint(position);

        return worldPos;
    }

    //创建奖励条目
    private void CreateRewardAttrItem(int maincitylevel)
    {
        // The five resource types plus diamond that produce reward rows; any other reward type
        // except equipment adds no row.
        int[] itemCheckArray = { (int)PkgCS.ITEM_TYPE.ITEM_TYPE_GOLDCOIN, (int)PkgCS.ITEM_TYPE.ITEM_TYPE_DIAMOND, (int)PkgCS.ITEM_TYPE.ITEM_TYPE_GRAIN, (int)PkgCS.ITEM_TYPE.ITEM_TYPE_IRON, (int)PkgCS.ITEM_TYPE.ITEM_TYPE_WOOD, (int)PkgCS.ITEM_TYPE.ITEM_TYPE_CRYSTAL};
        // A null reward table for this level adds no rows; otherwise rows are appended in the
        // table's order.
        RESINFO.RewardAttrItem[] rewardattritem = SingleObj<CityMgr>.Inst.GetRewardsByCityLvUp(maincitylevel);
        if (null == rewardattritem) return;
        foreach (RESINFO.RewardAttrItem item in rewardattritem)
        {
            if ((int)PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT == item.wRewardType)
            {
                CreatEquipmetAttrItem(item.wReawardEquipmentId, item);
                continue;
            }

            foreach (int sItem in itemCheckArray)
            {
                if (item.wRewardType == sItem)
                {
                    AddAttrItemDataByItemType((PkgCS.ITEM_TYPE)sItem, item);
                }
            }
        }
    }

    //创建装备的奖励
    private void CreatEquipmetAttrItem(ushort EquipmentId, RESINFO.RewardAttrItem rewardattritem)
    {
        // Rewards whose item has no icon are skipped, which also shifts the indices of later rows.
        CItem tempitem = new CItem(EquipmentId);
        if (null == tempitem.Icon) return;
        MainCityLvUpAttr tematrr = new MainCityLvUpAttr();
        tematrr.iconName = tempitem.Icon;
        tematrr.attrName = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获得{0}"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(tempitem.Name));
        tematrr.attrValue = rewardattritem.dwRewardCount.ToString();
        tematrr.attrIconAtlasName = "equipment";
        tematrr.attrType = PkgCS.ITEM_TYPE.ITEM_TYPE_EQUIPMENT;
        AddItemAttr(tematrr);
    }

    //创建道具奖励
    private void AddAttrItemDataByItemType(PkgCS.ITEM_TYPE itemtype, RESINFO.RewardAttrItem rewardattritem)
    {
        // The row icon reuses the fly target's image. When the shortcut sprite exists, only its
        // sprite name is copied and the atlas name stays null, so CreatAttr keeps the template's
        // atlas. Otherwise the fallback name and atlas are used, and a type without a fallback
        // name adds no row.
        TargetData tempuispritedata = GetFlyTargetByType(itemtype);
        MainCityLvUpAttr tematrr = new MainCityLvUpAttr();
        if(null == tempuispritedata.targetSprite)
        {
            if (null == tempuispritedata.targetSpriteName) return;
            tematrr.iconName = tempuispritedata.targetSpriteName;
            tematrr.attrIconAtlasName = tempuispritedata.targetAtlasName;
        }
        else
        {
            tematrr.iconName = tempuispritedata.targetSprite.spriteName;
        }
        tematrr.attrName = string.Format(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("获得{0}"), ResDataSingleton<MultiLangDataManager>.Instance().GetLangString(tempuispritedata.targetName));
        tematrr.attrValue = rewardattritem.dwRewardCount.ToString();
        tematrr.attrType = itemtype;
        AddItemAttr(tematrr);
    }

    //创建升级奖励条目
    private void CreatCityLvUpRewardAttrItem()
    { 
        //需要知道主城当前等级
        int maincitylevel = SingleObj<CityMgr>.Inst.GetBuildingLevel(PkgCS.BUILDING_TYPE_DEF.BUILDING_TYPE_MAINCITY);
        // The table is looked up by the level just reached.
        CreateRewardAttrItem(maincitylevel);
    }

    //加载UiAtlas
    private UIAtlas LoadLUIAtlas(string atlsname)
    {
        // Returns the atlas of the first resource object with this name that is a ResAtlas, or
        // null when none is found.
        System.Collections.ArrayList objs = SingletonObj<ResManager>.Get().FindResObjs(atlsname);
        foreach (System.Object found in objs)
        {
            ResAtlas result = found as ResAtlas;
            if (null != result)
                return result.atlas;
        }
        return null;
    }
}
