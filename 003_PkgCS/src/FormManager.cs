/*
 * Keeps NGUI screens as a stack of Form objects under a root found by name, with a cache of
 * created Form instances and a list of loaded prefab objects. Awake keeps the manager across scene
 * loads and calls Init, which must find the root before any push, find or create can parent
 * objects to it. Pushing a closed form parents it to the root, raises each of its panels' depth by
 * 100 per stack level and moves it 0.1 toward the camera per level. Popping takes the same amounts
 * off, so forms should leave the stack through PopForm. Start adds black bars around a 1136x640
 * design area.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using Assets.Scripts.Common;
using System.Linq;


/// <summary>
/// 界面管理器
/// </summary>
public class FormManager : MonoSingleton<FormManager>
{
    /// <summary>
    /// Open forms in push order. The count at push time sets each form's offset, and PopForm uses
    /// the count after popping to undo exactly that offset.
    /// </summary>
    private Stack<Form> _mFormStack = new Stack<Form>();
    /// <summary>
    /// Every Form created through GetFreeInCache, looked up by game object name; ClearAllForms
    /// keeps only entries whose type is persistent.
    /// </summary>
    private List<Form> _mCacheForms = new List<Form>();

    /// <summary>
    /// Set in Start from a bar's size less 3 (never below 0); stays zero until Start runs.
    /// </summary>
    public Vector3 ScreenBottomLeftPos = Vector3.zero;
    public Vector3 ScreenTopRightPos = Vector3.zero;

    /// <summary>
    /// Every prefab object loaded by Create or the shortcut lookup; GetShortcut also searches this
    /// list as its cache.
    /// </summary>
    private List<ResPrefabObj> resPrefabUsed = new List<ResPrefabObj>();

    public delegate void FormDepend(string formname,bool bShow);
    /// <summary>
    /// Called with the requested name and show flag at the start of every PushForm by name, before
    /// the form is reopened, found or created.
    /// </summary>
    public FormDepend dependFromCall = null;

    /// <summary>
    /// Loaded from Resources in Awake; the as-cast leaves it null if no font is found there.
    /// </summary>
    public Font MSYH = null;
    private Camera mUiCamera;
    private AudioListener _al;

    protected override void Awake()
    {
        DontDestroyOnLoad(gameObject);

        MSYH = Resources.Load("Font/msyh", typeof(Font)) as Font;
        //初始化
        Init();
    }

    void Start()
    {
        ResTexture resLeft = Util.LoadTextureImmediate("black");
        // The design area is 1136x640. When height/width is not above 640/1136 the screen is
        // relatively wider, so bars go left and right and the scale is height/640; otherwise bars
        // go top and bottom and the scale is width/1136. Example: 2340x1080 gives 0.46 < 0.56 and
        // scale 1.6875, so the design width fills 1917 pixels and 423 remain.
        float bitRio = 640f / 1136f;
        float screenRio = (float)Screen.height / Screen.width;
        bool bLeftRight = bitRio >= screenRio;
        float fLRScale = Screen.width / 1136f;
        if (bLeftRight) fLRScale = Screen.height / 640f;

        GameObject root = NGUITools.AddChild(this.gameObject);
        UIPanel panel = root.AddComponent<UIPanel>();
        // Depth 10001 puts the bar panel above form panels as long as their depths stay lower.
        panel.depth = 10001;
        root.name = "UIFrame";
        root.transform.localPosition = Vector3.zero;
        root.transform.localRotation = Quaternion.Euler(Vector3.zero);
        root.transform.localScale = Vector3.one;

        if (bLeftRight)
        {
            UITexture tex = NGUITools.AddChild<UITexture>(root);
            tex.mainTexture = resLeft.texture;
            tex.height = 642;
            // Half the leftover pixels, converted back to design units, cut to an integer, plus 4
            // of overlap. Continuing 2340x1080: 423/2/1.6875 = 125.3, so the width is 129. A
            // screen with exactly the design ratio leaves a gap of 0 and width 4, which stays
            // active.
            tex.width = (int)((Screen.width - fLRScale * 1136) / 2 / fLRScale) + 4;
            if (tex.width < 4) tex.gameObject.SetActive(false);
            else tex.gameObject.SetActive(true);
            // 568 is half the design width. The bar's centre sits half its width beyond that: 632
            // for width 129, because integer halving gives 64.
            tex.transform.localPosition = new Vector3(568 + tex.width/2, 0, 0);
            // Width 129 stores 126 here; a width below 3 would store 0.
            int x = (tex.width - 3) > 0 ? (tex.width - 3) : 0;
            ScreenBottomLeftPos = new Vector3(x, 0, 0);
            // A collider the size of the bar gives NGUI's event system a hit area over the bar.
            BoxCollider col = tex.gameObject.AddComponent<BoxCollider>(); 
            col.size = new Vector3(tex.width, tex.height);

            tex = NGUITools.AddChild<UITexture>(root);
            tex.mainTexture = resLeft.texture;
            tex.height = 642;
            tex.width = (int)((Screen.width - fLRScale * 1136) / 2 / fLRScale) + 4;
            if (tex.width < 4)
            {
                tex.gameObject.SetActive(false);
            }
            else
            {
                tex.gameObject.SetActive(true);
            }
            // The same bar mirrored to the negative x side; ScreenTopRightPos subtracts the same
            // inset from the screen width.
            tex.transform.localPosition = new Vector3(-(568 + tex.width / 2), 0, 0);
            x = (tex.width - 3) > 0 ? (tex.width - 3) : 0;
            ScreenTopRightPos = new Vector3(Screen.width - x, Screen.height, 0);
            col = tex.gameObject.AddComponent<BoxCollider>(); 
            col.size = new Vector3(tex.width, tex.height);
        }
        else
        {
            UITexture tex = NGUITools.AddChild<UITexture>(root);
            tex.mainTexture = resLeft.texture;
            tex.width = 1140;
            // The same calculation along the height when the screen is relatively taller. Width
            // 1140 spans the 1136 design width with 2 to spare on each side.
            tex.height = (int)((Screen.height - fLRScale * 640) / 2 / fLRScale) + 4;
            if (tex.height < 4) tex.gameObject.SetActive(false);
            else tex.gameObject.SetActive(true);
            tex.transform.localPosition = new Vector3(0, 319 + tex.height / 2, 0);
            int y = (tex.height - 3) > 0 ? (tex.height - 3) : 0;
            ScreenBottomLeftPos = new Vector3(0, y, 0);
            BoxCollider col = tex.gameObject.AddComponent<BoxCollider>(); 
            col.size = new Vector3(tex.width, tex.height);

            tex = NGUITools.AddChild<UITexture>(root);
            tex.mainTexture = resLeft.texture;
            tex.width = 1140;
            tex.height = (int)((Screen.height - fLRScale * 640) / 2 / fLRScale) + 4;
            if (tex.height < 4) tex.gameObject.SetActive(false);
            else tex.gameObject.SetActive(true);
            tex.transform.localPosition = new Vector3(0, -(320 + tex.height / 2), 0);
            y = (tex.height - 3) > 0 ? (tex.height - 3) : 0;
            ScreenTopRightPos = new Vector3(Screen.width, Screen.height - y, 0);
            col = tex.gameObject.AddComponent<BoxCollider>();
            col.size = new Vector3(tex.width, tex.height);
        }
    }

    public int GetFormStackNum()
    {
        return _mFormStack.Count;
    }

    Form TopForm()
    {
        // Null on an empty stack. PushForm only calls this after IsTopmostFormByName has confirmed
        // that a top exists.
        return _mFormStack.Count > 0 ? _mFormStack.Peek() : null;
    }
    //根据form名字获取form
    public Form GetForm(string formName)
    {
        // Returns the cached form with this game object name, or creates and caches one on first
        // request; null if creation fails.
        return GetFreeInCache(ref _mCacheForms, formName);
    }

    //根据快捷面板名字获取快捷面板
    public GameObject GetShortcut(string shortcutName)
    {
        return GetFreeShortCutInCache(ref resPrefabUsed, shortcutName);
    }

    //从缓存池中拿出一个可用的物体
    GameObject GetFreeShortCutInCache(
        ref List<ResPrefabObj> lists,
        string shortcutName)
    {
        // Matches on the loaded object's name; entries with a null object are skipped.
        var go =
            lists.FirstOrDefault(
            f =>
                   ( f.resObj != null
                    && f.resObj.name == shortcutName));

        if (go != null)
            return go.resObj;

        // The load is recorded before its result is checked, so a failed load still leaves an
        // entry with a null object. When called from GetShortcut, lists is resPrefabUsed itself,
        // so both Adds append to that one list.
        ResPrefabObj res = Util.LoadPrefabObj(shortcutName);
        resPrefabUsed.Add(res);
        lists.Add(res);
        var shortcut = res.resObj;
        if (shortcut == null)
            return null;
        shortcut.transform.localScale = Vector3.one;
        shortcut.transform.localPosition = Vector3.zero;
        // The rename is what lets the name search above find this object on the next call; it is
        // handed back inactive.
        shortcut.name = shortcutName;
        NGUITools.SetActive(shortcut, false);
        return shortcut;
    }

    //加入一个物体到栈,弹出之前的栈顶(隐藏)物体
    public Form PushForm(string formName, bool bShow = true)
    {
        // The callback fires for every request, including one that only reopens the current top.
        if (null != dependFromCall) dependFromCall(formName, bShow);
        // An open form with this name already on top is reopened in place rather than pushed
        // again.
        if (IsTopmostFormByName(formName))
        {
            Form o = TopForm();
            o.ReOpen();
            return o;
        }
        else
        {

            // The form is pushed only if it is closed; PushForm(Form) leaves an already open form
            // where it is in the stack.
            Form f = GetForm(formName);   
            // 加入实例化栈
            PushForm(f, bShow);
            return f;
        }
    }

    /// <summary>
    /// 跟据名称获取图集
    /// atlasName:
    /// example:skill_Zb06.png interface_Zb06.png
    ///   skill:skill
    ///   interface:fight
    /// </summary>
    /// <param name="sName"></param>
    public  UIAtlas GetAtlas(string sName)
    {
        if (string.IsNullOrEmpty(sName)) return null;
        // The prefix is the text before the first underscore: skill_Zb06.png gives skill, and
        // interface_Zb06.png gives interface, which loads fight. A name with no underscore, or one
        // that starts with an underscore, returns null.
        int prefixLength = sName.IndexOf('_');
        if (prefixLength <= 0) return null;

        string sAlasType = sName.Substring(0, prefixLength);
        if (string.IsNullOrEmpty(sAlasType)) return null;

        ResAtlas atlase = null;

        string atlasName = "";
        switch (sAlasType)
        {
            case "interface":
                atlasName = "fight";
                break;
            case "skill":
                atlasName = "skill";
                break;
            case "study":
                atlasName = "ClgStudy";
                break;
            case "City":
                atlasName = "City";
                break;
            default:
                break;
        }

        // Prefixes not listed leave atlasName empty, which is still passed to the loader.
        atlase = Util.LoadAtlasImmediate(atlasName);
        return atlase.atlas;
    }


    public void WaitPushForm(string formName,float fTime)
    {
        // Only one delayed push waits at a time; calls made while one is pending are dropped, not
        // queued.
        if (_bWaitPush)
            return;

        _bWaitPush = true;
        StartCoroutine(WaitPush(formName,fTime));
    }
    bool _bWaitPush = false;
    IEnumerator WaitPush(string sName,float fTime)
    {
        yield return new WaitForSeconds(fTime);
        // The flag clears when the delay ends, before the push, so the next WaitPushForm is
        // accepted from then on.
        _bWaitPush = false;
        PushForm(sName, true);
    }
    
    //加入一个物体到栈,弹出之前的栈顶(隐藏)物体
    public void PushForm(Form f, bool bShow)
    {
        if (f == null) return;

        // Attention, 如果创建的时候 就调用PushForm 会导致 Close的形体被Push，就可能导致同一种类型FORM多次创建
        if(!f.IsClosed())
        {
            // 该界面已经存在
        }
        else
        {
            // 添加到根节点
            f.gameObject.transform.parent = mRoot.transform;
            // 缩放系数设置为1
            f.gameObject.transform.localScale = Vector3.one;

            // 设置面板深度
            if (f.gameObject.GetComponent<UIPanel>() == null)
            {
                // Adding a UIPanel to the form root ensures the loop below lifts at least one
                // panel.
                f.gameObject.AddComponent<UIPanel>();
            }
            //如何在面板上显示优先级层次
            UIPanel[] panels = f.gameObject.GetComponentsInChildren<UIPanel>(true);                     
            // Inactive children are included, so panels shown later already carry the offset. With
            // n forms below, each panel gets depth +(n+1)*100 and world z -(n+1)*0.1: the first
            // form gets +100 and -0.1, the third +300 and -0.3.
            foreach (UIPanel p in panels)
            {              
                p.gameObject.transform.position += new Vector3(0, 0, -(_mFormStack.Count + 1) * 0.1f);
                p.depth += (_mFormStack.Count + 1) * 100;
            } 
            
            // 加入实例化栈            
            _mFormStack.Push(f);   

            // 打开界面
            f.Open(bShow);    
        }
    }

    public void PopAllFormUntilType(FormType formType)
    {
        // Pops until the top is an open form of this type. If no such form is on the stack,
        // popping stops once the stack is empty.
        while (_mFormStack.Count > 0 && !IsTopmostFormByType(formType))
        {
            PopForm();
        }
    }

    /// <summary>
    /// 相同类型的主舞台界面打开导致上一个界面关闭，再打开之前的界面是要显示关闭的界面
    /// </summary>
    public bool IsFormActive(FormType formType)
    {
        // Scans the whole stack, not just the top, so an open form of this type that is covered by
        // others counts.
        return _mFormStack.Any(f => f.GetFormType() == formType && !f.IsClosed());
    }

    /// <summary>
    /// 返回栈中是否存在相同类型的界面
    /// </summary>
    /// <param name="formType"></param>
    /// <returns></returns>
    public Form GetFormFromStack(FormType formType)
    {
        // Stack enumeration runs from the top down, so this returns the uppermost form of the
        // type, closed or not; null if there is none.
        return _mFormStack.FirstOrDefault(f => f.GetFormType() == formType);        
    }

    //移除一个栈顶的物体
    public Form PopForm()
    {
        if (_mFormStack.Count == 0)
        {
            return null;
        }
        // 弹出栈顶
        Form f = _mFormStack.Pop();
        // A null entry returns without any offset or close. ClearAllForms stops its loop here and
        // relies on its Clear call for the rest.
        if (f == null)
            return null;

        // 恢复栈顶物体NGUI的Depth
        UIPanel[] panels = f.gameObject.GetComponentsInChildren<UIPanel>(true);
        foreach (UIPanel p in panels)
        {
            // After Pop, the count equals the count at this form's push, so subtracting
            // (count+1)*100 and the matching z returns its panels to their pre-push values.
            p.gameObject.transform.position -= new Vector3(0, 0, -(_mFormStack.Count + 1) * 0.1f);
            p.depth -= (_mFormStack.Count + 1) * 100;
        } 

        // 关闭界面 Attention, Close之后被设置为非Active
        f.Close();

        // The Lua tutorial trigger runs after every successful pop, including each pop inside
        // ClearAllForms and PopAllFormUntilType.
        LuaManager baseLua = MonoSingleton<LuaManager>.Instance();
        baseLua.TriggerTutorial(11, 1, 0);

        return f;
    }

    //加入一个物体到栈,弹出之前的栈顶(隐藏)物体
    public void PushFormTips(Form f)
    {
        if (f == null) return;

        // Attention, 如果创建的时候 就调用PushForm 会导致 Close的形体被Push，就可能导致同一种类型FORM多次创建
        if (!f.IsClosed())
        {
            // 该界面已经存在
        }
        else
        {
            // 添加到根节点
            f.gameObject.transform.parent = mRoot.transform;

            //如何在面板上显示优先级层次
            UIPanel[] panels = f.gameObject.GetComponentsInChildren<UIPanel>(true);
            // Tips get the same offset as the next pushed form but never go on the stack. PopForm
            // therefore never undoes it, and tips opened at the same stack size share one depth
            // band. Unlike PushForm, the scale is not reset and no UIPanel is added.
            foreach (UIPanel p in panels)
            {
                p.gameObject.transform.position += new Vector3(0, 0, -(_mFormStack.Count + 1) * 0.1f);
                p.depth += (_mFormStack.Count + 1) * 100;
            }

            // 打开界面
            f.Open(true);
        }
    }

    public void SwitchForm(string forName)
    {
        // Pops the top form if there is one, then pushes the named form; on an empty stack this is
        // just a push.
        PopForm();
        PushForm(forName, true);
    }
    public void SwitchFormOnce(string formName)
    {
        PopForm();
        PushForm(formName, true);
    }
    
    void UnloadTextures(GameObject root)
    { 
        // Destroys the UITexture components, inactive ones included, not the texture assets; Unity
        // removes them at the end of the frame.
        UITexture[] texs = root.GetComponentsInChildren<UITexture>(true);
        foreach (var tex in texs)
        {
            Destroy(tex);
        }
    }

    public GameObject QueryRoot()
    {
        return mRoot;
    }

    //清空界面
    public void ClearAllForms()
    {
        // PopForm returns null on an empty stack or a null entry; either one ends this loop.
        while (PopForm() != null)
        {
        }

        // Clears anything left behind a null entry.
        _mFormStack.Clear();
        for (int i = this._mCacheForms.Count - 1; i >= 0;i--)
        {
            bool notPersistent = true;
            // The inner loop sets the flag only when the form's type is in the persistent list.
            // Non-persistent entries are dropped from the cache here but not destroyed.
            foreach (FormType formType in SingleObj<PreLoadMgr>.Inst.GetPersistFormTypes().Where(formType => formType == _mCacheForms[i].GetFormType()))
            {
                notPersistent = false;
            }
            if(notPersistent)
            {
                this._mCacheForms.RemoveAt(i);
            }
        }
        
        Resources.UnloadUnusedAssets();
        // Entries with a null object or no Form component, such as shortcuts, are kept. Only
        // non-persistent form prefabs are destroyed through ResManager and removed.
        for (int i = this.resPrefabUsed.Count - 1; i >= 0; i--)
        {
            bool notPersistent = true;
            if (resPrefabUsed[i].resObj == null || resPrefabUsed[i].resObj.GetComponent<Form>() == null)
            {
                continue;
            }
            foreach (FormType formType in SingleObj<PreLoadMgr>.Inst.GetPersistFormTypes().Where(formType => formType == resPrefabUsed[i].resObj.GetComponent<Form>().GetFormType()))
            {
                notPersistent = false;
            }
            if (notPersistent)
            {
                
                SingletonObj<ResManager>.Get().DestroyRes(resPrefabUsed[i], true);
                resPrefabUsed.RemoveAt(i);
            }           
        }
        // Every direct child of the root is deactivated, persistent forms included.
        for (int i = 0; i < mRoot.transform.childCount; i++)
        {
            mRoot.transform.GetChild(i).gameObject.SetActive(false);
        }
        SingletonObj<UIEffectTool>.Get().ClearEffect();
    }

    public void GetAllAtlas(GameObject root, ref Dictionary<string, UIAtlas> atlases)
    { 
        // Walks all descendants depth-first, but not the root itself. The first atlas seen for a
        // name wins; later atlases with the same name are skipped.
        for (int i = 0; i < root.transform.childCount; i++)
        {
            GameObject go = root.transform.GetChild(i).gameObject;
            UISprite sprite = go.GetComponent<UISprite>();
            if (sprite != null && sprite.atlas != null)
            {
                UIAtlas atlas = null;
                if(atlases.TryGetValue(sprite.atlas.name, out atlas) == false)
                {
                    atlases.Add(sprite.atlas.name, sprite.atlas);
                }
            }
            GetAllAtlas(go, ref atlases);
        }
    }

    //根据form名字寻找form
    public Form Find(string formName)
    {
        Form nRelValue = null;

        // 从根节点下查找子节点
        GameObject go = FindTarget(mRoot, formName); 
        // Matches a name, or the name plus (Clone), anywhere under the root. Returns null if the
        // first match has no Form, even when a later match would.
        if (go != null)
        {
            // 获取子节点上挂在的脚本(Form或者继承Form)
            nRelValue = go.GetComponent<Form>();
        }

        return nRelValue;
    }

    public T Find<T>(string formname) where T : Form
    {
        Form f = Find(formname);
        // Null when no form is found or it is not of type T.
        return f as T;
    }

    public void DirtyForm(string formName)
    {
        // Does nothing when no form matches.
        Form f = Find(formName);
        if (f != null)
        {
            f.Dirty(false);
        }
    }

    void ShowForm(string sName)
    {
        // Loads a fresh instance on every call and leaves it active under the root. It is not
        // cached, not recorded in resPrefabUsed and not pushed.
        ResPrefabObj res = Util.LoadPrefabObj(sName);
        GameObject go = res.resObj;
        if (go != null)
        {
            go.transform.parent = mRoot.transform;
            go.transform.localScale = Vector3.one;
            go.transform.localPosition = Vector3.zero;
            go.name = sName;
            NGUITools.SetActive(go, true);
        }
    }

    //根据名称创建物体
    public Form Create(string prefabPathName)
    {
        ResPrefabObj res = Util.LoadPrefabObj(prefabPathName);
        // Recorded even when the load yields no object. The object is named after the path, which
        // is the key GetFreeInCache searches by, and stays inactive until PushForm opens it. A
        // prefab without a Form returns null but stays loaded and recorded.
        resPrefabUsed.Add(res);
        GameObject go = res.resObj;
        if (go == null) return null;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        go.name = prefabPathName;
        NGUITools.SetActive(go, false);
        return go.GetComponent<Form>();
    }

    /// <summary>
    /// 返回UICamera，只是为了兼容之前的接口
    /// </summary>
    /// <returns></returns>
    public Camera GetUiCamera()
    {
        return mUiCamera;
    }

    void Init()
    {
        //首先查找FormRoot
        this.mRoot = GameObject.Find("FormRoot");
        // Init stops at the first missing piece and logs it; a missing FormRoot leaves both mRoot
        // and mUiCamera null.
        if (this.mRoot == null)
        {
            Util.LogError("There is no FormRoot here!");
            return;
        }

        //查找UiCamera
        GameObject go = GameObject.Find("UICamera");
        if (go == null)
        {
            Util.LogError("There is no UICamera GameObject!");
            return;
        }

        //查找相机
        this.mUiCamera = go.GetComponent<Camera>();
        if (this.mUiCamera == null)
        {
            Util.LogError("There is no UICamera Component!");
            return;
        }

        _al = mUiCamera.GetComponent<AudioListener>();
        if (_al != null)
        {
            _al.enabled = false;
        }

        // The false argument limits this to active children, so every Form already under the root
        // in the scene starts disabled.
        Form[] fromlist = this.mRoot.GetComponentsInChildren<Form>(false);
        foreach (Form f in fromlist)
        {
            f.enabled = false;
        }
    }
    
    //是否是最上层界面 按界面名称
    public bool IsTopmostFormByName(string formName)
    {
        if (_mFormStack.Count == 0)
        {
            return false;
        }

        // Compares the Form component's name, which is its game object's name; a closed form on
        // top counts as not topmost.
        return _mFormStack.Peek().name == formName && !_mFormStack.Peek().IsClosed();
    }

    //是否是最上层界面 按界面类型
    public bool IsTopmostFormByType(FormType formType)
    {
        if (_mFormStack.Count == 0)
        {
            return false;
        }

        return _mFormStack.Peek().GetFormType() == formType && !_mFormStack.Peek().IsClosed();
    }

    public FormType GetTopMostFormType()
    {
        // Unlike IsTopmostFormByType, this reports the top's type even when that form is closed;
        // an empty stack gives FORM_TYPE_INVALID.
        return _mFormStack.Count == 0 ? FormType.FORM_TYPE_INVALID : _mFormStack.Peek().GetFormType();
    }

    public int GetTopMostFormTypeToInt()
    {
        return (int)((_mFormStack.Count == 0) ? FormType.FORM_TYPE_INVALID : _mFormStack.Peek().GetFormType());
    }

    //是否在最上层显示
    public bool IsTopFormActive()
    {
        Form f = TopForm();
        return f != null && f.isActiveAndEnabled;
    }

    public void HideForms(Form exceptForms, bool isShow)
    {
        // Works on a snapshot of the stack and sets every form except the given one active or
        // inactive according to isShow; passing null affects all of them.
        foreach (var p in _mFormStack.ToArray().Where(p => p != exceptForms))
        {
            NGUITools.SetActive(p.gameObject, isShow);
        }
    }

    //从缓存池中拿出一个可用的物体
    public static Form GetFreeInCache(ref List<Form> lists, string cellPrefabName)
    {

        // Null entries are skipped. The lookup uses the game object name, which Create sets to the
        // requested name.
        var f = lists.FirstOrDefault(f2 =>
        {
            if (null == f2)
                return false;
            return f2.gameObject.name == cellPrefabName;
        });
        if (f != null)
            return f;

        // On failure nothing is cached, so the next request tries to create the form again.
        f = MonoSingleton<FormManager>.Instance().Create(cellPrefabName);
        if (f == null)
        {
            ssLogger.LogError("Create " + cellPrefabName + " Failed");
        }
        else
        {
            // Create zeroed the position before any parent was set; it is reset here after
            // parenting to the root.
            f.gameObject.transform.parent = MonoSingleton<FormManager>.Instance().mRoot.transform;
            f.gameObject.transform.localPosition = Vector3.zero;
            f.gameObject.transform.localScale = Vector3.one;

            lists.Add(f);
        }
        return f;
    }

    //遍历寻找目标
    public static GameObject FindTarget(GameObject root, string name)
    {
        GameObject go = null;      
        // Pre-order depth-first: each child is tested, then its whole subtree, before the next
        // sibling. The root itself is never tested; returns null if nothing matches.
        for (int i = 0; i < root.transform.childCount; i++)
        {
            GameObject temp = root.transform.GetChild(i).gameObject;
            if (temp.name == name || temp.name == (name + "(Clone)"))
            {
                go= temp;
                break;

            }
            temp = FindTarget(temp, name);
            if (temp == null) 
            {
                continue;
            }
            go = temp;
            break;
        }
        return go;
    }

    public void SetButtonEnable(GameObject button, bool enable, bool bBox = true)
    {
        BoxCollider col = button.GetComponent<BoxCollider>();
        if (col != null)
        {
            // With bBox false the collider is forced on regardless of enable, so only the tint
            // changes.
            if (bBox) col.enabled = enable;
            else col.enabled = true;
        }
        UISprite sprite = button.GetComponent<UISprite>();
        if (sprite != null)
            sprite.color = enable ? Color.white : Color.black;
        UITexture tex = button.GetComponent<UITexture>();
        if (tex != null)
            tex.color = enable ? Color.white : Color.black;
        // Includes the button's own sprite and inactive children; the tint is white when enabled
        // and black when disabled.
        UISprite[] childSprites = button.GetComponentsInChildren<UISprite>(true);
        foreach (UISprite childSprite in childSprites)
        {
            childSprite.color = enable ? Color.white : Color.black;
        }
    }

    public GameObject PushShortcut(GameObject obj, RetrunCallBack call = null,bool bShow = false,bool bRight = true)
    {
        // A host that already has a Shortcut child only has that child's ShortcutForm
        // re-initialised; bRight is not applied on this path.
        if (obj.transform.FindChild("Shortcut"))
        {
            ShortcutForm s = obj.transform.FindChild("Shortcut").GetComponent<ShortcutForm>();
            if (s != null)
            {
                s.Init(bShow,call);
            }
            return obj.transform.FindChild("Shortcut").gameObject;
        }
        // Looked up under the name ShortCut. The object is renamed Shortcut below, and the
        // case-sensitive comparison in the lookup will not match it on a later call.
        GameObject shortcut = GetShortcut("ShortCut");
        if (shortcut == null)
        {
            return null;
        }
        shortcut.SetActive(true);
        ShortcutForm shortcutForm = shortcut.AddComponent<ShortcutForm>();

        shortcutForm.Init(bShow, call);
        shortcutForm.RightEnable(bRight);
        shortcut.name = "Shortcut";
        shortcut.transform.parent = obj.transform;
        shortcut.transform.localPosition = Vector3.zero;
        shortcut.transform.localRotation = Quaternion.Euler(Vector3.zero);
        shortcut.transform.localScale = Vector3.one;

        // Only active panels are lifted, each by the host's depth plus 20; if the host has no
        // UIPanel, depths are left unchanged.
        UIPanel[] panels = shortcut.GetComponentsInChildren<UIPanel>();
        UIPanel pFater = obj.GetComponent<UIPanel>();
        if (pFater == null) return shortcut;
        foreach (UIPanel p in panels)
        {
            p.depth += pFater.depth + 20;
        }

        return shortcut;
    }
    /// <summary>
    /// Set once in Init from the object named FormRoot; null if that lookup failed.
    /// </summary>
    GameObject mRoot;
    public GameObject UIRoot
    {
        get
        {
            return mRoot;
        }
    }

    void Update()
    {

    }

    public GameObject PushCutByName(string cutName, GameObject obj, RetrunCallBack call = null)
    {
        UIPanel pFater = obj.GetComponent<UIPanel>();
        GameObject shortcutObj = GetShortcut(cutName);
        if (shortcutObj == null) return null;
        shortcutObj.SetActive(true);

        shortcutObj.name = cutName;

        // The cut is cached and moves from host to host; its panels keep the earlier host's depth
        // plus 20, which is taken off before the new host's is added.
        UIPanel pLast = shortcutObj.transform.parent != null ? shortcutObj.transform.parent.GetComponent<UIPanel>() : null;
        // Example: moving from a host at depth 300 to one at 500 gives lastDepth 320, so each
        // panel gains 520 - 320 = 200. No parent, or a parent without a UIPanel, counts as 0.
        int lastDepth = pLast != null ? pLast.depth + 20 : 0;
        shortcutObj.transform.parent = obj.transform;
        shortcutObj.transform.localPosition = Vector3.zero;
        shortcutObj.transform.localRotation = Quaternion.Euler(Vector3.zero);
        shortcutObj.transform.localScale = Vector3.one;

        UIPanel[] panels = shortcutObj.GetComponentsInChildren<UIPanel>(true);
        foreach (UIPanel p in panels)
        {
            p.depth += pFater.depth + 20 - lastDepth;
        }
        return shortcutObj;
    }

    public Form PushGuide(string guideFormName)
    {
        // Only these five names are accepted; any other name returns null.
        if (guideFormName != "Guide" &&
            guideFormName != "GuideTop" &&
            guideFormName != "GuideBottom" &&
            guideFormName != "GuideLeft" &&
            guideFormName != "GuideRight")
        {
            return null;
        }
        // 先从缓存中找
        GameObject gouideObj = GetShortcut(guideFormName);
        Form f = gouideObj.GetComponent<Form>();
        if (f == null)
        {
            return null;
        }
        // 加入实例化栈
        PushForm(f, true);
        // Returns the Guide component, which is null if the object has none, even though the form
        // has already been pushed.
        return f.GetComponent<Guide>();
    }

    public bool ShouldResponseEscapeKey(FormType formType)
    {
        // True only on the frame Escape goes down, with no tutorial showing, no conversation
        // playing and the given type as the open top form.
        if (!Input.GetKeyDown(KeyCode.Escape)) return false;
        if (Singleton<PlayerGameInfo>.Instance().IsShowingTutorial()) return false;
        if (SingleObj<ConversationManager>.Inst.isPlayMakerPlaying) return false;
        if (!FormManager.Instance().IsTopmostFormByType(formType)) return false;
        return true;
    }
}
