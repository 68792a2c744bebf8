using System.Collections;
using Assets.Scripts.Common;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 对prefabs的加载做统一处理
/// </summary>
public class ResourceLoader : MonoSingleton<ResourceLoader>
{

    public delegate void LoadingProgressDelegate(float progress);
    private LoadingProgressDelegate _loadingProgressDelegate;

    public bool IsLoading { get; private set; }

    public enum Type
    {
        NormalScene,
        UIScene,
        LoopScene,
        Perfabs,
        Audio,
        Font,
        DataBin,
        ResPackage, // 外部资源包,需要动态加载的外部包
        TypeCount,
    }

    /// <summary>
    /// One dictionary per Type value, created on the first AddResource for that type. Keys are
    /// resource names or paths, and values are the combined callbacks.
    /// </summary>
    private readonly Dictionary<string, LoadCompletedDelegate>[] _resourceData = new Dictionary<string, LoadCompletedDelegate>[(int)Type.TypeCount];

    public delegate void LoadCompletedDelegate(Type type, string resourceName, object o);
    public delegate void LoadAllCompletedDelegate();
    private LoadAllCompletedDelegate _loadAllCompletedDelegate;

    /// <summary>
    /// Cache of assets loaded by LoadPrefab, keyed by Resources path.
    /// </summary>
    private Dictionary<string, Object> m_dynamicPrefebDic = new Dictionary<string, Object>();
	public List<string> LogList = new List<string>();
    /// <summary>
    /// Ignored while a load is running or when the name is empty. Adding the same name twice under
    /// one type combines both callbacks, so the entry loads once and both callbacks are called.
    /// </summary>
    public void AddResource(Type type, string resourceName, LoadCompletedDelegate loadCompletedDelegate)
    {
        if (string.IsNullOrEmpty(resourceName) || IsLoading == true)
        {

            return;
        }

        if (_resourceData[(int)type] == null)
        {
            _resourceData[(int)type] = new Dictionary<string, LoadCompletedDelegate>();
        }

        if (_resourceData[(int)type].ContainsKey(resourceName))
        {
            _resourceData[(int)type][resourceName] += loadCompletedDelegate;
        }
        else
            _resourceData[(int)type].Add(resourceName, loadCompletedDelegate);
    }

    /// <summary>
    /// The queue is kept while a load is running, but the prefab cache is cleared in every case.
    /// </summary>
    public void ClearResource()
    {
        if (IsLoading == false)
        {
            int length = _resourceData.Length;
            for (int i = 0; i < length; ++i)
            {
                if (null != _resourceData[i])
                {
                    _resourceData[i].Clear();
                }
            }
        }

        m_dynamicPrefebDic.Clear();

    }

    /// <summary>
    /// Resources.UnloadAsset does not accept GameObjects or components, so prefabs are only dropped
    /// from the cache, while other assets are also unloaded from memory.
    /// </summary>
    public void UnloadResource(string path)
    {
        Object tmpRes;
        if (m_dynamicPrefebDic.TryGetValue(path, out tmpRes))
        {
            if (!(tmpRes is GameObject) && !(tmpRes is Component))
            {
                Resources.UnloadAsset(tmpRes);
            }
        }
        m_dynamicPrefebDic.Remove(path);

    }

    /// <summary>
    /// minDuration sets a minimum time in seconds from start to completion; waitFrameCount adds a
    /// yield before the completion callback runs.
    /// </summary>
    public void Load(LoadingProgressDelegate loadingProgressDelegate, LoadAllCompletedDelegate loadAllCompletedDelegate, float minDuration, int waitFrameCount)
    {
        if (this.IsLoading == true)
        {
            return;
        }

        this.IsLoading = true;

        _loadingProgressDelegate = loadingProgressDelegate;
        _loadAllCompletedDelegate = loadAllCompletedDelegate;

        StartCoroutine(LoadingCoroutine(minDuration, waitFrameCount));
    }

