/*
 * Keeps a pool of preloaded resources keyed by resource name, each entry tagged with an EPreLoad
 * category, and fills it according to CurrentLevelInfo.GameMode through LoginPreLoad and PreLoad.
 * Mesh loads are asynchronous: an empty PreObj is registered under its key first, then
 * LoadMeshCallBack finds the entry by the loaded object's name, stores the resource and parents it
 * under a hidden PreLoadRoot that has one child group per category. Textures and the extra prefab
 * load synchronously and are stored at once. Some categories are cleared as a group before
 * reloading, so they track the current level or tower list. The profiling helpers are compiled in
 * only when PROFILE_TIME is defined.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using Assets.Scripts.Info;

public class PreLoadMgr : SingleObj<PreLoadMgr>
{
    /// <summary>
    /// Key is the resource name or prefab path. The first registration for a key wins, and an
    /// entry's _obj stays null until its asynchronous mesh load calls back.
    /// </summary>
    Dictionary<string, PreObj> _dicObjPool = new Dictionary<string, PreObj>();
    /// <summary>
    /// Filled by PreLoadUI without duplicates and returned as is by GetPersistFormTypes;
    /// ClearAllPreLoadObj does not empty it.
    /// </summary>
    List<FormType> _persistFormTypes = new List<FormType>();
    /// <summary>
    /// Model names loaded by PreLoadGuidModel under the e_preGuidModel category.
    /// </summary>
    string[] strGuidModels = new string[]
    {
        "heigong",
        "bingshuangtianshi",
        "sishen",
        "leifa",
        "daboluo",
        "jiabaili",
        "gandaofu",
        "mushi",
        "shuren",
        "cike"
    };
    /// <summary>
    /// Loaded by PreLoadMainCityGuidModel under the same e_preGuidModel category; because pool keys
    /// are shared, a name already loaded from either list is skipped by the other.
    /// </summary>
    string[] strMaincityGuidModels = new string[]
    {
        "bingshuangtianshi",
        "leifa",
        "daboluo"
    };

    /// <summary>
    /// Created lazily by CreatePreRoot on the first BindObjToRoot call.
    /// </summary>
    GameObject _preRoot = null;
    /// <summary>
    /// 创建PreLoad根节点 以及相应的子节点
    /// </summary>
    void CreatePreRoot()
    {
        // Only builds once; later calls do nothing while the root exists.
        if (_preRoot == null)
        {
            _preRoot = new GameObject("PreLoadRoot");
            _preRoot.AddComponent<MonoDonotDestroy>();
            // Moves the whole preload tree far from the origin, so bound objects sit away from the
            // scene's normal area.
            _preRoot.transform.localPosition = new Vector3(-1000, -1000, -1000);

            // One child group per EPreLoad name, e_preInvalid included. BindObjToRoot finds groups
            // by ePre.ToString(), so the group names and the enum names must match.
            string[] strPreTypes = Enum.GetNames(typeof(EPreLoad));
            for (int i = 0; i < strPreTypes.Length; i++)
            {
                GameObject groupRoot = new GameObject(strPreTypes[i]);
                groupRoot.AddComponent<MonoDonotDestroy>();
                groupRoot.transform.parent = _preRoot.transform;
                // Groups are spaced 10 units apart on Y by enum index, e.g. e_preBagTowerCard
                // (index 3) sits at y = 30.
                groupRoot.transform.localPosition = new Vector3(0, i * 10, 0);
            }
        }
    }

    /// <summary>
    /// 将预加载的资源绑定到 预加载根节点下
    /// </summary>
    /// <param name="obj">需要处理的对象 可以为null</param>
    /// <param name="ePre">预加载类型</param>
    void BindObjToRoot(GameObject obj, EPreLoad ePre)
    {
        if (obj == null)
            return;
        if (_preRoot == null)
            CreatePreRoot();
        // FindChild uses the enum name, which works because CreatePreRoot made a child for every
        // EPreLoad value.
        obj.transform.parent = _preRoot.transform.FindChild(ePre.ToString());
        int iChildCount = obj.transform.parent.childCount;
        // childCount already includes obj after reparenting, so the first object in a group lands
        // at x = 5, the second at x = 10, and so on.
        obj.transform.localPosition = new Vector3(iChildCount * 5, 0, 0);
    }

    /// <summary>
    /// 添加预加载资源
    /// </summary>
    /// <param name="strName">资源key</param>
    /// <param name="obj">资源value</param>
    void AddPreObject(string strName, PreObj obj)
    {
        if (obj == null)
            return;
        // Entries must carry a real category before they are added; otherwise the error is logged
        // and the entry is dropped.
        if (obj._ePreLoadKey == EPreLoad.e_preInvalid)
        {
            ssLogger.LogError("not set PreLoad flag!!1");
            return;
        }
        // A duplicate key is ignored and the existing entry kept.
        if (!_dicObjPool.ContainsKey(strName))
        {
            _dicObjPool.Add(strName, obj);
        }
    }

    /// <summary>
    /// 寻找资源是否已经加载
    /// </summary>
    /// <param name="strName">资源名称</param>
    /// <returns></returns>
    public bool IsContainsPreObject(string strName)
    {
        // Also true for an entry whose mesh is still loading, since the key is added before the
        // load starts.
        return _dicObjPool.ContainsKey(strName);
    }

    /// <summary>
    /// 清除预加载的资源
    /// </summary>
    /// <param name="strName">预加载资源的key</param>
    private void ClearPreObject(string strName)
    {
        PreObj obj = null;
        if (_dicObjPool.TryGetValue(strName, out obj))
        {
            // The key is removed before the resource is destroyed, so the pool never holds a
            // destroyed entry.
            _dicObjPool.Remove(strName);
            SingletonObj<ResManager>.Get().DestroyRes(obj._obj, true);
        }
    }

    /// <summary>
    /// 清除预加载的资源集
    /// </summary>
    /// <param name="ePre"></param>
    void ClearPreObjects(EPreLoad ePre)
    {
        // Matching keys are collected first, because removing from a Dictionary while enumerating
        // it throws InvalidOperationException.
        List<string> strNames = new List<string>();

        foreach (var kv in _dicObjPool)
        {
            if (kv.Value._ePreLoadKey == ePre)
                strNames.Add(kv.Key);
        }
        int iCount = strNames.Count;
        foreach (string strName in strNames)
        {
            ClearPreObject(strName);
        }
    }

    /// <summary>
    /// Counts every outstanding ResManager request, not only the ones started here.
    /// </summary>
    public bool IsPreLoadFinished()
    {
        int ct = SingletonObj<ResManager>.Get().ResRequest.Count;
        return ct == 0;
    }

    /// <summary>
    /// 客户端退出游戏时 需要清理预加载
    /// </summary>
    public void ClearAllPreLoadObj()
    {
        // Destroys every pooled resource and then empties the pool; the root objects and
        // _persistFormTypes are left in place.
        foreach (var kv in _dicObjPool)
        {
            SingletonObj<ResManager>.Get().DestroyRes(kv.Value._obj, true);
        }

        _dicObjPool.Clear();
    }

    /// <summary>
    /// 用户GameMode==15 登陆时初始化需要预加载的资源
    /// </summary>
    public void LoginPreLoad()
    {
        // Runs only in PVPLogin mode; in any other mode the call does nothing.
        if (CurrentLevelInfo.GameMode == (int)MapGameMode.PVPLogin)
        {
            //界面
            PreLoadUI("MainForm");
            PreLoadUI("CityForm");
            PreLoadUI("ConversationForm");
            PreLoadShortCut("ShortCut");
            PreLoadShortCut("SpeakerCut");
            PreLoadShortCut("Guide");

            //部分图标 特效高频使用 需要再进入时就加载
            PreLoadUITexture();

            //主界面表情动作
            PreLoadMainCityGuidModel();

            //pvp闪烁连接线
            PreLoadOtherPrefab();
            
        }
    }

    /// <summary>
    /// 把当前场景的一些公共资源需要提前压缩到游戏进入之前
    /// </summary>
    public void PreLoad()
    {
        // PVPLogin returns here, so the PVPLogin case in the switch below is never reached through
        // this method.
        if (CurrentLevelInfo.GameMode == (int)MapGameMode.PVPLogin)
            return;
        // Common set for every mode except MainCity (PVPLogin already returned); MainCity loads
        // its own subset in the switch.
        if (CurrentLevelInfo.GameMode != (int)MapGameMode.MainCity)
        {
            //部分图标 特效高频使用 需要再进入时就加载
            PreLoadUITexture();

            //引导动作
            PreLoadGuidModel();

            //预先生成3张card
            PreLoadLimitTowerCard();

            //主界面塔2级以下有模型 则预先生成
            PreLoadBagTowerCard();

            //预先生成引导表格数数据
            PreLoadDataBin();

            //pvp闪烁连接线
            PreLoadOtherPrefab();
        }

        // Mode-specific extras. TrainingPvE, PVP, Guid and PVPTop add nothing beyond the common
        // set, while MainCity loads its forms, shortcuts, texture, models and prefab here.
        switch (CurrentLevelInfo.GameMode)
        {
            //关卡
            case (int)MapGameMode.PVE:
                //全部怪物
                PreLoadMonster();

                //界面
                PreLoadUI("BuildTowerForm");
                PreLoadUI("ConversationForm");

                PreLoadShortCut("Guide");

                break;
            //训练
            case (int)MapGameMode.TrainingPvE:
                break;
            //竞技场
            case (int)MapGameMode.PVP:
                break;
            //城内
            case (int)MapGameMode.MainCity:

                //界面
                PreLoadUI("MainForm");
                PreLoadUI("CityForm");
                PreLoadUI("ConversationForm");
                PreLoadUI("TowerBagForm");
                PreLoadUI("ItemBagForm");
                PreLoadShortCut("ShortCut");

                PreLoadShortCut("Guide");

                //部分图标 特效高频使用 需要再进入时就加载
                PreLoadUITexture();

                //主界面表情动作
                PreLoadMainCityGuidModel();

                //pvp闪烁连接线
                PreLoadOtherPrefab();
                break;

            //登陆界面
            case (int)MapGameMode.PVPLogin:
                //界面
                PreLoadUI("MainForm");
                PreLoadUI("CityForm");
                PreLoadUI("ConversationForm");
                PreLoadUI("TowerBagForm");
                PreLoadUI("ItemBagForm");
                PreLoadShortCut("ShortCut");
                PreLoadShortCut("SpeakerCut");
                PreLoadShortCut("Guide");
                break;


            //公会关卡
            case (int)MapGameMode.Guid:
                break;
            //巅峰之战
            case (int)MapGameMode.PVPTop:
                break;
        }
    }

    /// <summary>
    /// 预备先加载的模型Meshobj 如 主界面已经选择的3个塔
    /// </summary>
    void PreLoadBagTowerCard()
    {
        // The previous tower list's meshes are destroyed first. A path already pooled under
        // another category is skipped below and stays in that category.
        ClearPreObjects(EPreLoad.e_preBagTowerCard);

        List<uint> ltBattle = null;
        ltBattle = CurrentLevelInfo.TowersForBattle;

        // A null or empty battle list leaves only the clear done.
        if (ltBattle != null && ltBattle.Count > 0)
        {
            for (int i = 0; i < ltBattle.Count; i++)
            {
                uint id = ltBattle[i];
                // Tower ids the player does not own are skipped.
                TowerCard cd = CardPack.GetOwnedTowerCard(id);
                if (cd != null)
                {
                    string strCacheMesh = cd.PrefabPath;
                    // The key is PrefabPath, and LoadMeshCallBack only finds the entry when the
                    // loaded object's name, minus "(Clone)", equals this key.
                    if (!IsContainsPreObject(strCacheMesh)) //尚未预加载
                    {
                        PreObj objPvp = new PreObj();
                        objPvp._ePreLoadKey = EPreLoad.e_preBagTowerCard;
                        AddPreObject(strCacheMesh, objPvp);
                        //加载mesh
                        Util.LoadMesh(strCacheMesh, LoadMeshCallBack);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 预先生成塔2-5级的模型
    /// </summary>
    void PreLoadLimitTowerCard()
    {
        // Cleared on every call, so when five or more cards are owned this category simply ends up
        // empty.
        ClearPreObjects(EPreLoad.e_preLimitTowerCard);
        List<CardBase> ltCardALL = CardPack.GetAllOwnedCards();
        // Loads only while fewer than 5 cards are owned; non-tower cards in the list are skipped
        // by the cast.
        if (ltCardALL.Count < 5)//5级开放池子
        {
            foreach (CardBase _base in ltCardALL)
            {
                TowerCard card = _base as TowerCard;
                if (card != null)
                {
                    string strPrefab = card.PrefabPath;

                    if (!IsContainsPreObject(strPrefab)) //尚未预加载
                    {
                        PreObj objPvp = new PreObj();
                        objPvp._ePreLoadKey = EPreLoad.e_preLimitTowerCard;
                        AddPreObject(strPrefab, objPvp);
                        //加载mesh
                        Util.LoadMesh(strPrefab, LoadMeshCallBack);
                    }
                }
            }          
        }
    }

    /// <summary>
    /// 不封装，保留这个接口行为，直接以UNITY的方式调
    /// </summary>
    void LoadMeshCallBack(ResMeshObj meshobj)
    {
        PreObj preObj = null;
        // Strips Unity's "(Clone)" suffix from the instantiated object's name to rebuild the pool
        // key; if no entry matches, the mesh is neither stored nor bound.
        string meshName = meshobj._obj.name.Replace("(Clone)", "");
        if (_dicObjPool.TryGetValue(meshName, out preObj))
        {
            preObj._obj = meshobj;
            if (meshobj != null)
                BindObjToRoot(meshobj._obj, preObj._ePreLoadKey);
        }
    }

    /// <summary>
    /// 预先加载主城npc模型
    /// </summary>
    void PreLoadMainCityGuidModel()
    {
        // Unlike the tower and monster categories, these models are never cleared per category, so
        // each loads once until ClearAllPreLoadObj runs.
        int iCount = strMaincityGuidModels.Length;
        string strGuidModel = "";
        for (int i = 0; i < iCount; ++i)
        {
            strGuidModel = strMaincityGuidModels[i];
            if (!IsContainsPreObject(strGuidModel))
            {
                PreObj obj = new PreObj();
                obj._ePreLoadKey = EPreLoad.e_preGuidModel;
                AddPreObject(strGuidModel, obj);
                //加载 模型
                Util.LoadMesh(strGuidModel, LoadMeshCallBack);
            }
        }
    }

    /// <summary>
    /// 预先加载池子动作模型
    /// </summary>
    void PreLoadGuidModel()
    {
        int iCount = strGuidModels.Length;
        string strGuidModel = "";
        for (int i = 0; i < iCount; ++i)
        {
            strGuidModel = strGuidModels[i];
            if (!IsContainsPreObject(strGuidModel))
            {
                PreObj obj = new PreObj();
                obj._ePreLoadKey = EPreLoad.e_preGuidModel;
                AddPreObject(strGuidModel, obj);
                //加载 模型
                Util.LoadMesh(strGuidModel, LoadMeshCallBack);
            }
        }
    }

    /// <summary>
    /// 预先生成当前怪物列表的资源
    /// </summary>
    void PreLoadMonster()
    {
        // Meshes from the previous level are destroyed before the current level's table is loaded.
        ClearPreObjects(EPreLoad.e_preMonster);
        // The table is chosen by the current level's monster data and difficulty.
        List<MonsterParam> lstRes = ResDataSingleton<MonsterDataManager>.Instance().GetMonsterParamTable(CurrentLevelInfo.MonsterDataLevel, (int)CurrentLevelInfo.CurLevelDifficulty);
        foreach (MonsterParam mp in lstRes)
        {
            string strMeshName = mp.meshName;
            
            // Monsters that share a mesh name trigger only one load.
            if (!IsContainsPreObject(strMeshName))
            {
                PreObj obj = new PreObj();
                obj._ePreLoadKey = EPreLoad.e_preMonster;
                AddPreObject(strMeshName, obj);
                //加载 模型
                Util.LoadMesh(strMeshName, LoadMeshCallBack);
            }
        }
    }

    /// <summary>
    /// 预先加载ui的图集
    /// </summary>
    void PreLoadUITexture()
    {
        //登陆时蒙皮
        PreLoadUITexture("Light_01_1");
    }

    void PreLoadUITexture(string strTexName)
    {
        if (!IsContainsPreObject(strTexName))
        {
            // Loaded synchronously, so the entry is complete when added; it is not bound under the
            // preload root.
            ResObj res = Util.LoadTextureImmediate(strTexName);

            PreObj obj = new PreObj();
            obj._ePreLoadKey = EPreLoad.e_preUITexture;
            obj._obj = res;
            AddPreObject(strTexName, obj);
        }
    }

    /// <summary>
    /// 预备UI
    /// </summary>
    void PreLoadUI(string strUI)
    {
        Form form = null;
        form = Assets.Scripts.Common.MonoSingleton<FormManager>.Instance().GetForm(strUI);

        // Each form type is recorded once, however many times its form is requested.
        if (!_persistFormTypes.Contains(form.GetFormType()))
            _persistFormTypes.Add(form.GetFormType());
    }

    /// <summary>
    /// 预载入快捷窗口、cg引导窗口等shortcut
    /// </summary>
    void PreLoadShortCut(string shortcutName)
    {
        // Only the call matters; the returned shortcut is not kept.
        MonoSingleton<FormManager>.Instance().GetShortcut(shortcutName);
    }

    /// <summary>
    /// 预设bin静态表格
    /// </summary>
    void PreLoadDataBin()
    {
        // The returned bytes are discarded; only the call matters here.
        Singleton<ResDataModule>.Instance().GetBytes("CityConfig.bin");
        Singleton<ResDataModule>.Instance().GetBytes("CastleConfig.bin");
        Singleton<ResDataModule>.Instance().GetBytes("BuildConfig.bin");
        Singleton<ResDataModule>.Instance().GetBytes("BuildUpConfig.bin");   
    }

    /// <summary>
    /// 预载入Pvp中 一些需要静态放置的Prefab
    /// </summary>
    void PreLoadOtherPrefab()
    {
        string strResult = "BuildingBar";

        if (!IsContainsPreObject(strResult))
        {
            // Loaded synchronously and bound under the e_preOtherPrefab group right away, unlike
            // mesh entries.
            ResPrefabObj resPrefabObj = Util.LoadPrefabObj(strResult);
            PreObj obj = new PreObj();
            obj._ePreLoadKey = EPreLoad.e_preOtherPrefab;
            obj._obj = resPrefabObj;
            AddPreObject(strResult, obj);
            BindObjToRoot(resPrefabObj.resObj, obj._ePreLoadKey);
        }
    }

    /// <summary>
    /// 获取持久化的form列表
    /// </summary>
    /// <returns></returns>
    public List<FormType> GetPersistFormTypes()
    {
        return _persistFormTypes;
    }

    /// <summary>
    /// _obj is null until the resource arrives; the e_preInvalid default makes AddPreObject reject
    /// entries whose category was never set.
    /// </summary>
    class PreObj
    {
        public ResObj _obj;
        public EPreLoad _ePreLoadKey = EPreLoad.e_preInvalid;
    }

    /// <summary>
    /// Names double as child group names under PreLoadRoot, and declaration order sets each group's
    /// Y offset.
    /// </summary>
    enum EPreLoad
    {
        e_preInvalid = 0,
        e_preGuidModel,
        e_preLimitTowerCard,
        e_preBagTowerCard,
        e_preMonster,
        e_preUITexture,
        e_preOtherPrefab
    }

    /// <summary>
    /// 统计程序开启之后 启动各部分业务加载速度
    /// </summary>
    Dictionary<string, float> _dicBeginTime = new Dictionary<string, float>();
    /// <summary>
    /// 设置开始时间
    /// </summary>
    /// <param name="strInfo">该消息的唯一key值</param>
    [System.Diagnostics.Conditional("PROFILE_TIME")]
    public void ProfilerBegin(string strInfo)
    {
        // Reusing a key restarts its timer instead of throwing on the duplicate Add.
        if (_dicBeginTime.ContainsKey(strInfo))
        {
            _dicBeginTime.Remove(strInfo);
        }
        _dicBeginTime.Add(strInfo, Time.realtimeSinceStartup);
    }

    /// <summary>
    /// 记录结束时间
    /// </summary>
    /// <param name="strInfo">该消息的唯一key值</param>
    [System.Diagnostics.Conditional("PROFILE_TIME")]
    public void ProfilerEnd(string strInfo)
    {
        float fBegin = 0f;
        if (_dicBeginTime.TryGetValue(strInfo, out fBegin))
        {
            // Seconds to milliseconds, e.g. begin 2.5 s and now 2.75 s gives 250 ms; the key is
            // kept, so ProfilerEnd can be called more than once against one start.
            float timed = (Time.realtimeSinceStartup - fBegin) * 1000f;
            Debugger.ssLogger.LogError(string.Format("{0}==>usedTime={1}ms", strInfo, (int)timed));
        }
    }
}
