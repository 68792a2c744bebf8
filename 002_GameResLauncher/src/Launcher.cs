/*
 * Checks whether the game's local resources match the server's and downloads any changed files, as
 * a MonoBehaviour driven through DoStart. A built-in NetConnectionFile decides whether updating
 * runs at all. If it does, the local VersionFile is read and the server's copy is downloaded.
 * CheckVersion then either finishes, asks for a new APK, or compares MD5 lists to queue changed
 * files. Queued files are fetched one at a time by coroutines, and a failure leads to a network
 * check and a bounded retry. Progress and each state change are exposed through properties and
 * OnStateChange, while Update refreshes the byte count and stops all work on a network error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using System.Text;
using GameRes.Common;


namespace GameRes.Launcher
{
    /// <summary>
    /// Result of CheckVersion. CheckVersion never returns eNone.
    /// </summary>
    enum EUpdateFlag
    {
        eNone,
        eUpdateApk,
        eForceUpdateAsset,
        eNotNeedUpdate,
    }

    /// <summary>
    /// States reported through SetState and OnStateChange. ENoNeedUpgrade is set only when updating
    /// is disabled, and ENeedUpdateApk when the first version number on the server is higher.
    /// </summary>
    public enum EUpdateState
    {
        ECheckNetWork,
        ENetWorkErro,

        EUpdatingVersionFile,
        EUpdatingMd5,
        EWaitForStartUpdateAsset,
        EUpdatingAsset,
        EComplete,

        ENoNeedUpgrade,
        ENeedUpdateApk,
    }

    /// <summary>
    /// 游戏启动器
    /// </summary>
    public class Launcher : MonoBehaviour
    {
        private delegate void HandleDownLoadAssetFinished();
        private delegate void HandleFinishDownload(WWW www);
        private delegate void HandleStartUpdateAsset();
        public delegate void OnStateChangeDelegate(EUpdateState state);
        
        #region ===== 外部属性 =====
        private VersionFile _localVersionFile = null;       //内部版本文件
        private VersionFile _serverVersionFile = null;      //远程服务器上的版本文件
        private MD5File _localMD5File = null;               //内部资源MD5文件
        private MD5File _serverMD5File = null;              //远程服务器上的MD5文件
        private string _serverAssetPath = "";               //远程服务器上资源的位置（根目录+游戏大版本号）
        private string _serverNetConectionFilePath = "";    //远程服务器上的网络连线文件位置
        /// <summary>
        /// Set by CheckEnableUpdate in DoStart and copied to ResCommon.EnableUpdateAsset.
        /// </summary>
        private bool _isEnableUpdate = false;               //服务是否可以连线服务器（由内部的文件决定，例如：设置开发者模式后，设置该值为false）

        public float UpdateAseetTimeOut = 10;               //联入服务器下载超时的时间
        public float CheckNetWorkTimeOut = 10;              //联入服务器检查连通性的超时时间
        /// <summary>
        /// Number of retries allowed for the same URL. With 0, one failed request triggers a
        /// network check, and the retry is then refused because the count becomes 1 &gt; 0, which
        /// ends in ENetWorkErro.
        /// </summary>
        public int MaxDownLoadFailedNum = 0;                //一个文件允许连续的失败的次数
        public OnStateChangeDelegate OnStateChange = null; 
        /// <summary>
        /// Read once per frame by WaitForStartUpdateAsset. While it is false, the queued asset
        /// download does not begin.
        /// </summary>
        public bool CanStartUpdateAsset = true;             //是否执行下载（用来控制下载任务执行的时机）              
        #endregion

        /// <summary>
        /// Its default value is ECheckNetWork, the first enum member. So the first
        /// SetState(ECheckNetWork) call returns early and does not notify anyone.
        /// </summary>
        private EUpdateState _state;
        private int _allNeedDownLoadBytes;
        private int _allNeedDownLoadCount;
        private int _curDownLoadCount;
        private int _curDownLoadBytes;
        /// <summary>
        /// _updateFiles and _updateFilesSize are parallel lists filled by NeedUpate. Index 0 is
        /// always the file being downloaded, and it is removed only after that file is saved.
        /// </summary>
        private List<string> _updateFiles;
        private List<int> _updateFilesSize;
        /// <summary>
        /// Counts repeated attempts at _curDownLoadAsset. It is reset to 0 whenever DownLoad
        /// receives a different URL.
        /// </summary>
        private int _curDownLoadFaildCount;
        private string _curDownLoadAsset;
        /// <summary>
        /// Shared by DownLoad, CheckNetworkConnection and Update. It holds whichever request was
        /// started most recently.
        /// </summary>
        private WWW _www;

        #region ${Properties}

        public string CurrentDownLoadAsset
        {
            get { return _curDownLoadAsset; }
        }

        public int CurrentDownLoadCount
        {
            get { return _curDownLoadCount; }
        }

        public int AllNeedDownLoadCount
        {
            get { return _allNeedDownLoadCount; }
        }

        public int AllNeedDownLoadBytes
        {
            get { return _allNeedDownLoadBytes; }
        }

        public int CurrentDownLoadBytes
        {
            get { return _curDownLoadBytes; }
        }

        /// <summary>
        /// Bytes of finished files plus the estimated part of the current file. Only Update writes
        /// it, and only while the state is EUpdatingAsset.
        /// </summary>
        public int AllDownloadedStreamSize { get; private set; }

        public string ServerVersion
        {
            get { return _serverVersionFile == null ? "" : _serverVersionFile.StrVersion; }
        }
        public string LocalVersion
        {
            get { return _localVersionFile == null ? "" : _localVersionFile.StrVersion; }
        }

        public string ApkServerUrl
        {
            get { return _serverVersionFile == null ? "" : _serverVersionFile.NewApkServerUrl; }
        }

        /// <summary>
        /// Fraction of queued bytes received, from 0 to 1. It returns 0 when nothing is queued,
        /// which avoids dividing by zero.
        /// </summary>
        public float Progress
        {
            get
            {
                if (_allNeedDownLoadBytes != 0)
                    return (float)AllDownloadedStreamSize/ _allNeedDownLoadBytes;
                return 0f;
            }
        }
        #endregion ${Properties}

        #region ===== 内部方法 =====
        /// <summary>
        /// Resets all counters and queues before starting. Calling it again therefore begins a new
        /// check from scratch, and Clear stops any coroutines still running from the previous
        /// attempt.
        /// </summary>
        public void DoStart()
        {
            Clear();
            // Re-enables the component that Clear just disabled, so that Update runs again.
            enabled = true;

            _localVersionFile = new VersionFile();
            _serverVersionFile = new VersionFile();
            _localMD5File = new MD5File();
            _serverMD5File = new MD5File();
            _updateFiles = new List<string>();
            _updateFilesSize = new List<int>();
            _allNeedDownLoadBytes = 0;
            _allNeedDownLoadCount = 0;
            _curDownLoadFaildCount = 0;
            _curDownLoadAsset = "";
            _curDownLoadCount = 0;
            _curDownLoadBytes = 0;

            _isEnableUpdate = CheckEnableUpdate();
            ResCommon.EnableUpdateAsset = _isEnableUpdate;
            if (_isEnableUpdate)
            {
                SetState(EUpdateState.ECheckNetWork);
                DoLauncher();
            }
            else
            {
                SetState(EUpdateState.ENoNeedUpgrade);
            }          
        }

        /// <summary>
        /// Stops every coroutine on this component and turns off Update. Any download or wait in
        /// progress is abandoned.
        /// </summary>
        private void Clear()
        {
            StopAllCoroutines();
            enabled = false;
        }

        private void Update()
        {
            // A network error is final for this run. Stopping here means no coroutine keeps
            // retrying, and DoStart must be called to try again.
            if (_state == EUpdateState.ENetWorkErro)
            {
                Clear();
                return;
            }

            if (_state == EUpdateState.EUpdatingAsset)
            {
                if (_www != null)
                {
                    // Estimates progress inside the current file. For example, a 2000-byte file at
                    // progress 0.5 with 3000 bytes already done gives 1000 + 3000 = 4000.
                    AllDownloadedStreamSize = Mathf.CeilToInt(_www.progress*_updateFilesSize[0]) +
                                                  _curDownLoadBytes;
                }
            }           
        }

        private void OnDestroy()
        {
            _localVersionFile = null;
            _serverVersionFile = null;
            _localMD5File = null;
            _serverMD5File = null;
            _updateFiles = null;
            _updateFilesSize = null;
            OnStateChange = null;
        }

        private void DoLauncher()
        {
            // The local version file is read from ResCommon's latest-asset path. Its ServerUrl
            // decides where every later request goes.
            _localVersionFile.Parse(OpenText(ResCommon.GetLatestAssetPath(_localVersionFile.GetType().Name + ".bytes")));
            string wwwVersionFileUrl = _localVersionFile.ServerUrl + "/" + _localVersionFile.GetType().Name + ".bytes";
            Debug.LogWarning("Version file's location: " + wwwVersionFileUrl);
            _serverNetConectionFilePath = _localVersionFile.ServerUrl + "/" + typeof(NetConnectionFile).Name + ".bytes";
            SetState(EUpdateState.EUpdatingVersionFile);
            StartCoroutine(DownLoad(wwwVersionFileUrl, (wwwVersionFile) =>
            {
                Debug.LogWarning("Download VersionFile Success");
                // The server version text is kept in _serverVersionFile. It is written to disk
                // only after all assets succeed.
                _serverVersionFile.Parse(Encoding.Default.GetString(wwwVersionFile.bytes));
                _serverAssetPath = _serverVersionFile.ServerUrl + "/" + _serverVersionFile.StrVersion;

                // Example: local 1.2.3 against server 1.2.4 gives eForceUpdateAsset, and against
                // server 2.0.0 it gives eUpdateApk.
                EUpdateFlag updateFlag = CheckVersion(_localVersionFile.IntVersion, _serverVersionFile.IntVersion);
                if (updateFlag == EUpdateFlag.eNotNeedUpdate)
                {
                    SetState(EUpdateState.EComplete);
                }
                else if (updateFlag == EUpdateFlag.eUpdateApk)
                {
                    SetState(EUpdateState.ENeedUpdateApk);
                }
                else if (updateFlag == EUpdateFlag.eForceUpdateAsset)
                {
                    string wwwMD5FileUrl = _serverAssetPath + "/" + _serverMD5File.GetType().Name + ".bytes";
                    SetState(EUpdateState.EUpdatingMd5);
                    StartCoroutine(DownLoad(wwwMD5FileUrl, (wwwMD5File) =>
                    {
                        Debug.LogWarning("Download VersionFile Success");
                        // The local MD5 list is read only after the server list has arrived. An
                        // earlier network failure therefore never touches it.
                        _localMD5File.Parse(
                            OpenText(ResCommon.GetLatestAssetPath(_localMD5File.GetType().Name + ".bytes")));
                        _serverMD5File.Parse(Encoding.Default.GetString(wwwMD5File.bytes));
                        if (NeedUpate(_localMD5File, _serverMD5File))
                        {
                            SetState(EUpdateState.EWaitForStartUpdateAsset);
                            HandleStartUpdateAsset callBack = () => 
                            {
                                StartCoroutine(DownLoadAssets(() =>
                                {
                                    // The version and MD5 files are written after every queued
                                    // asset has been saved. As a result, they never list assets
                                    // that were not stored.
                                    ReplaceLocalRes(_localVersionFile.GetType().Name + ".bytes", Encoding.Default.GetBytes(_serverVersionFile.Text));
                                    ReplaceLocalRes(_localMD5File.GetType().Name + ".bytes", Encoding.Default.GetBytes(_serverMD5File.Text));
                                    SetState(EUpdateState.EComplete);
                                }));
                            };
                            StartCoroutine(WaitForStartUpdateAsset(callBack));
                            // Returns so that EComplete is not set before the downloads run. The
                            // callback above sets it when they finish.
                            return;
                        }
                        SetState(EUpdateState.EComplete);
                    }));
                }
            }));
        }

        /// <summary>
        /// Downloads queued files in order, waiting for each to finish, including its retries,
        /// before starting the next. It stops on ENetWorkErro, and in that case it skips
        /// handleDownFinished.
        /// </summary>
        private IEnumerator DownLoadAssets(HandleDownLoadAssetFinished handleDownFinished)
        {
            while (_updateFiles.Count > 0)
            {
                // Always uses index 0. The lambda removes that entry only on success, so a failed
                // file is never skipped.
                yield return
                    StartCoroutine(DownLoad(_serverAssetPath + "/" + _updateFiles[0], (wwwAsset) =>
                    {
                        _curDownLoadCount ++;
                        _curDownLoadBytes +=_updateFilesSize[0];
                        ReplaceLocalRes(_updateFiles[0], wwwAsset.bytes);
                        _updateFiles.RemoveAt(0);
                        _updateFilesSize.RemoveAt(0);
                        Debug.LogWarning(string.Format("Download {0} files", _curDownLoadCount));
                    }));
                if (_state == EUpdateState.ENetWorkErro)
                    break;
            }

            if (handleDownFinished != null && _state != EUpdateState.ENetWorkErro)
            {
                handleDownFinished();
            }
        }

        /// <summary>
        /// Fetches one URL and passes the response to finishFun. On error, it checks the network
        /// and then calls itself with the same URL. The repeated URL raises _curDownLoadFaildCount
        /// until it exceeds MaxDownLoadFailedNum.
        /// </summary>
        private IEnumerator DownLoad(string url, HandleFinishDownload finishFun)
        {
            if (_curDownLoadAsset == url)
            {
                _curDownLoadFaildCount ++;
            }
            else
            {
                _curDownLoadAsset = url;
                _curDownLoadFaildCount = 0;
            }

            if (_curDownLoadFaildCount > MaxDownLoadFailedNum)
            {
                Debug.LogError("faild to download asset, url = " + url);
                SetState(EUpdateState.ENetWorkErro);
                yield break;
            }

            // These two URLs are rebuilt exactly as DoLauncher builds them. Any other URL is
            // treated as an asset, and the state is set to EUpdatingAsset.
            string wwwVersionFileUrl = _localVersionFile.ServerUrl + "/" + _localVersionFile.GetType().Name + ".bytes";
            string wwwMD5FileUrl = _serverAssetPath + "/" + _serverMD5File.GetType().Name + ".bytes";
            if (url == wwwVersionFileUrl)
            {
                SetState(EUpdateState.EUpdatingVersionFile);
            }
            else if (url == wwwMD5FileUrl)
            {
                SetState(EUpdateState.EUpdatingMd5);
            }
            else
            {
                SetState(EUpdateState.EUpdatingAsset);
            }

            // The escaped string is used only for the request. url itself stays unchanged, so the
            // retry comparison at the top still matches.
            _www = new WWW(CheckUrl(ref url));
            yield return _www;
            if (!string.IsNullOrEmpty(_www.error))
            {
                Debug.LogError(_www.error);
                _www.Dispose();
                // Blocks until the server answers or CheckNetWorkTimeOut passes. A retry happens
                // only if the connection came back.
                yield return StartCoroutine(CheckNetworkConnection());
                if (_state != EUpdateState.ENetWorkErro)
                {
                    yield return StartCoroutine(DownLoad(url, finishFun));
                }
            }
            else
            {
                if (finishFun != null)
                    finishFun(_www);
            }
        }

        /// <summary>
        /// Reads the NetConnectionFile that ships with the build. If the file is missing or empty,
        /// updating is disabled and DoStart goes straight to ENoNeedUpgrade.
        /// </summary>
        private bool CheckEnableUpdate()
        {
            string fileName = typeof(NetConnectionFile).Name + ".bytes";
            string launcherNetpath = ResCommon.GetBuildInAssetPath(fileName);
            string netConncectionStr = OpenText(launcherNetpath);
            if (!string.IsNullOrEmpty(netConncectionStr))
            {
                NetConnectionFile netConncection = new NetConnectionFile();
                netConncection.Parse(netConncectionStr);
                return netConncection.Enable;
            }

            return false;
        }


        /// <summary>
        /// Compares version numbers and, when CheckVersion finds nothing to update, empties the
        /// external directory.
        /// </summary>
        private void InitExternalData()
        {
            string latestVersionPath = ResCommon.GetBuildInAssetPath(_localVersionFile.GetType().Name + ".bytes");
            string latestExVersionPath = ResCommon.GetExternalAssetPath(_localVersionFile.GetType().Name + ".bytes");

            if (File.Exists(latestExVersionPath))
            {
                VersionFile lastestVersionFile = new VersionFile();
                lastestVersionFile.Parse(OpenText(latestVersionPath));
                VersionFile exVersionFile = new VersionFile();
                exVersionFile.Parse(OpenText(latestExVersionPath));

                EUpdateFlag updateFlag = CheckVersion(_localVersionFile.IntVersion, _serverVersionFile.IntVersion);
                if (updateFlag == EUpdateFlag.eNotNeedUpdate)
                {
                    ClearExternalDirectory();
                }
            }
        }

        /// <summary>
        /// Writes to the external asset path, creating its folder first. FileMode.Create replaces
        /// any existing file of the same name.
        /// </summary>
        private void ReplaceLocalRes(string relativePath, byte[] data)
        {
            string exPath = ResCommon.GetExternalAssetPath(relativePath);
            ResCommon.CheckAndCreateFolder(ResCommon.GetFileFolderPath(exPath));
            using (FileStream fs = new FileStream(exPath, FileMode.Create))
            {
                fs.Write(data, 0, data.Length);
                fs.Flush();
            }
        }

        public void ClearExternalDirectory()
        {
            ResCommon.ClearExternalDirectory();
        }

        /// <summary>
        /// 检查网络链接，阻塞直到连接服务器
        /// </summary>
        private IEnumerator CheckNetworkConnection()
        {
            // The reachability test passes only when the server's NetConnectionFile text is
            // exactly "True". Any other body counts as a failed attempt.
            SetState(EUpdateState.ECheckNetWork);
            string netConnectionFileUrl = _localVersionFile.ServerUrl + "/" + typeof(NetConnectionFile).Name + ".bytes";
            float startTime = Time.time;
            // Requests are repeated back to back. The timeout is measured from the first attempt,
            // not per request.
            while(true)
            {
                _www = new WWW(CheckUrl(ref netConnectionFileUrl));
                yield return _www;
                if (string.IsNullOrEmpty(_www.error))
                {
                    if (_www.text == "True")
                    {
                        _www.Dispose();
                        break;
                    }
                }

                _www.Dispose();
                float waitTime = Time.time - startTime;
                if (waitTime > CheckNetWorkTimeOut)
                {
                    SetState(EUpdateState.ENetWorkErro);
                    break;
                }
            }
        }

        /// <summary>
        /// Only spaces and '#' are percent-encoded. The ref parameter is read and never assigned.
        /// </summary>
        private string CheckUrl(ref string url)
        {
            // 处理空格问题
            string url1 = url.Replace(" ", "%20");
            // 处理#号
            url1 = url1.Replace("#", "%23");
            return url1;
        }

        /// <summary>
        /// Compares dotted version arrays element by element. A higher first element on the server
        /// always means a new APK. Extra trailing elements count only when they are non-zero, so
        /// local 1.2 against server 1.2.0 gives eNotNeedUpdate, while against 1.2.1 it gives
        /// eForceUpdateAsset.
        /// </summary>
        private EUpdateFlag CheckVersion(int[] localVersion, int[] serverVersion)
        {
            int checkNum = localVersion.Length < serverVersion.Length ? localVersion.Length : serverVersion.Length;

            if (checkNum > 0)
            {
                if (serverVersion[0] > localVersion[0])
                {
                    return EUpdateFlag.eUpdateApk;
                }
            }

            for (int i = 0; i < checkNum; i++)
            {
                if (localVersion[i] > serverVersion[i])
                {
                    return EUpdateFlag.eNotNeedUpdate;
                }

                if (localVersion[i] < serverVersion[i])
                {
                    return EUpdateFlag.eForceUpdateAsset;
                }
            }

            if (localVersion.Length > serverVersion.Length)
            {
                for (int i = checkNum; i < localVersion.Length; i++)
                {
                    if (localVersion[i] > 0)
                    {
                        return EUpdateFlag.eNotNeedUpdate;
                    }
                }
            }
            else if (localVersion.Length < serverVersion.Length)
            {
                for (int i = checkNum; i < serverVersion.Length; i++)
                {
                    if (serverVersion[i] > 0)
                    {
                        return EUpdateFlag.eForceUpdateAsset;
                    }
                }
            }


            return EUpdateFlag.eNotNeedUpdate;
        }

        private void SetState(EUpdateState state)
        {
            // Repeated states are ignored, so listeners are notified once per change.
            if (state == _state)
            {
                return;
            }

            _state = state;
            if (OnStateChange != null)
            {
                OnStateChange(_state);
            }

            if (state == EUpdateState.EComplete)
            {
                // The server version becomes current whenever EComplete is reached, including when
                // CheckVersion found no update.
                ResCommon.CurrentVersion = _serverVersionFile.StrVersion;
                if (_www != null)
                {
                    _www.Dispose();
                }
            }
        }


        /// <summary>
        /// Appends to the queue and adds to the byte total rather than resetting them, which relies
        /// on DoStart having cleared both. A file is queued when it is absent locally or its MD5
        /// differs. Files present only locally are ignored.
        /// </summary>
        private bool NeedUpate(MD5File localMD5File, MD5File serverMD5File)
        {
            Dictionary<string, MD5Element> localDicMD5 = localMD5File.DicMD5;
            Dictionary<string, MD5Element> serverDicMD5 = serverMD5File.DicMD5;
            MD5Element element;
            foreach (KeyValuePair<string, MD5Element> pair in serverDicMD5)
            {
                // Server keys are used as both URL and disk paths. Rooted paths and any ".."
                // segment are rejected before a key is queued.
                if (!IsRelativeAssetPath(pair.Key))
                {
                    Debug.LogError("invalid asset path in md5 file: " + pair.Key);
                    continue;
                }

                bool isChange = false;
                if (localDicMD5.TryGetValue(pair.Key, out element))
                {
                    if (element._md5 != pair.Value._md5)
                        isChange = true;
                }
                else
                    isChange = true;

                if (isChange)
                {
                    _allNeedDownLoadBytes += pair.Value._size;
                    _updateFiles.Add(pair.Key);
                    _updateFilesSize.Add(pair.Value._size);
                }
            }

            _allNeedDownLoadCount = _updateFiles.Count;

            return _allNeedDownLoadCount > 0;
        }

        private static bool IsRelativeAssetPath(string relativePath)
        {
            if (string.IsNullOrEmpty(relativePath) || Path.IsPathRooted(relativePath))
                return false;
            // Splits on both separators, so "a\..\b" is caught as well as "a/../b".
            foreach (string part in relativePath.Split('/', '\\'))
            {
                if (part == "..")
                    return false;
            }
            return true;
        }


        /// <summary>
        /// Returns "" when the file does not exist or the request fails, and callers parse that
        /// empty text. For a URL it loops without yielding until the request is done, fails, or
        /// shows no progress for more than 10 seconds.
        /// </summary>
        private string OpenText(string path)
        {
            string data = "";
            bool httpPath = path.Contains("://");
            if (httpPath)
            {
                using (WWW www = new WWW(path))
                {
                    float prevProg = www.progress;
                    float timeSinceProgress = Time.realtimeSinceStartup;
                    while (!www.isDone && string.IsNullOrEmpty(www.error))
                    {
                        if (www.progress > prevProg)
                        {
                            timeSinceProgress = Time.realtimeSinceStartup;
                            prevProg = www.progress;
                        }
                        else
                        {
                            float timeOut = Time.realtimeSinceStartup - timeSinceProgress;
                            if (timeOut > 10f)
                            {
                                string error = string.Format("WWW timeout, IsDone:{0}, Url:{1}",
                                    www.isDone, www.url);
                                Debug.LogError(error);
                                break;
                            }
                        }
                    }
                    if (www.isDone && string.IsNullOrEmpty(www.error))
                    {
                        data = Encoding.Default.GetString(www.bytes);
                    }
                    else
                    {
                        Debug.LogError(www.error);
                    }
                }
            }
            else
            {
                if (File.Exists(path))
                {
                    using (Stream fStream = File.Open(path, FileMode.Open, FileAccess.Read,
                        FileShare.Read))
                    {
                        using (StreamReader stremReader = new StreamReader(fStream, Encoding.Default))
                        {
                            data = stremReader.ReadToEnd();
                        }
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Polls CanStartUpdateAsset once per frame. If the flag is already true, the callback runs
        /// straight away within the StartCoroutine call.
        /// </summary>
        private IEnumerator WaitForStartUpdateAsset(HandleStartUpdateAsset startUpdateAssetCallbak)
        {
            while (!CanStartUpdateAsset)
            {
                Debug.Log("Waiting For Start Update Asset.");
                yield return null;
            }

            Debug.Log("Could Start Update Asset");

            if (startUpdateAssetCallbak != null)
                startUpdateAssetCallbak();
        }
        #endregion 内部方法
    }
}