    private IEnumerator LoadingCoroutine(float minDuration, int waitFrameCount)
    {
        float startTime = Time.time;

        // The total entry count across all types sets the size of each progress step.
        int amount = 0;
        for (int resourceIndex = 0; resourceIndex < (int)Type.TypeCount; ++resourceIndex)
        {
            if (null != _resourceData[resourceIndex])
            {
                amount += _resourceData[resourceIndex].Count;
            }
        }

        float oneProgress = 1.0f / amount;
        float progress = 0;

        for (int resourceIndex = 0; resourceIndex < (int)Type.TypeCount; ++resourceIndex)
        {

            if (null == _resourceData[resourceIndex]) continue;


            foreach (KeyValuePair<string, LoadCompletedDelegate> keyValuePair in _resourceData[resourceIndex])
            {
                // Progress rises before each entry loads. With four entries the reports are 0.25,
                // 0.5, 0.75 and 1.0, followed by a final 1 after the loop.
                progress += oneProgress;

                if (null != _loadingProgressDelegate)
                {
                    _loadingProgressDelegate(progress);
                }

                switch ((Type)resourceIndex)
                {
                    case Type.NormalScene:
                    case Type.UIScene:
                    case Type.LoopScene:
                        {
                            // Scenes load additively. The callback then receives whatever
                            // GameObject.Find returns for the scene name, which is null if no
                            // object has that name.
                            yield return Application.LoadLevelAdditiveAsync(keyValuePair.Key);

                            if (null != keyValuePair.Value)
                            {
                                keyValuePair.Value((Type)resourceIndex, keyValuePair.Key, GameObject.Find(keyValuePair.Key));
                            }

                            break;
                        }

                    case Type.Perfabs:
                        {
                            var perfab = LoadPrefab(keyValuePair.Key);
                            if (null != keyValuePair.Value)
                            {
                                keyValuePair.Value((Type)resourceIndex, keyValuePair.Key, perfab);
                            }

                            // Yielding after each synchronous load spreads the loads over several
                            // frames.
                            yield return 1;
                            break;
                        }
                    case Type.Audio:
                        {
                            var audio = LoadPrefab(keyValuePair.Key);
                            if (null != keyValuePair.Value)
                            {
                                keyValuePair.Value((Type)resourceIndex, keyValuePair.Key, audio);
                            }

                            yield return 1;

                            break;
                        }
                    case Type.Font:
                        {
                            // Font files are read from a Font folder under StreamingAssets; if WWW
                            // reports an error, the callback is skipped.
                            string url = "file://{0}/{1}/{2}";
                            string path = string.Format(url, Application.streamingAssetsPath, "Font", keyValuePair.Key);
                            WWW www = new WWW(path);

                            yield return www;

                            if (null != keyValuePair.Value && www.error == null)
                            {
                                keyValuePair.Value((Type)resourceIndex, keyValuePair.Key, www.bytes);
                            }

                            yield return 1;

                            break;
                        }

                    case Type.ResPackage:
                        {
                            // The key itself is used as the full URL, and on an error the callback
                            // receives null instead of bytes.
                            WWW www = new WWW(keyValuePair.Key);

                            yield return www;

                            if (null != keyValuePair.Value)
                            {
                                if (www.error == null)
                                    keyValuePair.Value((Type)resourceIndex, keyValuePair.Key, www.bytes);
                                else
                                    keyValuePair.Value((Type)resourceIndex, keyValuePair.Key, null);
                            }

                            yield return 1;

                            break;
                        }

                    default:
                        {
                            break;
                        }
                }
            }
        }

        if (null != _loadingProgressDelegate)
        {
            _loadingProgressDelegate(1);
        }

        _loadingProgressDelegate = null;

        // For example, if loading took 0.5 s and minDuration is 2, the coroutine waits another 1.5
        // s.
        float duration = Time.time - startTime;
        if (duration < minDuration)
        {
            yield return new WaitForSeconds(minDuration - duration);
        }

        if (waitFrameCount > 0)
        {
            yield return waitFrameCount;
        }

        // The queue is cleared and IsLoading reset before the completion callback runs, so that
        // callback can queue resources and start a new load.
        for (int resourceIndex = 0; resourceIndex < _resourceData.Length; ++resourceIndex)
        {
            var dic = _resourceData[resourceIndex];
            if (null != dic)
            {
                dic.Clear();
            }
        }

        this.IsLoading = false;


        // The field is cleared before the call, so a Load started from inside the callback keeps
        // its own completion delegate.
        LoadAllCompletedDelegate loadAllCompletedDelegate = _loadAllCompletedDelegate;
        _loadAllCompletedDelegate = null;
        if (null != loadAllCompletedDelegate)
        {
            loadAllCompletedDelegate();
        }
    }

