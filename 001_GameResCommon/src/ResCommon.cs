/*
 * Resolves where game assets live: a writable "UpdateAssets" folder under persistent data, and the
 * read-only streaming assets folder. Relative paths are mapped to full paths under either root.
 * GetLatestAssetPath prefers an updated copy in the external folder and falls back to the built-in
 * one, adding a URL scheme where the platform needs it. The class also has folder helpers and can
 * clear the update folder. It reads the version text through OpenText, which loads either a URL
 * through WWW or a local file.
 */
using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace GameRes.Common
{
    public static class ResCommon
    {
        public static bool EnableUpdateAsset = false;

        private static string _externalAssetPath;

        public static string ExternalAssetPath
        {
            get
            {
                // Computed on first access and cached, e.g. "<persistentDataPath>/UpdateAssets".
                if (String.IsNullOrEmpty(_externalAssetPath))
                {
                    _externalAssetPath = String.Format("{0}/UpdateAssets", Application.persistentDataPath);
                }

                return _externalAssetPath;
            }
        }

        public static string BuildInAssetPath
        {
            get {
                return Application.streamingAssetsPath;

            }
        }

        /// <summary>
        /// Backslashes become "/" first so the root text can be matched. Replace removes every
        /// occurrence of the root, not only a leading one, and then a single leading slash is
        /// dropped: "&lt;root&gt;/ui/main.bytes" gives "/ui/main.bytes" and then "ui/main.bytes".
        /// </summary>
        public static string GetAssetBuildInRelativePath(string path)
        {
            path = path.Replace("\\", "/");
            path = path.Replace(BuildInAssetPath, "");

            var tempIndex = path.IndexOf("/", StringComparison.Ordinal);
            if (tempIndex == 0)
            {
                path = path.Substring(1, path.Length - 1);
            }

            return path;
        }

        /// <summary>
        /// Same steps as GetAssetBuildInRelativePath, but stripping the external update root.
        /// </summary>
        public static string GetAssetExternalRelativePath(string path)
        {
            path = path.Replace("\\", "/");
            path = path.Replace(ExternalAssetPath, "");

            var tempIndex = path.IndexOf("/", StringComparison.Ordinal);
            if (tempIndex == 0)
            {
                path = path.Substring(1, path.Length - 1);
            }

            return path;
        }

        public static string GetLatestAssetPath(string relativePath)
        {
            string loadPath = null;


            var externalAssetPath = GetExternalAssetPath(relativePath);

            // Only the external copy is checked for existence; the built-in path is returned
            // without a check.
            if (File.Exists(externalAssetPath))
            {
                // An existing external file gives a file URL only on Windows and Android. On other
                // platforms the plain file path is returned.
                switch (Application.platform)
                {
                    case RuntimePlatform.WindowsPlayer:
                    case RuntimePlatform.WindowsEditor:
                        loadPath = "file:///" + externalAssetPath;
                        break;
                    case RuntimePlatform.Android:
                        loadPath = "file://" + externalAssetPath;
                        break;
                    default:
                        loadPath = externalAssetPath;
                        break;
                }
            }
            else
            {
                var buildInAssetPath = GetBuildInAssetPath(relativePath);
                if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    loadPath = "file://" + buildInAssetPath;
                }
                else
                {
                    loadPath = buildInAssetPath;
                }
            }

            return loadPath;
        }

        public static string GetBuildInAssetPath(string relativePath)
        {
            return String.Format("{0}/{1}", BuildInAssetPath, relativePath);
        }

        public static string GetExternalAssetPath(string relativePath)
        {
            return String.Format("{0}/{1}", ExternalAssetPath, relativePath);
        }

        /// <summary>
        /// 检测文件夹，不存在的话就新建一个
        /// </summary>
        /// <param name="path"></param>
        public static void CheckAndCreateFolder(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
        }

        /// <summary>
        /// Returns everything before the last "/", e.g. "a\b\c.txt" gives "a/b". A trailing slash
        /// is treated as the last separator, so "a/b/" gives "a/b". Throws when the path has no
        /// separator at all.
        /// </summary>
        public static string GetFileFolderPath(string filePath)
        {
            var path = filePath.Replace("\\", "/");
            var lastIndex = path.LastIndexOf("/", StringComparison.Ordinal);
            if (-1 == lastIndex)
            {
                throw new Exception("can not find /!!!");
            }

            path = path.Substring(0, lastIndex);

            return path;
        }


        public static void ClearExternalDirectory() 
        {
            var dir = ExternalAssetPath;
            // Directory.GetFiles throws if the update folder does not exist yet.
            var filePaths = Directory.GetFiles(dir);
            var direcotryPaths = Directory.GetDirectories(dir);
            
            foreach(var path in filePaths) {
                File.Delete(path);
            }

            foreach(var path in direcotryPaths) {
                // Subfolders are deleted recursively with their contents.
                Directory.Delete(path,true);
            }

            // The check looks only at top-level files that remain; leftover folders are not
            // checked.
            if (Directory.GetFiles(dir).Length > 0) {
                Debug.LogError("Clear External Directory faild!!");
            }
        }

        public static string CurrentVersion;

        public static string VersionCode {
            get {
                var ver = new VersionFile();
                // typeof(VersionFile).Name is "VersionFile", so this reads "VersionFile.bytes"
                // from the latest location. Each access re-reads and re-parses the file.
                ver.Parse(OpenText(GetLatestAssetPath(typeof(VersionFile).Name +".bytes")));
                return ver.StrVersion;
            }
        }

        /// <summary>
        /// A path containing "://" is fetched through WWW by polling on the calling thread. An
        /// existing local file is read directly. Anything else returns an empty string.
        /// </summary>
        private static string OpenText(string path)
        {
            var textString = "";
            if (path.Contains("://"))
            {
                var www = new WWW(path);
                try
                {
                    {
                        // The stall timer restarts whenever progress rises. For example, if
                        // progress sticks at 0.4 from 3 s, the wait ends after 13 s, once more
                        // than 10 s have passed without progress.
                        float progress = www.progress;
                        var time = Time.realtimeSinceStartup;
                        while (!www.isDone && string.IsNullOrEmpty(www.error))
                        {
                            if (www.progress > progress)
                            {
                                time = Time.realtimeSinceStartup;
                                progress = www.progress;
                            }
                            else
                            {
                                var timeout = Time.realtimeSinceStartup - time;
                                if (timeout > 10.0f)
                                {
                                    string error = String.Format("WWW timeout, IsDone:{0}, Url:{1}", www.isDone,
                                                                 www.url);
                                    Debug.LogError(error);
                                    break;
                                }
                            }
                        }
                    }
                    if (www.isDone && string.IsNullOrEmpty(www.error))
                    {
                        // Both branches decode with the platform default encoding, so a URL and a
                        // local file give the same text.
                        textString = Encoding.Default.GetString(www.bytes);
                    }
                    else
                    {
                        Debug.LogError(www.error);
                    }
                }
                finally
                {
                    if (www != null)
                        www.Dispose();
                }
            }
            else if (File.Exists(path))
            {
                using (var fs = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (var strm = new StreamReader(fs, Encoding.Default))
                    {
                        textString = strm.ReadToEnd();
                    }
                }
            }

            return textString;
        }
    }
}
