/*
 * Loads asset bundles from local or server paths and keeps a bundle record for each in a table
 * keyed by name. It also holds pools of resource instances that are in use or idle. LoadResObject
 * queues one request per bundle name and adds later callers' callbacks to a pending request. It
 * starts the Loading coroutine only when none is running; that coroutine drains the queue, fetches
 * each bundle with a stall timeout and then calls BundleOk on the request. LoadResObjectImmediate
 * blocks instead and gunzips the bytes before building the bundle. At startup the files listed in
 * files.txt are copied to the data directory before LuaManager runs its startup scripts.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System;
using GameRes;
using Assets.Scripts.Common;

/// <summary>
/// 资源管理系统
/// </summary>
public class ResManager : SingletonObj<ResManager>
{
    /// <summary>
    /// Bundle records by name; the load methods use the lowercased bundle name as key, and an entry
    /// can exist before its bundle has finished loading.
    /// </summary>
    private Dictionary<string, ResBundle> _resTable = new Dictionary<string, ResBundle>();
    /// <summary>
    /// 加载后资源会放入请求队列中
    /// </summary>
    private Queue<ResRequest> _resRequest = new Queue<ResRequest>();
    /// <summary>
    /// 加载资源超时时间
    /// </summary>
    readonly float _resOutTime = Const.UpdateOutTime;

    /// <summary>
    /// Set by LoadResObject when it starts the Loading coroutine and cleared when that coroutine
    /// finds the queue empty, so new requests join the running loader instead of starting a second
    /// one.
    /// </summary>
    private bool _loading = false;

    /// <summary>
    /// 资源实体管理
    /// </summary>
    private Dictionary<long, ResObj> _resInsUsed = new Dictionary<long, ResObj>();
    /// <summary>
    /// Idle instances that ActiveRes searches for reuse; IdleRes moves entries here from
    /// _resInsUsed, which is keyed by resID.
    /// </summary>
    private List<ResObj> _resInsUnused = new List<ResObj>();
    /// <summary>
    /// Guards the bundle table, the request queue and both instance collections in every method
    /// that takes it.
    /// </summary>
    private object _Lock = new object();
    public bool _3dModel = false;

    private string path;
    public bool init = false;
    AssetBundle shared;
    public Queue<ResRequest> ResRequest
    {
        get
        {
            return _resRequest;
        }
    }
    public void Init()
    {

    }

    public override bool IsInit()
    {
        return init;
    }

    /// <summary>
    /// On Android this is a jar: URL into the package's assets folder, always with the android
    /// subfolder; elsewhere it points at streamingAssets with iphone on iOS and android on every
    /// other platform, e.g. resource folder X on iOS gives '&lt;streamingAssets&gt;/X/iphone/'.
    /// </summary>
    public static string AssetPath
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
                return string.Format("jar:file://{0}!/assets/{1}/{2}/", Application.dataPath, Const.AssetResFolderName
                    , "android");
            return string.Format("{0}/{1}/{2}/", Application.streamingAssetsPath, Const.AssetResFolderName,
                Application.platform == RuntimePlatform.IPhonePlayer ? "iphone" : "android");
        }
    }

    /// <summary>
    /// Same base locations as AssetPath but without the resource and platform subfolders;
    /// LoadResData uses it in the Windows editor.
    /// </summary>
    public static string AssetNormalPath
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
                return string.Format("jar:file://{0}!/assets/", Application.dataPath );
            return string.Format("{0}/", Application.streamingAssetsPath);
        }
    }
    
    public  static string FilePath
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
                return string.Format("{0}{1}/{2}/{3}/", Application.dataPath, "!/assets"
                    , Const.AssetResFolderName
                    , "android");
            return string.Format("{0}/{1}/{2}/", Application.streamingAssetsPath, Const.AssetResFolderName, "android");
        }
    }
    public  static string UrlPath
    {
        get
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                return AssetPath;
            }
            return "file://" + AssetPath;
        }
    }
    /// <summary>
    /// Base URL for bundles whose record is not local; GetWWW appends the bare bundle name with no
    /// extension.
    /// </summary>
    public static string UrlNetPath
    {
        get
        {
            return Const.ServerRootUrl;
        }
    }

    /// <summary>
    /// 创建资源包
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public ResBundle CreateResBundle(string name, bool local)
    {
        ResBundle resBundle;
        lock (_Lock)
        {
            resBundle = new ResBundle(name, local);
            if (Const.DebugMode)
            {
                if (_resTable.ContainsKey(name))
                {
                    Util.LogError("CreateResBundle Error  We have already " + name);
                }
            }

            // Dictionary.Add throws if the name is already present, so the debug-only log above
            // precedes that exception; both load methods check _resTable before calling here.
            _resTable.Add(name, resBundle);
            if (Const.ShowInfo) Util.Log("CreateResBundle  " + name);
        }
        return resBundle;
    }

    public void DestoryResBundle(ResBundle rb)
    {

        lock (_Lock)
        {
            // Only removes the table entry and does not dispose the bundle, unlike ClearResTable.
            if (_resTable.ContainsKey(rb.bundleName))
            {
                _resTable.Remove(rb.bundleName);
                if (Const.ShowInfo) Util.Log("DestoryResBundle remove " + rb.bundleName);
            }
            else
            {
                Util.LogError("DestoryResBundle Erro  Not  in Dictionary  " + rb.bundleName);
            }
        }
    }
    /// <summary>
    /// Reads a lua file's bytes synchronously, from streamingAssets/lua in the Windows editor and
    /// from ResCommon's latest asset path through WWW elsewhere; returns null when the WWW request
    /// reports an error.
    /// </summary>
    public byte[] LoadResData(string name)
    {
        string url = GameRes.Common.ResCommon.GetLatestAssetPath("lua/" + name);
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            url = AssetNormalPath + "lua/" + name;

            return  File.ReadAllBytes(url);
        }

        WWW req = new WWW(url);
        // Spins on the calling thread until the request completes.
        while (!req.isDone) { }
        if (req.error == null)
        {
            return  req.bytes;
        }
        else
        {
            return null;
        }
    }
    public ResBundle LoadResObjectImmediate(string name, bool local=true, ResType type = ResType.Res_Bundle)
    {
        string bundleName = name.ToLower();
        ResBundle resBundle =null;
        // Reuses a cached record only if its bundle reports IsOk; a record that exists but is not
        // ready is filled below rather than replaced.
        if (_resTable.ContainsKey(bundleName) && _resTable[bundleName].IsOk())
        {
            resBundle = _resTable[bundleName];
    
        }
        else
        {
            string path = GetWWWPath(bundleName, type);
            using (WWW request= new WWW(path))
            {
                 // Blocks until the download finishes or reports an error.
                 while (!request.isDone && string.IsNullOrEmpty(request.error)) { }
                if (request.isDone && string.IsNullOrEmpty(request.error))
                {
                    // The downloaded file is gzip-compressed; it is inflated in chunks through the
                    // shared 4096-byte data buffer, and the full result goes to
                    // AssetBundle.CreateFromMemoryImmediate.
                    GZipInputStream compressedzipStream = new GZipInputStream(new MemoryStream(request.bytes));
                    MemoryStream streamWriter = new MemoryStream();
                    int size = 0;
                    while ((size = compressedzipStream.Read(data, 0, data.Length)) != 0)
                    {
                        streamWriter.Write(data, 0, size);
                    }
                    byte[] bytes = streamWriter.ToArray();

                    AssetBundle assetBundle = AssetBundle.CreateFromMemoryImmediate(bytes);
                    // Keeps an existing record that is not yet ready, so anyone holding it sees
                    // the loaded bundle; otherwise a new record is created.
                    resBundle = _resTable.ContainsKey(bundleName) ? _resTable[bundleName] : CreateResBundle(bundleName,local);
                    resBundle.SetBundle(assetBundle, type); 
                }
                else
                {
                    // Returns null on failure; the error is logged only when WWW reported one.
                    resBundle = null;
                    if (!string.IsNullOrEmpty(request.error))
                        ssLogger.LogError(request.error);
                }
            }
        }

        return resBundle;
    }

    public void LoadResObject(string name, Action<ResBundle> call, bool local=true, ResType type = ResType.Res_Bundle)
    {
        string bundleName = name.ToLower();
        ResBundle resBundle = null;
        ResRequest request;
        lock (_Lock)
        {
            // An already-queued request for the same bundle only gains another callback, so a
            // bundle is fetched once however many callers ask while it is pending.
            request = FindRequest(bundleName);
            if (null == request)
            {
                if (_resTable.ContainsKey(bundleName))
                {
                    resBundle = _resTable[bundleName];
                    // A ready bundle runs the callback synchronously, still inside the lock, and
                    // nothing is queued.
                    if (resBundle.IsOk())//直接返回
                    {
                        call(resBundle);
                        return;
                    }
                }
                else
                {
                    // The record is created before loading starts, so it is in _resTable even if
                    // the download later fails.
                    resBundle = CreateResBundle(bundleName,local);
                }
                request = new ResRequest(resBundle, type);
                request.PushRequest(call);
                _resRequest.Enqueue(request);
            }
            else
                request.PushRequest(call);

            if (!_loading)
            {
                _loading = true;
                StartCoroutine(Loading());
            }
        }
    }
    /// <summary>
    /// 从请求队列中查找reosurce是否存在
    /// </summary>
    public ResRequest FindRequest(string resName)
    {
        // Scans the pending queue by resName and returns the first match or null; requests already
        // dequeued by Loading are no longer found.
        ResRequest request = null;
        foreach (ResRequest r in _resRequest)
        {
            if (r.resName == resName)
            {
                request = r;
                break;
            }
        }
        return request;
    }

    /// <summary>
    /// 获取最新的AssetPath资源路径(主要用于更新过资源后的Mod加载)
    /// </summary>
    /// <param name="relativePath">带扩展名的相对路径</param>
    public string GetLatestWWWPath(string relativePath)
    {
        return GameRes.Common.ResCommon.GetLatestAssetPath(relativePath);
    }

    private string GetWWWPath(string name, ResType type)
    {
        // With asset updating on, a platform-relative name such as
        // '<folder>/android/name.assetbundle' is resolved through ResCommon; otherwise the path is
        // built from UrlPath. Text resources get .byte and every other type gets .assetbundle.
        if (GameRes.Common.ResCommon.EnableUpdateAsset)
        {
            string short_path = string.Format("{0}{1}{2}"
                , string.IsNullOrEmpty(PlatformFolderName) ? "" : PlatformFolderName + "/"
                , name
                , type == ResType.Res_TXT ? ".byte" : ".assetbundle"
                );
            return GetLatestWWWPath(short_path);
        }
        string path = UrlPath + name;
        if (type == ResType.Res_TXT)
            path += ".byte";
        else
            path += ".assetbundle";
        return path;
    }

    /// <summary>
    /// The Windows editor shares the android folder; unlisted platforms get an empty string, and
    /// GetWWWPath then adds no folder prefix.
    /// </summary>
    private string PlatformFolderName
    {
        get
        {
            string ret = "";
            switch (Application.platform)
            {
                case RuntimePlatform.Android:
                    ret = Const.AssetResFolderName + "/android"; break;
                case RuntimePlatform.IPhonePlayer:
                    ret = Const.AssetResFolderName + "/iphone"; break;
                case RuntimePlatform.WindowsEditor:
                    ret = Const.AssetResFolderName + "/android"; break;
                case RuntimePlatform.WindowsPlayer:
                    ret = Const.AssetResFolderName + "/windows"; break;
                default:
                    break;
            }
            return ret;
        }
    }
    /// <summary>
    /// Same naming rule as GetWWWPath, but on the plain FilePath base.
    /// </summary>
    private string GetFilePath(string name, ResType type)
    {
        string path = FilePath + name;
        if (type == ResType.Res_TXT)
            path += ".byte";
        else
            path += ".assetbundle";

        return path;
    }
    public WWW GetWWW(ResRequest request)
    {
        string path = "";
        // Local records use GetWWWPath; others are fetched from the server root by bare bundle
        // name, with no platform folder or extension.
        if (request._resBundle.isLocal)
        {
            path = GetWWWPath(request._resBundle.bundleName, request.resType);
        }
        else
            path = UrlNetPath + request._resBundle.bundleName;
        return new WWW(path);
    }
    public IEnumerator Loading()
    {
        while (_resRequest.Count > 0)
        {
            ResRequest request = _resRequest.Dequeue();
            // A request whose bundle is already ready skips the download but still reaches
            // BundleOk below.
            if (!request._resBundle.IsOk())
            {
                ResBundle resBundle = request._resBundle;
                using (WWW www = GetWWW(request)) 
                {
                    //开始超时检测  
                    float progress = www.progress;
                    // The timer restarts whenever progress rises, so the timeout measures a stall
                    // rather than total time, and a slow but advancing download does not time out.
                    float ttime = Time.time;

                    //必须保证请求的源文件存在,不然会一直超时
                    while (!www.isDone && string.IsNullOrEmpty(www.error))
                    {
                        if (www.progress > progress)
                        {
                            ttime = Time.time;
                            progress = www.progress;
                        }
                        else
                        {
                            float timeout = Time.time - ttime;
                            // After this break the WWW is neither done nor errored, so it falls
                            // into the failure branch with loadSuccess false and no error logged.
                            if (timeout > _resOutTime)
                            {
                                //timeout
                                string info = string.Format("WWW timeout, IsDone:{0}, Url:{1}", www.isDone, www.url);
                                ssLogger.LogError(info);
                                break;
                            }
                        }
                        yield return null;
                        
                    }
                    if (www.isDone && string.IsNullOrEmpty(www.error))
                    {
                        // The finished WWW is yielded once more before SetBundle.
                        yield return www;

                        resBundle.SetBundle(www, request.resType);
                    }
                    else
                    {
                        resBundle.loadSuccess = false;
                        if (!string.IsNullOrEmpty(www.error))
                            ssLogger.LogError(www.error);
                    }
                }
            }
            // Reached on success, failure and timeout alike; the request is then disposed.
            request.BundleOk();
            request.Dispose();
            request = null;
        }
        // Cleared only once the queue is empty, so requests added while the coroutine yields are
        // handled by this same loop.
        _loading = false;
    }


    private void OnDestroy()
    {
        if (shared != null)
            shared.Unload(true);//释放公共包,下次从下载包中重新加载
        // Coroutines stop first so Loading cannot dequeue while the queue is being disposed;
        // instances are then cleared before the bundle table.
        StopAllCoroutines();
        ClearRequest();
        ClearALL();
        ClearResTable();
        print("~ResourceManager was destroy!");
    }
    /// <summary>
    /// 清除bundle资源表
    /// </summary>
    public void ClearResTable()
    {
        foreach (KeyValuePair<string, ResBundle> rb in _resTable)
        {
            // Every record is disposed before the table is cleared, unlike DestoryResBundle, which
            // only removes an entry.
            rb.Value.Dispose();
        }
        _resTable.Clear();
    }
    public void ClearRequest()
    {
        foreach(ResRequest request in _resRequest)
        {
            request.Dispose();
        }
        _resRequest.Clear();
    }

    public override void DoUpdate()
    {
        // Passes the manager's update on to the WWWResourceFetcher singleton.
        Singleton<WWWResourceFetcher>.Instance().Update();
    }

    public void AddResIns(ResObj obj)
    {
        lock (_Lock)
        {
            // Dictionary.Add throws if an instance with the same resID is already registered.
            _resInsUsed.Add(obj.resID, obj);
        }
    }

    /// <summary>
    /// Resource不再被引用时调用
    /// </summary>
    public void DestroyRes(ResObj obj, bool real = false)
    {
        if (null==obj)
            return;
        // By default the instance is only parked in the idle pool through IdleRes; with real set
        // it is taken out of both pools and disposed.
        if (!real)
        {
            IdleRes(obj);
        }
        else
        {
            lock (_Lock)
            {
                if (_resInsUsed.ContainsKey(obj.resID))
                {
                    _resInsUsed.Remove(obj.resID);
                }
                // The loop breaks right after the removal, so it never walks the cached count past
                // the shortened list.
                int i = 0, count = _resInsUnused.Count;
                for (; i < count; i++)
                {
                    if (_resInsUnused[i].resID == obj.resID)
                    {
                        _resInsUnused.Remove(obj);
                        break;
                    }
                }
            }
            obj.Dispose();

        }
    }
    
    /// <summary>
    /// 清理内存资源
    /// </summary>
    public void ClearALL()
	{	
		// Idle instances are disposed first, then every used one.
		ClearUnused(); 
        lock (_Lock)
        {
            {//清理释放现在已经加载的
                // Keys are copied and each is checked again before disposal, so the loop does not
                // enumerate the dictionary it reads from.
                List<long> ids = new List<long>(_resInsUsed.Keys);
                int i = 0, count = ids.Count;
                for (; i < count; i++)
                {
                    if (_resInsUsed.ContainsKey(ids[i]))
                        _resInsUsed[ids[i]].Dispose();
                    else
                        Util.Log("kai ming feels not good");

                }
                ids.Clear();
                _resInsUsed.Clear();
            }
        }
    }

    public void ClearUnused()
    {
        lock (_Lock)
        {
            int i = 0,count = _resInsUnused.Count;
            for (; i < count; i++)
            {
                _resInsUnused[i].Dispose();
            }
            _resInsUnused.Clear();
        }
    }
    /// <summary>
    /// 闲置资源
    /// </summary>
    public void IdleRes(ResObj obj)
    {
        lock (_Lock)
        {
            // Only instances registered as used are reset and moved; others are ignored, which
            // keeps an instance from entering the idle list twice.
            if (_resInsUsed.ContainsKey(obj.resID))
            {
                obj.isUsing = false;
                obj.ResetRes();
                _resInsUsed.Remove(obj.resID);
                _resInsUnused.Add(obj);
            }
        }
    }

    /// <summary>
    /// 重新将资源调用起来
    /// </summary>
    public ResObj ActiveRes(string bundleName, string name)
    {
        lock (_Lock)
        {
            string bn = bundleName.ToLower();
            ResObj obj = null;
            int i = 0, count = _resInsUnused.Count;
            for (; i < count; i++)
            {
                // Matches the exact resource name and the lowercased bundle name and takes the
                // first idle hit; returns null when nothing idle matches.
                if (_resInsUnused[i].resName == name && _resInsUnused[i]._resBundle.bundleName == bn)
                {
                    obj = _resInsUnused[i];
                    obj.isUsing = true;
                    _resInsUsed.Add(obj.resID, obj);
                    _resInsUnused.Remove(obj);
                    break;
                }
            }
            return obj;
        }
    }

    /// <summary>
    /// 找到有正在使用的重名资源对象
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public ArrayList FindResObjs(string name)
    {
        // Collects used and idle instances with that resource name, used ones first, whatever
        // bundle they came from.
        ArrayList objs = new ArrayList();
        foreach (var item in _resInsUsed)
        {
            ResObj obj = item.Value;
            if (obj != null && obj.resName == name)
            {
                objs.Add(item.Value);
            }
        }
        int i = 0, count = _resInsUnused.Count;
        for (; i < count; i++)
        {
            if (_resInsUnused[i].resName == name)
            {
                objs.Add(_resInsUnused[i]);
            }
        }

        return objs;
    }
    public void ExtractLuaResource()
    {
        // When the data directory, its lua folder and files.txt all exist, copying is skipped and
        // lua starts directly; otherwise the data directory is rebuilt first.
        bool bNeed = Directory.Exists(Util.DataPath) && Directory.Exists(Util.DataPath + "lua/")
            && File.Exists(Util.DataPath + "files.txt");
        if (bNeed)
        {
           StartCoroutine(OnUpdateResource());
        }
        else
            StartCoroutine(OnExtractResource());    //启动释放协成 
    }

    /// <summary>
    /// 释放资料，只做解开lua资源包
    /// </summary>
    IEnumerator OnExtractResource()
    {
        string dataPath = Util.DataPath;  //数据目录
        string resPath = Util.AppContentPath();  //游戏包资源目录

        if (Directory.Exists(dataPath))
        {
            // Deletes the whole data directory, including anything previously copied or updated
            // there.
            Directory.Delete(dataPath, true);
        }
        Directory.CreateDirectory(dataPath);

        Debug.LogError("dataPath: " + dataPath);
        Debug.LogError("resPath " + resPath);
        string infile = resPath + "files.txt";
        string outfile = dataPath + "files.txt";

        if (File.Exists(outfile))
        {
            File.Delete(outfile);
        }

        string message = "正在解包文件:>files.txt";
        ssLogger.Log(message);

        // On Android the packaged files sit inside the APK and are read through WWW; other
        // platforms use File.Copy.
        if (Application.platform == RuntimePlatform.Android)
        {
            WWW www = new WWW(infile);
            yield return www;

            if (www.isDone)
            {
                File.WriteAllBytes(outfile, www.bytes);
            }
            yield return 0;
        }
        else File.Copy(infile, outfile, true);
        yield return new WaitForEndOfFrame();

        //释放所有文件到数据目录
        string[] files = File.ReadAllLines(outfile);

        foreach (var file in files)
        {
            // Only the first '|'-separated field is used, as a path relative to both roots; e.g.
            // 'lua/a.lua|x' copies resPath+'lua/a.lua' to dataPath+'lua/a.lua'.
            string[] fs = file.Split('|');
            infile = resPath + fs[0];  //
            outfile = dataPath + fs[0];

            message = "正在解包文件:>" + fs[0];
            ssLogger.Log("正在解包文件:>" + infile);

            string dir = Path.GetDirectoryName(outfile);
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);

            if (Application.platform == RuntimePlatform.Android)
            {
                WWW www = new WWW(infile);
                yield return www;

                if (www.isDone)
                {
                    File.WriteAllBytes(outfile, www.bytes);
                }
                yield return 0;
            }
            else
            {
                if (File.Exists(outfile))
                {
                    File.Delete(outfile);
                }
                File.Copy(infile, outfile, true);
            }
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForSeconds(0.1f);
        // Lua initialisation starts only after every listed file has been handled.
        StartCoroutine(OnUpdateResource());
    }

    /// <summary> 
    /// 资源就绪后初始化lua
    /// </summary> 
    IEnumerator OnUpdateResource()
    {
        // Runs synchronously; the coroutine ends without yielding.
        InitializeLua(OnResourceInited);
        yield break;
    }

	/// <summary>
	/// 初始化lua req
	/// </summary>
	public void InitializeLua(Action func) {
		if (func != null) func ();
	}
    /// <summary>
    /// 资源初始化结束
    /// </summary>
    public void OnResourceInited()
    {
        // Starts LuaManager, then runs three startup scripts in a fixed order.
        LuaManager mgr = MonoSingleton<LuaManager>.Instance();
        mgr.InitStart();
		mgr.DoFile ("LuaUtil");
        mgr.DoFile ("TutorialTriggerMgr");
        mgr.DoFile("TutorialMgr");
    }

    /// <summary>
    /// Scratch buffer for gzip inflation, shared by every LoadResObjectImmediate call.
    /// </summary>
    byte[] data =   new byte[4096];
}