    /// <summary>
    /// Pending scene operations keyed by scene name. Both scene-loading methods ignore a name that
    /// is already pending.
    /// </summary>
    private Dictionary<string, AsyncOperation> m_sceneAsyncOpDict = new Dictionary<string, AsyncOperation>();

    public delegate void LoadSceneAsyncDelegate();
    private Dictionary<string, LoadSceneAsyncDelegate> m_sceneLoadCompleteDelegate = new Dictionary<string, LoadSceneAsyncDelegate>();

    /// <summary>
    /// Starts an additive scene load; dele, if given, runs from Update once the operation reports
    /// isDone.
    /// </summary>
    public void LoadSceneAsync(string sceneName, LoadSceneAsyncDelegate dele)
    {
        if (m_sceneAsyncOpDict.ContainsKey(sceneName))
        {
            return;
        }

        AsyncOperation ao = Application.LoadLevelAdditiveAsync(sceneName);
        m_sceneAsyncOpDict.Add(sceneName, ao);
        if (null != dele)
        {
            m_sceneLoadCompleteDelegate.Add(sceneName, dele);
        }
    }

    public void LoadLevelAsync(string sceneName, LoadSceneAsyncDelegate dele)
    {
        if (m_sceneAsyncOpDict.ContainsKey(sceneName))
        {
            return;
        }

        // Unlike LoadSceneAsync, this replaces the loaded scenes instead of adding to them.
        AsyncOperation ao = Application.LoadLevelAsync(sceneName);
        m_sceneAsyncOpDict.Add(sceneName, ao);
        if (null != dele)
        {
            m_sceneLoadCompleteDelegate.Add(sceneName, dele);
        }
    }

    void Update()
    {
        if (m_sceneAsyncOpDict.Count <= 0)
        {
            return;
        }

        // Unfinished operations are copied into fresh dictionaries and the fields swapped before
        // any callback runs. A callback that starts another load therefore adds to the new
        // dictionary, not the one being enumerated.
        Dictionary<string, AsyncOperation> tmpSceneAsyncOpDict = new Dictionary<string, AsyncOperation>();
        Dictionary<string, LoadSceneAsyncDelegate> tmpLoadCompleteDelegate = new Dictionary<string, LoadSceneAsyncDelegate>();
        List<LoadSceneAsyncDelegate> doneDelegates = new List<LoadSceneAsyncDelegate>();

        foreach (var pair in m_sceneAsyncOpDict)
        {
            AsyncOperation ao = pair.Value;
            LoadSceneAsyncDelegate dele = null;
            if (ao.isDone)
            {
                m_sceneLoadCompleteDelegate.TryGetValue(pair.Key, out dele);
                if (null != dele)
                {
                    doneDelegates.Add(dele);
                }
            }
            else
            {
                tmpSceneAsyncOpDict.Add(pair.Key, pair.Value);
                m_sceneLoadCompleteDelegate.TryGetValue(pair.Key, out dele);
                if (null!= dele)
                {
                    tmpLoadCompleteDelegate.Add(pair.Key, dele);
                }
            }
        }

        m_sceneAsyncOpDict = tmpSceneAsyncOpDict;
        m_sceneLoadCompleteDelegate = tmpLoadCompleteDelegate;

        for (int i = 0; i < doneDelegates.Count; ++i)
        {
            doneDelegates[i]();
        }
    }

    /** 加载带缓存的prefab */
    public Object LoadPrefab(string path, bool cache = true)
    {
        Object goTmp = null;
        m_dynamicPrefebDic.TryGetValue(path, out goTmp);
        // A missing or null cache entry triggers Resources.Load. Only non-null results are stored,
        // so a path that fails to load is retried on every call.
        if (goTmp == null)
        {
            goTmp = Resources.Load(path);
            if (goTmp != null)
            {
                m_dynamicPrefebDic[path] = goTmp;
            }
        }

        return goTmp;
    }
}
