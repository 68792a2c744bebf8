/*
 * Static helpers for a Unity game, grouped by task: value conversion, finding and adding
 * components on GameObjects and Transforms, Base64 and MD5 string helpers, per-user PlayerPrefs
 * storage, platform-dependent content paths, loading resources through ResManager, coroutines for
 * accelerated motion, and parsing of "a|b|c" status-table formulas. A few static fields carry
 * state between calls. CoinCheck overwrites CoinNum on every call. AddToDontDestroy creates
 * NotDestoyRoot lazily, and GetTransformInDontDestory reads it. LoadTextureImmediate adds to
 * LoadAtlasTime1. The Load*Immediate helpers share one pattern: they ask ResManager.ActiveRes for
 * a cached object under folder + name, and only if that yields nothing of the expected type do
 * they load the bundle synchronously and wrap it in a new object.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using System.Text.RegularExpressions;
using Assets.Scripts.Common;


public static class Util
{
    /// <summary>
    /// Layer indices, not bitmasks: they belong where a layer number is expected, such as
    /// GameObject.layer or ChangeLayer's LayerId, and must be shifted (1 &lt;&lt; id) before use in
    /// a culling mask.
    /// </summary>
    public static int towerLayerId = 10;
    public static int groundLayerId = 11;
    public static int decoLayerId = 12;
    public static int collectionLayerId = 13;
    public static int nguiLayerId = 17;
    public static int particleLayerId = 18;
    /// <summary>
    /// All three components are NaN, so IsValidVector3 returns false for this value; use that check
    /// rather than ==, since NaN never compares equal to anything.
    /// </summary>
    public static readonly Vector3 InvalidVector3 = new Vector3(float.NaN, float.NaN, float.NaN);
    /// <summary>
    /// Stays null until the first AddToDontDestroy call creates the shared root.
    /// </summary>
    public static Transform NotDestoyRoot = null;
    /// <summary>
    /// Shared requirement record; CoinCheck overwrites every field on each call, so its contents
    /// only describe the most recent check.
    /// </summary>
    public static Coin CoinNum = new Coin();
    /// <summary>
    /// Real-time accumulators; LoadTextureImmediate adds its elapsed seconds to LoadAtlasTime1.
    /// </summary>
    public static float LoadAtlasTime0 = 0f;
    public static float LoadAtlasTime1 = 0f;
    public static float LoadAtlasTime2 = 0f;
    public static float LoadAtlasTime3 = 0f;
    #region type
    /// <summary>
    /// Convert.ToInt32 returns 0 for null, rounds fractional numbers to the nearest even integer
    /// (2.5 gives 2, 3.5 gives 4), and throws FormatException or OverflowException for unparsable
    /// or out-of-range input.
    /// </summary>
    public static int Int(object o)
    {
        return Convert.ToInt32(o);
    }

    public static float Float(object o)
    {
        // Rounds to two decimals with midpoint-to-even rounding, e.g. 3.14159 gives 3.14.
        return (float)Math.Round(Convert.ToSingle(o), 2);
    }

    public static long Long(object o)
    {
        return Convert.ToInt64(o);
    }

    /// <summary>
    /// Returns the text after the last underscore, e.g. "s1_200_345" gives "345"; with no
    /// underscore LastIndexOf is -1, Remove(0, 0) removes nothing, and the whole string comes back.
    /// </summary>
    public static string Uid(string uid)
    {
        int n = uid.LastIndexOf('_');
        return uid.Remove(0, n + 1);
    }

    /// <summary>
    /// 时间戳
    /// </summary>
    public static long GetTime()
    {
        // Milliseconds elapsed between the Unix epoch and the current UTC time, truncated to a
        // long.
        TimeSpan ts = new TimeSpan(DateTime.UtcNow.Ticks - new DateTime(1970, 1, 1, 0, 0, 0).Ticks);
        return (long)ts.TotalMilliseconds;
    }

    /// <summary>
    /// gameObject获取组件
    /// </summary>
    public static T Get<T>(this GameObject go, string subnode) where T : Component
    {
        if (go != null)
        {
            Transform sub = go.transform.FindChild(subnode);
            if (sub != null) return sub.GetComponent<T>();
        }
        return null;
    }

    /// <summary>
    /// Transform获取组件
    /// </summary>
    public static T Get<T>(Transform go, string subnode) where T : Component
    {
        if (go != null)
        {
            Transform sub = go.FindChild(subnode);
            if (sub != null) return sub.GetComponent<T>();
        }
        return null;
    }

    /// <summary>
    /// Component查找子对象组件
    /// </summary>
    public static T Get<T>(this Component go, string subnode) where T : Component
    {
        // Has no null guard: the caller must ensure go is non-null and the child exists, or a
        // NullReferenceException follows.
        return  go.transform.FindChild(subnode).GetComponent<T>();
    }

    /// <summary>
    /// 递归查找子孙节点中某个名字的组件
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="go"></param>
    /// <param name="subnode"></param>
    /// <returns></returns>
    public static T GetRecursive<T>(Transform go, string subnode) where T : Component
    {
        if (null != go)
        {
            // Without includeInactive only components on active objects are returned; the list
            // also contains go's own components, so go itself can match. The first match in
            // hierarchy order wins.
            T[] child = go.GetComponentsInChildren<T>();
            foreach (var t in child)
            {
                if (t.name == subnode)
                    return t;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取子对象组件
    /// </summary>
    public static T[] GetRecursive<T>(this Transform go) where T : Component
    {
        if (null != go)
        {
            // Passing true includes components on inactive descendants as well as on go itself.
            return go.GetComponentsInChildren<T>(true);
        }
        return null;
    }

    /// <summary>
    /// Every existing T on go is destroyed before a fresh one is added, so the caller always gets a
    /// new component with default values. Object.Destroy is deferred to the end of the frame, so
    /// the old components still exist when AddComponent runs.
    /// </summary>
    public static T Add<T>(this GameObject go) where T : Component
    {
        if (go != null)
        {
            T[] ts = go.GetComponents<T>();
            for (int i = 0; i < ts.Length; i++)
            {
                if (ts[i] != null) GameObject.Destroy(ts[i]);
            }
            return go.gameObject.AddComponent<T>();
        }
        return null;
    }

    /// <summary>
    /// 递归开启关闭目标根节点下所有的 UITweener
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="root"></param>
    /// <param name="forword"></param>
    public static void EnableUITween<T>(Transform root, bool forword = true) where T : UITweener
    {
        T comp = root.GetComponent<T>();
        if (null != comp)
        {
            if (forword)
            {
                comp.ResetToBeginning();
                comp.PlayForward();
            }
            else
            {
                comp.PlayReverse();
            }
        }

        // GetComponentsInChildren also returns the root's own component and includes inactive
        // children, so every tweener under root, active or not, is driven.
        T[] comps = GetRecursive<T>(root);
        foreach (T t in comps)
        {
            if (forword)
            {
                t.ResetToBeginning();
                t.PlayForward();
            }
            else
            {
                t.PlayReverse();
            }
        }
    }

    //给在场景被直接使用的对象添加组件
    public static T Add<T>(this Transform go) where T : Behaviour
    {
        T com = go.GetComponent<T>();
        if (com == null) com = Add<T>(go.gameObject);
        return com;
    }

    /// <summary>
    /// Returns null when no child of that name exists; go itself must not be null.
    /// </summary>
    public static GameObject Child(GameObject go, string subnode)
    {
        return Child(go.transform, subnode);
    }

    public static GameObject Child(Transform go, string subnode)
    {
        Transform tran = go.FindChild(subnode);
        if (tran == null) return null;
        return tran.gameObject;
    }

    public static GameObject Peer(GameObject go, string subnode)
    {
        return Peer(go.transform, subnode);
    }

    /// <summary>
    /// Searches the siblings of go through its parent; go must have a parent, since a root object's
    /// null parent makes the lookup throw.
    /// </summary>
    public static GameObject Peer(Transform go, string subnode)
    {
        Transform tran = go.parent.FindChild(subnode);
        if (tran == null) return null;
        return tran.gameObject;
    }
    #endregion

    #region phone operation

    /// <summary>
    /// 手机振动
    /// </summary>
    public static void Vibrate()
    {

    }
    #endregion

    /// <summary>
    /// 将字符串进行Base64编码(加密)
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public static string Encode(string message)
    {
        // UTF-8 bytes then Base64, e.g. "ab" (0x61 0x62) gives "YWI="; Decode reverses it and
        // throws FormatException on text that is not valid Base64.
        byte[] bytes = Encoding.GetEncoding("utf-8").GetBytes(message);
        return Convert.ToBase64String(bytes);
    }

    /// <summary>
    /// 将字符串进行Base64解码（解密）
    /// </summary>
    /// <param name="message"></param>
    /// <returns></returns>
    public static string Decode(string message)
    {
        byte[] bytes = Convert.FromBase64String(message);
        return Encoding.GetEncoding("utf-8").GetString(bytes);
    }

    /// <summary>
    /// 检测字符串是否为纯数字
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static bool IsNumeric(string str)
    {
        // Char.IsNumber accepts any Unicode numeric character, so "²" or fullwidth digits pass
        // here; IsNumber further down accepts only ASCII 0–9 and returns true for "", whereas this
        // returns false for null or "".
        if (str == null || str.Length == 0) return false;
        for (int i = 0; i < str.Length; i++)
        {
            if (!Char.IsNumber(str[i]))
            {
                return false;
            }
        }
        return true;
    }

     /// <summary>
    /// 利用MD5加密源字符串，并返回加密后的16进制字符串
    /// </summary>
    /// <param name="sourceStr">被加密的字符串</param>
    /// <returns>加密后的16进制字符串</returns>
    public static string HashToMD5Hex(string sourceStr)
    {
        // Returns the 16-byte digest as 32 lowercase hex characters; md5 below yields the same
        // string for the same input.
        byte[] bytes = UTF8Encoding.UTF8.GetBytes(sourceStr);

        using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
        {
            byte[] result = md5.ComputeHash(bytes);
            StringBuilder res = new StringBuilder();
            for (int i = 0; i < result.Length; i++)
                res.Append(result[i].ToString("x2"));
            
            return res.ToString();
        }
    }

    /// <summary>  
    /// 计算字符串的MD5值  
    /// </summary>  
    public static string md5(string source)
    {
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] data = System.Text.Encoding.UTF8.GetBytes(source);
        byte[] md5Data = md5.ComputeHash(data, 0, data.Length);
        md5.Clear();

        string destString = "";
        for (int i = 0; i < md5Data.Length; i++)
        {
            // Each byte becomes two lowercase hex digits, e.g. 10 gives "a", padded to "0a".
            destString += System.Convert.ToString(md5Data[i], 16).PadLeft(2, '0');
        }
        destString = destString.PadLeft(32, '0');
        return destString;
    }

    /// <summary>  
    /// 计算文件的MD5值  
    /// </summary>  
    public static string md5file(string file)
    {
        try
        {
            // FileMode.Open throws if the file is missing; the catch rethrows any failure as a
            // plain Exception carrying only the original message.
            FileStream fs = new FileStream(file, System.IO.FileMode.Open);
            System.Security.Cryptography.MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(fs);
            fs.Close();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }
        catch (Exception ex)
        {
            throw new Exception("md5file() fail, error:" + ex.Message);
        }
    }

    /// <summary>
    /// 清除所有子节点
    /// </summary>
    public static void ClearChild(Transform go)
    {
        if (go == null) return;
        // Object.Destroy is deferred, so the children stay in the hierarchy until the end of the
        // frame and childCount does not change during this loop.
        for (int i = go.childCount - 1; i >= 0; i--)
        {
            GameObject.Destroy(go.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Depth-first recursion sets LayerId, an index rather than a mask, on go and on every
    /// descendant, active or inactive.
    /// </summary>
    public static void ChangeLayer(GameObject go, int LayerId)
    {
        if (go == null) return;
        go.layer = LayerId;
        for (int i = 0; i < go.transform.childCount; i++)
        {
            ChangeLayer(go.transform.GetChild(i).gameObject, LayerId);
        }
    }
    #region 角色信息
    /// <summary>
    /// 获取带前缀的键
    /// </summary>
    public static string GetKey(string key)
    {
        // All PlayerPrefs helpers below go through this prefix so each user's values live under
        // separate keys, e.g. prefix "P", user 42 and key "vol" give "P42_vol".
        return Const.AppPrefix + Const.UserId + "_" + key;
    }

    /// <summary>
    /// 获取一个整型数
    /// </summary>
    public static int GetInt(string key)
    {
        string _key = GetKey(key);
        // PlayerPrefs.GetInt returns 0 when the key is absent; use HasKey to tell a stored 0 from
        // no value.
        return PlayerPrefs.GetInt(_key);
    }
    public static bool HasKey(string key)
    {
        string _key = GetKey(key);
        return PlayerPrefs.HasKey(_key);
    }
    /// <summary>
    /// 存储一个整型数
    /// </summary>
    public static void SetInt(string key, int value)
    {
        string _key = GetKey(key);
        PlayerPrefs.DeleteKey(_key);
        PlayerPrefs.SetInt(_key, value);
    }

    /// <summary>
    /// 获取一个字符串
    /// </summary>
    public static string GetString(string key)
    {
        string _key = GetKey(key);
        // Returns an empty string when the key is absent.
        return PlayerPrefs.GetString(_key);
    }

    /// <summary>
    /// 存储一个字符串
    /// </summary>
    public static void SetString(string key, string value)
    {
        string _key = GetKey(key);
        PlayerPrefs.DeleteKey(_key);
        PlayerPrefs.SetString(_key, value);
    }

    /// <summary>
    /// 移除存储
    /// </summary>
    public static void RemoveData(string key)
    {
        string _key = GetKey(key);
        PlayerPrefs.DeleteKey(_key);
    }

    /// <summary>
    /// 是否为整数
    /// </summary>
    public static bool IsNumber(string strNumber)
    {
        // True when no character falls outside ASCII 0–9, so "" gives true, "-5" and "1.0" give
        // false; a null argument makes Regex.IsMatch throw ArgumentNullException.
        Regex notNumberRegex = new Regex("[^0-9]");
        return !notNumberRegex.IsMatch(strNumber);
    }

    #endregion


    public static Uri AppContentDataUri
    {
        get
        {
            // Builds a URI to the bundled read-only content: a file URI to dataPath/Raw on iOS, a
            // jar:file URI into the APK's assets folder on Android, and a file URI to
            // dataPath/StreamingAssets elsewhere.
            string dataPath = Application.dataPath;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                UriBuilder builder = new UriBuilder();
                builder.Scheme = "file";
                builder.Path = Path.Combine(dataPath, "Raw");
                return builder.Uri;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                return new Uri("jar:file://" + dataPath + "!/assets");
            }
            else
            {
                UriBuilder builder = new UriBuilder();
                builder.Scheme = "file";
                builder.Path = Path.Combine(dataPath, "StreamingAssets");
                return builder.Uri;
            }
        }
    }

    public static string DataPath
    {
        get
        {
            string appname = Const.AppName.ToLower();
            string dataPath = Application.dataPath;
            if(Const.DebugMode) AppContentDataUri.ToString();
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // Drops the last two segments of dataPath (e.g. /a/b/c becomes /a) and appends
                // Documents/<appname>/, which is a writable location on iOS.
                string oldPath = Path.GetDirectoryName(Path.GetDirectoryName(dataPath));
                return Path.Combine(oldPath, "Documents/" + appname + "/");
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                // Android uses a fixed external-storage folder named after the lower-cased app
                // name; every branch ends with a slash so callers can append file names directly.
                return "/sdcard/" + appname + "/";
            }
            return dataPath + "/StreamingAssets/";
        }
    }

    public static string GetFileText(string path)
    {
        return File.ReadAllText(path);
    }

    public static bool NetAvailable
    {
        get
        {
            // True for both carrier data and local-area (Wi-Fi) reachability; IsWifi narrows to
            // the latter.
            return Application.internetReachability != NetworkReachability.NotReachable;
        }
    }

    /// <summary>
    /// 是否是无线
    /// </summary>
    public static bool IsWifi
    {
        get
        {
            return Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
        }
    }

    public static string GetDataDir()
    {
        string datadir = Application.dataPath;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return Path.Combine(Application.dataPath, "Raw");
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            return "jar:file://" + Application.dataPath + "!/assets/";
        }
        else if (Const.DebugMode)
            return datadir + "/StreamingAssets/";
        // Reached only on non-mobile platforms when Const.DebugMode is false.
        return "c:/";
    }

    /// <summary>
    /// 资源目录
    /// </summary>
    public static string AppContentPath()
    {
        string path = string.Empty;
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                // Android's streamingAssetsPath has no trailing slash, unlike the other two
                // branches, so callers that append names must handle both forms.
                path = Application.streamingAssetsPath;
                break;
            case RuntimePlatform.IPhonePlayer:
                path = Application.dataPath + "/Raw/";
                break;
            default:
                path = Application.dataPath + "/StreamingAssets/";
                break;
        }
        return path;
    }

    /// <summary>
    /// 应用程序根目录
    /// </summary>
    public static string AppUserRootPath()
    {
        string path = string.Empty;
        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
            case RuntimePlatform.Android:
                // Mobile platforms use the writable persistent data folder, Windows player and
                // editor use dataPath, and any platform not listed, including PS3 and XBOX360,
                // gets string.Empty.
                path = Application.persistentDataPath;
                break;
            case RuntimePlatform.WindowsPlayer:
                path = Application.dataPath;
                break;
            case RuntimePlatform.WindowsEditor:
                path = Application.dataPath;
                break;
            case RuntimePlatform.PS3:
                break;
            case RuntimePlatform.XBOX360:
                break;
        }
        return path;
    }

    /// <summary>  
    /// 限制某变量最大值与最小值(并非Unity的Clamp，重新封装)  
    /// </summary>  
    public static long Clamp(long value, long min, long max)
    {
        // Lower bound is checked first, so if min > max a value below min returns min; e.g.
        // Clamp(15, 0, 10) gives 10 and Clamp(-3, 0, 10) gives 0.
        if (value < min)
        {
            value = min;
        }
        else
        {
            if (value > max)
            {
                value = max;
            }
        }
        return value;
    }

    public static T CreateUObj<T>() where T : Component
    {
        // The object is named "_" plus the full type name, namespace included; CreateUObj(parent)
        // below differs only in attaching it under parent.
        GameObject go = new GameObject("_" + typeof(T).ToString());
        return go.AddComponent<T>();
    }

    public static T CreateUObj<T>(Transform parent) where T : Component
    {
        GameObject go = new GameObject("_" + typeof(T).ToString());
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    public static void DestroyUObj<T>(T obj) where T : UBehaviorEx
    {
        if (null != obj)
        {
            // Destroys the whole cached GameObject immediately, not just the component, so every
            // other component on that object goes too.
            UnityEngine.Object.DestroyImmediate(obj.cashGameobject);
        }
    }

    public static T CreatePrefabObj<T>(string Path, Transform parent) where T : Component
    {
        // The resource path is the folder prefix plus the full type name, e.g. Path "ui/" with
        // type Foo gives "ui/Foo".
        string fullpath = Path + typeof(T).ToString();
        return CreatePrefab<T>(fullpath, parent);
    }

    public static T CreatePrefab<T>(string fullpath, Transform parent) where T : Component
    {
        string path = fullpath;
        // Resources.Load resolves paths relative to a Resources folder; on a missing asset, or one
        // that is not a GameObject, the method logs and returns null.
        UnityEngine.Object obj = Resources.Load(path);
        if (null != obj)
        {
            GameObject ob = UnityEngine.Object.Instantiate(obj) as GameObject;
            if (null != ob)
            {
                ob.transform.parent = parent;
                T t = ob.GetComponent<T>();
                if (t == null)
                {
                    // A prefab lacking T gets one added, so a non-null instance always comes back
                    // when loading succeeds.
                    t = ob.AddComponent<T>();
                }
                if (null != t)
                {
                    return t;
                }
            }
        }
        Log("Error CreatePrefabObj " + typeof(T));
        return null;
    }
    #region Remove Components

    public static void RemoveComponents<T>(GameObject go) where T : Component
    {
        RemoveComponents<T>(go, false);
    }

    public static void RemoveComponents<T>(GameObject go, bool immediately) where T : Component
    {
        if (null == go)
            return;

        T[] ts = go.GetComponents<T>();
        for (int i = 0; i < ts.Length; ++i)
        {
            T t = ts[i];
            // immediately=true removes the components at once with DestroyImmediate; the default
            // deferred Destroy leaves them in place until the end of the frame.
            if (immediately)
                UnityEngine.Object.DestroyImmediate(t);
            else
                UnityEngine.Object.Destroy(t);
        }
    }

    #endregion

    public static GameObject FindObj(string path, bool forceget = true)
    {
        // GameObject.Find only finds active objects; forceget only controls whether a miss is
        // logged, and null is returned either way.
        GameObject ret = GameObject.Find(path);
        if (forceget && null == ret)
            LogError("FindObj Error --- " + path);
        return ret;
    }

    public static Transform FindTransfrom(Transform root, string path, bool forceget = true)
    {
        // root must not be null; Find accepts a slash-separated path relative to root.
        Transform ret = root.Find(path);
        if (ret == null && forceget)
            Debug.LogError("FindTransform Error --- " + path);
        return ret;
    }

    public static float RadianToEuler(float angle)
    {
        return angle * Const.RadToE;
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }

    public static void Log(object message)
    {
        Debug.Log(message);
    }


    public static void WriteFile(byte[] buffer, int length, string path)
    {
        // Files go under AppUserRootPath joined with "//"; any existing file is deleted and
        // recreated, and only the first length bytes of buffer are written, so length must not
        // exceed buffer.Length.
        string newFilePath = AppUserRootPath() + "//" + path;
        FileInfo info = new FileInfo(newFilePath);
        if (info.Exists)
        {
            File.Delete(newFilePath);
        }
        using (FileStream fs = info.Create())
        {
            fs.Write(buffer, 0, length);
            fs.Flush();
            fs.Close();
        }
    }

    public static void showWarnningMsg(string msg)
    {
        Util.Log(msg);
    }

    /// <summary>
    /// Maps current onto a piecewise-linear bar: values holds ascending thresholds and barValues
    /// the bar fraction reached at each. With values {10,20,30}, barValues {0.2,0.5,1} and current
    /// 15: the first step stores 0.2 and 10, then 20 ≥ 15 gives 0.2 + (0.5 − 0.2) × 5/10 = 0.35.
    /// Current 5 gives 0 + 0.2 × 5/10 = 0.1; current above every threshold gives 1.
    /// </summary>
    public static float getUISliderValue(float[] barValues, int[] values, int current)
    {
        // A length mismatch is only logged; execution continues.
        if (barValues.Length != values.Length)
            LogError("barValue length must equal with values length");

        //确定battery current 锁在哪一个等级
        int currentLevel = 0; //curent levle
        float BarValue1 = 0.0f;//获得进度条的数值
        int levelConstext1 = 0;//左边值
        float Right = 0.0f;
        int Left1 = 0;
        int Right1 = 0;

        foreach (var value in values)
        {
            if (current > value)
            {
                BarValue1 = barValues[currentLevel];
                levelConstext1 = value;

                // Passing the last threshold pins the result at a full bar.
                if (currentLevel == (barValues.Length - 1))
                    Right = 1;

                currentLevel++;
                continue;
            }
            else
            {
                Left1 = current - levelConstext1;
                Right1 = value - levelConstext1;
                Right = BarValue1 + (barValues[currentLevel] - BarValue1) * (Left1 * 1f / Right1);
                break;
            }
        }

        return Right;

    }

    /// <summary>
    /// Checks go itself first, then walks parent by parent to the root, returning the nearest T or
    /// null.
    /// </summary>
    public static T GetComponentInParent<T>(GameObject go) where T : Component
    {
        while (go != null)
        {
            T component = go.GetComponent<T>();
            if (component != null)
            {
                return component;
            }
            else
            {
                //向上一层查找
                if (go.transform.parent == null)
                {
                    return null;
                }
                else
                {
                    go = go.transform.parent.gameObject;
                }
            }
        }
        return null;

    }

    /// <summary>
    /// Debug.DrawLine draws for one frame in the Scene view; the head is two fixed 0.3-unit lines
    /// in the x–z plane that do not turn with the arrow's direction.
    /// </summary>
    public static void DrawArrow(Vector3 src, Vector3 dest)
    {
        Debug.DrawLine(src, dest);
        Debug.DrawLine(dest, dest + new Vector3(0.3f, 0, 0.3f));
        Debug.DrawLine(dest, dest + new Vector3(0.3f, 0, -0.3f));
    }

    public static bool IsValidVector3(Vector3 v)
    {
        return !(float.IsNaN(v.x) || float.IsNaN(v.y) || float.IsNaN(v.z));
    }

    /// <summary>
    /// Ranks 1, 2 and 3 each have their own colour; any other rank, 0 included, is white.
    /// </summary>
    public static Color GetRankColor(uint rank)
    {
        Color color;
        switch (rank)
        {
            case 1:
                color = new Color(0.94117647058823528f, 0.35294117647058826f, 0.99607843137254903f);
                break;
            case 2:
                color = new Color(0.011764705882352941f, 0.91764705882352937f, 0.92549019607843142f);
                break;
            case 3:
                color = new Color(0.14901960784313725f, 0.89019607843137249f, 0.42745098039215684f);
                break;
            default: //白色
                color = Color.white;
                break;

        }
        return color;
    }

    //解析物理攻击加成表
    public static float GetStateAttackExt(SingleStatusDataCrypto stateData, EAttackExtType type, int skillLevel)
    {
        if (stateData != null)
        {
            // The byte field for this attack type is read as UTF-8 text "a|b|c" and evaluated as
            // a·L² + b·L + c, e.g. "2|3|1" at skillLevel 4 gives 32 + 12 + 1 = 45. A part that is
            // not an integer counts as 0, and the text must contain at least two '|' separators or
            // indexing throws.
            string[] attrValues = StringUtility.UTF8BytesToString(stateData.AttackPoints[(int)type]).Split('|');

            int a = 0;
            int.TryParse(attrValues[0], out a);
            int b = 0;
            int.TryParse(attrValues[1], out b);
            int c = 0;
            int.TryParse(attrValues[2], out c);
            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        else
            return 0;
    }

    //解析魔法攻击表
    public static float GetResistanceExt(SingleStatusDataCrypto stateData, EAttackExtType type, int skillLevel)
    {
        if (stateData != null)
        {
            // Same "a|b|c" quadratic as GetStateAttackExt, read from mResistanceExts.
            string[] attrValues = StringUtility.UTF8BytesToString(stateData.mResistanceExts[(int)type]).Split('|');

            int a = 0;
            int.TryParse(attrValues[0], out a);
            int b = 0;
            int.TryParse(attrValues[1], out b);
            int c = 0;
            int.TryParse(attrValues[2], out c);
            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        else
            return 0;
    }

    public static float GetXYZDate(byte[] date, int Level)
    {
        if (date != null)
        {
            // Same "a|b|c" quadratic evaluated directly on the given bytes; null data gives 0.
            string[] attrValues = StringUtility.UTF8BytesToString(date).Split('|');

            int a = 0;
            int.TryParse(attrValues[0], out a);
            int b = 0;
            int.TryParse(attrValues[1], out b);
            int c = 0;
            int.TryParse(attrValues[2], out c);
            return a * Mathf.Pow(Level, 2) + b * Level + c;
        }
        else
            return 0;
    }

    public static float GetStateDefenceExt(SingleStatusDataCrypto stateData, EAttackExtType type, int skillLevel)
    {
        if (stateData != null)
        {
            // Same "a|b|c" quadratic as GetStateAttackExt, read from DefendPoints.
            string[] attrValues = StringUtility.UTF8BytesToString(stateData.DefendPoints[(int)type]).Split('|');

            int a = 0;
            int.TryParse(attrValues[0], out a);
            int b = 0;
            int.TryParse(attrValues[1], out b);
            int c = 0;
            int.TryParse(attrValues[2], out c);
            return a * Mathf.Pow(skillLevel, 2) + b * skillLevel + c;
        }
        else
            return 0;
    }

    public static Vector3 WorldToUIWorld(Vector3 pos)
    {
        Vector3 res = Vector3.zero;
        
        // If there is no main camera or UI camera, the zero vector is returned.
        if (null == Camera.main)
            return res;
        // Projects through the main camera to screen pixels; z is cleared so the UI camera
        // unprojects onto its own plane, giving a UI-space point at the same screen position.
        Vector3 ScreenPos = Camera.main.WorldToScreenPoint(pos);
        ScreenPos.z = 0;
        if (null == UICamera.mainCamera)
            return res;
        res = UICamera.mainCamera.ScreenToWorldPoint(ScreenPos);
       
        return res;
    }

    public static Vector3 WorldToScreen(Vector3 pos)
    {
        Vector3 res = Vector3.zero;

        if (null == Camera.main)
            return res;
        // Returns pixel coordinates with depth removed, so a point behind the camera cannot be
        // told apart by z.
        Vector3 ScreenPos = Camera.main.WorldToScreenPoint(pos);
        ScreenPos.z = 0;
        return ScreenPos;
    }

    public static void ButtonEnable(UIButton bt, bool able)
    {
        // Disables the UIButton component itself, then applies the collider and tint changes
        // below.
        bt.enabled = able;
        ButtonEnable(bt.gameObject, able);
    }

    public static void ButtonEnable(GameObject bt, bool able)
    {
        BoxCollider box = bt.GetComponent<BoxCollider>();
        if (null != box)
            box.enabled = able;
        // Only sprites on active objects are tinted: white when enabled, black when disabled.
        UISprite[] uiSprite = bt.GetComponentsInChildren<UISprite>();
        foreach (UISprite uis in uiSprite)
        {
            if (able)
                uis.color = Color.white;
            else
                uis.color = Color.black;
        }
    }

    /// <summary>
    /// 按钮是否可点击,
    /// </summary>
    /// <param name="enable">是否启用</param>
    /// <param name="bBox">是否启用碰撞盒</param>
    public static void SetButtonEnable(GameObject obj, bool enable, bool bBox = true)
    {
        // With bBox false the collider is forced on, so the button still takes clicks and only its
        // look changes.
        BoxCollider box = obj.GetComponent<BoxCollider>();
        if (box != null)
        {
            if (bBox)
                box.enabled = enable;
            else
                box.enabled = true;           
        }
        UISprite sprite = obj.GetComponent<UISprite>();
        Color color = enable ? Color.white : Color.black;
        if (sprite != null)
            sprite.color = color;

        
        UITexture texture = obj.GetComponent<UITexture>();
        if (texture != null)
            texture.color = color;

        TweenColor tweenColor = obj.GetComponent<TweenColor>();
        if (null != tweenColor)
        {
            // The colour tween is retargeted and reset, and left running only when enabling.
            tweenColor.to = color;
            tweenColor.ResetToBeginning();
            tweenColor.enabled = enable;
        }

        // Unlike ButtonEnable, inactive child sprites are tinted too.
        UISprite[] uiSprite = obj.GetComponentsInChildren<UISprite>(true);
        foreach (UISprite uis in uiSprite)
        {           
            uis.color = enable ? Color.white : Color.black;
        }
    }

    public static bool StringToInt(string str, out int num)
    {
        try
        {
            // Convert.ToInt32 on a null string returns 0, so null counts as success with num 0; on
            // failure num is -1, which a valid "-1" also produces, so check the return value.
            num = System.Convert.ToInt32(str);
            return true;
        }
        catch
        {
            num = -1;
            return false;
        }
    }

	public static IEnumerator ACCMotion(float start, float end, float g, float time, System.Action<float,bool> update)
	{
		float cur = 0.0f;
		// Picks the start speed so that start + spd·t + ½g·t² equals end at t = time. With start
		// 0, end 10, g −10 and time 2: spd = (10 + 20)/2 = 15, and pos(2) = 30 − 20 = 10.
		float spd = (end - start - 0.5f * g * time * time) / time;
		while(cur < time)
		{
			cur += Time.deltaTime;
			// Clamping makes the last in-loop position land exactly on end; the final update(end,
			// true) then signals completion.
			cur = Mathf.Min(time,cur);
			float pos = spd * cur + 0.5f * g * cur * cur + start;
			update(pos,false);
			// Yielding a value other than a YieldInstruction resumes the coroutine on the next
			// frame.
			yield return 1;
		}
		update(end,true);
	}

	public static IEnumerator ACCMotion(Vector3 start, Vector3 end, Vector3 g, float time, System.Action<Vector3,bool> update)
	{
		float cur = 0.0f;
		// Same fit as the float version, applied per component with a vector acceleration.
		Vector3 spd = (end - start - 0.5f * g * time * time) / time;
		while(cur < time)
		{
			cur += Time.deltaTime;
			cur = Mathf.Min(time,cur);
			Vector3 pos = spd * cur + 0.5f * g * cur * cur + start;
			update(pos,false);
			yield return 1;
		}
		update(end,true);
	}

	public static IEnumerator ACCMotionNotime(float start,float end,float v,float g, System.Action<float,bool> update)
	{
		float s = end - start;
		float spd = v;
		// Solves s = v·t + ½g·t² for t, giving t = √(2s/g + v²/g²) − v/g. With s 10, v 0 and g 5:
		// delt = 4 and t = 2. When delt ≤ 0 no positive time exists and only the final update
		// runs.
		float delt = 2.0f * s / g + v * v / (g * g);
		float cur = 0.0f;
		float time;
		if(delt > 0.0f)
		{
			time = Mathf.Sqrt(delt) - v / g;
			while(cur < time)//匀加速
			{
				// cur is not clamped here, so the last in-loop position can pass end before
				// update(end, true) snaps it.
				cur += Time.deltaTime;
				float pos = start + v * cur + 0.5f * g * cur * cur;
				update(pos,false);
				yield return 1;
			}
		}		
		update(end,true);
	}
    public static float GetNearAngle(float src, float dest)
    {
        // Shifts dest by one turn so that interpolating from src takes the short way, e.g. src 10
        // and dest 350 give −10. Only one shift is applied, so differences beyond 540° stay
        // outside ±180°.
        float delt = dest - src;
        if (delt > 180.0f)
            return dest - 360.0f;
        else if (delt < -180.0f)
            return dest + 360.0f;
        else
            return dest;
    }
    public static Vector3 GetNearAngle(Vector3 src, Vector3 dest)
    {
        Vector3 n = dest;
        n.x = GetNearAngle(src.x, dest.x);
        n.y = GetNearAngle(src.y, dest.y);
        n.z = GetNearAngle(src.z, dest.z);
        return n;
    }
    /// <summary>
    /// Reads ASCII decimal digits from index until byte sp or a zero byte, and sets next just past
    /// that separator. For "12,7" with sp ',' starting at 0: result 12, next 3; from 3: result 7,
    /// next 4. There is no sign handling, and any non-digit byte adds its value minus 48.
    /// </summary>
    public static int GetIntByte(ref byte[] data, out int next, int index, byte sp)
    {
        int ret = 0;
        while (index < data.Length)
        {
            ++index;
            if (data[index - 1] == sp || data[index - 1] == 0)
            {
                break;
            }
            ret = ret * 10 + data[index - 1] - 48;
        }
        next = index;
        return ret;
    }
    public static void AddToDontDestroy(Transform item)
    {
        if (null == item)
            return;
        // Created lazily with MonoDonotDestroy so it, and every item parented under it, persists
        // across scene loads.
        if (null == NotDestoyRoot)
        {
            NotDestoyRoot = new GameObject().transform;
            NotDestoyRoot.name = "NotDestoyRoot";
            Add<MonoDonotDestroy>(NotDestoyRoot);
        }
        // Assigning parent keeps the item's world position.
        item.parent = NotDestoyRoot;
    }

    public static Transform GetTransformInDontDestory(string name)
    {
        Transform transform = null;
        if (null != NotDestoyRoot)
        {
            // Searches only under the shared root, by child name; returns null before
            // AddToDontDestroy has created that root.
            transform = Get<Transform>(NotDestoyRoot, name);
        }
        return transform;
    }

    public static string intToZH(int i)
    {
        // digitNames holds the numerals for 0–9 and unitNames the place units by position from the
        // right. An int has at most 10 digits, so pos never exceeds the table's last index, 9.
        string[] digitNames = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        string[] unitNames = { "", "十", "百", "千", "万", "十", "百", "千", "亿", "十" };
        string newValue = "";
        // i must not be negative: the '-' sign would reach Convert.ToInt32 as a digit and throw.
        string val = i.ToString();
        int j, k;
        j = 0;
        k = 0;

        // pos counts digit positions from the right and is used as an index into unitNames. The output
        // is built by prepending; k is the next lower digit.
        for (int pos = 0; pos < val.Length; pos++)
        {
            j = Convert.ToInt32(val.Substring(val.Length - 1 - pos, 1));
            if (pos != 0) k = Convert.ToInt32(val.Substring(val.Length - pos, 1));

            if (pos == 0)
            {
                // A zero units digit is written only for the single digit 0, so intToZH(0) gives
                // the zero numeral.
                if (j != 0 || val.Length == 1)
                    newValue = digitNames[j];
            }
            else if (pos == 1 || pos == 2 || pos == 3 || pos == 5 || pos == 6 || pos == 7 || pos == 9)
            {
                // A zero digit writes the zero numeral only when the next lower digit is non-zero,
                // so runs of zeros collapse. For 105: pos 0 gives 五, pos 1 (j 0, k 5) prepends 零,
                // and pos 2 prepends 一百, giving 一百零五.
                if (j != 0)
                    newValue = digitNames[j] + unitNames[pos] + newValue;
                else if (k != 0)
                    newValue = digitNames[j] + newValue;
            }
            else if (pos == 4 || pos == 8)
            {

                // The 万 and 亿 units are always written at these positions, and the digit before
                // them only when it or the lower digit is non-zero; e.g. 10000 gives 一万.
                newValue = unitNames[pos] + newValue;
                if (k != 0 && j == 0)
                    newValue = digitNames[j] + newValue;
                else if (j != 0)
                    newValue = digitNames[j] + newValue;
            }
        }
        return newValue;
    }
    public static string GetTime(int seconds)
    {
        return StringUtility.GetTimeString(seconds);
    }

    public static string FormatTime(uint seconds)
    {
        // Integer division truncates to the largest whole unit, e.g. 90 gives 1 minute, 3599 gives
        // 59 minutes, and 90000 gives 1 day.
        if (seconds < 60)
            return string.Format("{0}秒", seconds);
        else if (seconds < 3600)
            return string.Format("{0}分钟", seconds/60);
        else if (seconds < 3600*24)
            return string.Format("{0}小时", seconds / 3600);
        else
            return string.Format("{0}天", seconds / (24*3600));
    }


    public static bool CoinCheck(int NeedDiamond = 0, int NeedWood = 0, int NeedIron = 0, int NeedExpeditionCoin = 0, int NeedMoney = 0, int NeedCrystal=0)
    {

        // Each requirement is stored in the shared CoinNum before checking, so that record
        // reflects the latest call.
        CoinNum.mNeedDiamond = NeedDiamond;
        CoinNum.mNeedWood = NeedWood;
        CoinNum.mNeedIron = NeedIron;
        CoinNum.mNeedExpeditionCoin = NeedExpeditionCoin;
        CoinNum.mNeedMoney = NeedMoney;
        CoinNum.mNeedCrystal = NeedCrystal;

        if (CoinNum == null)
            return true;

        // Checks run in a fixed order (diamond, crystal, expedition coin, iron, money, wood); the
        // first shortfall shows its localized message and returns false, so at most one message
        // appears per call.
        if (CoinNum.mNeedDiamond > Singleton<PlayerGameInfo>.Instance().Diamond.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("钻石不足"));
            return false;
        }
        if (CoinNum.mNeedCrystal > Singleton<PlayerGameInfo>.Instance().Crystal)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("水晶不足"));
            return false;
        }
        if (CoinNum.mNeedExpeditionCoin > Singleton<PlayerGameInfo>.Instance().ExpeditionCoin)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("远征币不足"));
            return false;
        }
        if (CoinNum.mNeedIron > Singleton<PlayerGameInfo>.Instance().Iron)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("铁不足"));
            return false;
        }
        if (CoinNum.mNeedMoney > Singleton<PlayerGameInfo>.Instance().Money.Value)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("金钱不足"));
            return false;
        }
        if (CoinNum.mNeedWood > Singleton<PlayerGameInfo>.Instance().Wood)
        {
            FloatingTipManager.Instance.PopMsgBox(ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("木材不足"));
            return false;
        }
         return true;

    }
    public static string GetName(PkgCS.eWorldMapResType type)
    {
        // Each resource type maps to a localized name; any other type gives "".
        if (type == PkgCS.eWorldMapResType.eWorldMapResType_WOOD)
            return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("木材");
        else if (type == PkgCS.eWorldMapResType.eWorldMapResType_IRON)
            return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("铁");
        else if (type == PkgCS.eWorldMapResType.eWorldMapResType_CRYSTAL)
            return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("水晶");
        else if (type == PkgCS.eWorldMapResType.eWorldMapResType_FARMLAND)
            return ResDataSingleton<MultiLangDataManager>.Instance().GetLangString("粮食");
        else
            return "";
    }
    public static string GetIconName(PkgCS.eWorldMapResType type)
    {
        // Any type without an icon mapping gives "".
        if (type == PkgCS.eWorldMapResType.eWorldMapResType_WOOD)
            return "interface_302";
        else if (type == PkgCS.eWorldMapResType.eWorldMapResType_IRON)
            return "interface_299";
        else if (type == PkgCS.eWorldMapResType.eWorldMapResType_CRYSTAL)
            return "interface_301";
        else if (type == PkgCS.eWorldMapResType.eWorldMapResType_FARMLAND)
            return "interface_560";
        else
            return "";
    }

    public static void String2NetData(string text, byte[] array)
    {
        // Encoding.Default depends on the platform's code page; text longer than array is cut off,
        // and any bytes in array past the copied text are left as they were.
        Array textData = System.Text.Encoding.Default.GetBytes(text);
        Array.Copy(textData, array, Math.Min(textData.Length, array.Length));
    }

    public static void NetData2String(byte[] array, out string text)
    {
        text = System.Text.Encoding.Default.GetString(array);
        // The fixed-size buffer may be zero-padded, so the text is cut at the first '\0'.
        int index = text.IndexOf('\0');
        if (index != -1)
            text = text.Substring(0, index);
    }

    //设置主相机层级
    public static bool SetMainCameraLayerMask()
    {
        bool bRet = false;
        if (null != Camera.main)
        {
            // Clearing only depth keeps the colour already drawn by earlier cameras.
            Camera.main.clearFlags = CameraClearFlags.Depth;
            // Each named layer contributes one bit; a name that does not exist gives NameToLayer
            // −1, and 1 << −1 sets bit 31 because C# masks the shift count.
            int mainCameraMask = 1 << LayerMask.NameToLayer("Default") | 1 << LayerMask.NameToLayer("TransparentFX")
                | 1 << LayerMask.NameToLayer("NoLight") | 1 << LayerMask.NameToLayer("Actor") | 1 << LayerMask.NameToLayer("Ground")
                | 1 << LayerMask.NameToLayer("Trigger") | 1 << LayerMask.NameToLayer("Tower");
            Camera.main.cullingMask = mainCameraMask;
            bRet = true;
        }
        return bRet;
    }
    
    //用帧数区分动作长度(大于该帧数则不再播放动作)
    public static bool CompareActionLength(ulong frame, int actrionframe)
    {
        // True while frame has not passed the action's length, e.g. frame 30 with length 30 gives
        // true and 31 gives false.
        return frame <= (ulong)actrionframe;
    }

    public static float Fraction(float f)
    {
        // Always in [0, 1), including for negatives, e.g. −1.25 gives 0.75.
        return f - Mathf.Floor(f);
    }

    public static ResMeshObj LoadMesh(string meshname, System.Action<ResMeshObj> call)
    {
        ResMeshObj mesh = null;
        bool isnew = false;
        System.Action<ResBundle> finish = delegate(ResBundle bundle)
        {
            ResBundle bundletorelease = null;
            if (isnew)
                bundletorelease = bundle;
            mesh.Init(bundle);
            call(mesh);
        };
        //检查是否存在缓冲资源
        mesh = SingletonObj<ResManager>.Get().ActiveRes("mesh/" + meshname, meshname) as ResMeshObj;
        isnew = false;
        if (null == mesh)
        {
            mesh = new ResMeshObj(meshname);
            isnew = true;
        }
        //开始载入
        SingletonObj<ResManager>.Get().LoadResObject("mesh/" + meshname, finish, true);
        return mesh;
    }

    public static void LoadMesh(MeshToUIInfo info, System.Action<ResMeshObj, MeshToUIInfo> call)
    {
        // A mesh cached in the bundle is reused; otherwise a new one is built from the bundle. An
        // invalid mesh is handed to DestroyRes and the callback receives null.
        System.Action<ResBundle> finish = delegate(ResBundle bundle)
        {
            if (info != null && info.meshName != null)
            {
                ResMeshObj mesh = bundle.GetCachObj(info.meshName) as ResMeshObj;
                if (null == mesh)
                {
                    mesh = new ResMeshObj(info.meshName);
                    mesh.Init(bundle);
                }

                if (mesh.IsValid())
                    call(mesh, info);
                else
                {
                    SingletonObj<ResManager>.Get().DestroyRes(mesh, true);
                    call(null, info);
                }
            }
            else
                call(null, null);
        };
        // info must be non-null here, since its meshName builds the load path before the
        // callback's own checks run.
        SingletonObj<ResManager>.Get().LoadResObject("mesh/" + info.meshName, finish, true);
    }

    public static void LoadMeshAndTriggerTutorial(MeshToUIInfo info, BuildInfo bi, System.Action<ResMeshObj, MeshToUIInfo, BuildInfo> call)
    {
        // Same flow as LoadMesh(MeshToUIInfo), also passing bi through to the callback; info is
        // not null-checked inside this callback.
        System.Action<ResBundle> finish = delegate(ResBundle bundle)
        {
            if (info.meshName != null)
            {
                ResMeshObj mesh = bundle.GetCachObj(info.meshName) as ResMeshObj;
                if (null == mesh)
                {
                    mesh = new ResMeshObj(info.meshName);
                    mesh.Init(bundle);
                }

                if (mesh.IsValid())
                    call(mesh, info, bi);
                else
                {
                    SingletonObj<ResManager>.Get().DestroyRes(mesh, true);
                    call(null, info, bi);
                }
            }
            else
                call(null, null, null);
        };
        SingletonObj<ResManager>.Get().LoadResObject("mesh/" + info.meshName, finish, true);
    }

    //加载特效
    public static void MeshLoadEffect(MeshToUIInfo meshinfo, string effectname, string bonename, Vector3 scalebox, float lifetime = -1.0f)
    {
        try
        {
            SingletonObj<ResManager>.Get().LoadResObject(effectname,
                delegate(ResBundle bundle)
                {
                    // The mesh may have been released while the effect loaded, so nothing is
                    // attached unless it is still valid.
                    if (meshinfo == null || meshinfo.meshName == null || meshinfo.mesh == null || !meshinfo.mesh.IsValid())
                        return;
                    ResBundle bundletorelease = bundle;
                    ResEffect effect = bundle.GetCachObj(effectname) as ResEffect;
                    // A new effect receives the bundle to own; a cached effect gets null, so that
                    // bundle is not handed over a second time.
                    if (null == effect)
                        effect = new ResEffect(effectname);
                    else
                        bundletorelease = null;
                    // The effect follows the named bone when one exists under the mesh, and is
                    // otherwise placed at the stored position.
                    Transform bone = Util.GetRecursive<Transform>(meshinfo.mesh._obj.transform, bonename);
                    if (null != bone)
                    {
                        effect.Init(bundletorelease, scalebox, bone);
                    }
                    else
                        effect.Init(bundletorelease, scalebox, meshinfo.postion);
                    meshinfo.PushEffect(effect);
                }, true);
        }
        catch (System.Exception ex)
        {
            Log(ex.ToString());
        }
    }

    //UI加载
    public static ResPrefabObj LoadPrefabObj(string resname)
    {
        // UI prefabs load from the "ui/" folder and PlayMaker prefabs from "playmakers/".
        return LoadPrefabObj("ui/", resname);
    }
    public static ResPrefabObj LoadPlayMakerPrefabObj(string resname)
    {
        return LoadPrefabObj("playmakers/", resname);
    }
    public static ResPrefabObj LoadPrefabObj(string folder, string resname)
    {
        ResObj robj = SingletonObj<ResManager>.Get().ActiveRes(folder + resname, resname);
        ResPrefabObj resobj = null;
        // The "as" cast yields null for a cached object of another type, which then falls through
        // to a fresh synchronous load.
        if (null != robj)
            resobj = robj as ResPrefabObj;
        if (null == resobj)
        {
            ResBundle bundle = SingletonObj<ResManager>.Get().LoadResObjectImmediate(folder + resname);
            resobj = new ResPrefabObj(resname);
            resobj.Init(bundle);
        }
        return resobj;
    }

    public static ResAtlas LoadAtlasImmediate(string resname)
    {
        float t0 = Time.realtimeSinceStartup;
        ResObj robj = SingletonObj<ResManager>.Get().ActiveRes("texture/" + resname, resname);
        ResAtlas resobj = null;
        if (null != robj)
            resobj = robj as ResAtlas;
        if (null == resobj)
        {
            ResBundle bundle = SingletonObj<ResManager>.Get().LoadResObjectImmediate("texture/" + resname);
            resobj = new ResAtlas(resname);
            // Only the "equipment" and "head" atlases are flagged, and the flag is set before Init
            // so Init can use it.
            if (resname == "equipment" || resname == "head")
                resobj.needCreatCut = true;
            else
                resobj.needCreatCut = false;
            resobj.Init(bundle);
        }
        return resobj;
    }

    public static ResTexture LoadTextureImmediate(string resname)
    {
        float t0 = Time.realtimeSinceStartup;
        ResObj robj = SingletonObj<ResManager>.Get().ActiveRes("texture/" + resname, resname);
        ResTexture resobj = null;
        if (robj != null)
            resobj = robj as ResTexture;
        if (null == resobj)
        {
            ResBundle bundle = SingletonObj<ResManager>.Get().LoadResObjectImmediate("texture/" + resname);
            resobj = new ResTexture(resname);
            resobj.Init(bundle);
        }
        // The elapsed time is added to LoadAtlasTime1 whether the texture came from the cache or a
        // fresh load.
        float t1 = Time.realtimeSinceStartup;
        LoadAtlasTime1 += t1 - t0;
        return resobj;
    }

    public static ResTraj LoadTrajectoryImmediate(string resname)
    {
        ResObj robj = SingletonObj<ResManager>.Get().ActiveRes("trajectory/" + resname, resname);
        ResTraj resobj = null;
        if (null != robj)
            resobj = robj as ResTraj;
        if (null == resobj)
        {
            // Trajectories follow the same cache-then-synchronous-load pattern under
            // "trajectory/".
            ResBundle bundle = SingletonObj<ResManager>.Get().LoadResObjectImmediate("trajectory/" + resname);
            resobj = new ResTraj(resname);
            resobj.Init(bundle);
        }
        return resobj;
    }

    public static Transform CreateCube(Color color)
    {
        GameObject cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        MeshRenderer renderer = cube.GetComponent<MeshRenderer>();
        // Accessing renderer.material gives this cube its own material instance; the white texture
        // means the colour alone sets its tint.
        renderer.material.SetTexture("_MainTex", Texture2D.whiteTexture);
        renderer.material.color = color;
        renderer.receiveShadows = false;
        renderer.castShadows = false;
        return cube.transform;
    }

    /// <summary>
    /// Builds a line from the world positions of root's direct children, in order, and stores the
    /// first child's rotation; a root with no children gives an empty list with identity rotation,
    /// and a null root gives null.
    /// </summary>
    public static BaseLine GetBaseLine(Transform root, int lineindex)
    {
        BaseLine line = null;
        if (null != root)
        {
            List<Vector3> ls = new List<Vector3>();
            Quaternion q = Quaternion.identity;
            for (int i = 0, imax = root.transform.childCount; i < imax; ++i)
            {
                if (i == 0)
                    q = root.transform.GetChild(i).rotation;
                ls.Add(root.transform.GetChild(i).position);
            }
            line = new BaseLine(lineindex, ls, false);
            line.firstNodeRotaion = q;
        }
        return line;
    }
    public static string GetActionKey(string meshname, string actionname)
    {
        // Joins the two names with a comma, e.g. ("orc", "run") gives "orc,run".
        return meshname + "," + actionname;
    }
}
