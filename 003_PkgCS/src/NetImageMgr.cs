/*
 * Downloads images by URL, caches the decoded textures in memory by URL, and keeps the raw bytes
 * on disk under "ImageCache". The disk file name is the Base64 of the URL's UTF-8 bytes. The first
 * GetTexture call for a URL creates the cache entry and tries a recent enough disk copy. If there
 * is none, it queues the callback and starts a download, which ends in DownloadSuccess or
 * DownloadError. Later calls for the same URL either get the texture at once or join the pending
 * callbacks. A decode failure or download error removes the entry, so the next request starts
 * over.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Assets.Scripts.Common;
using UnityEngine;
using Object = UnityEngine.Object;

public class NetImageMgr : Singleton<NetImageMgr>
{
    public const string PicPath = "ImageCache";

    /// <summary>
    /// Called with the texture, or with null when loading or decoding fails.
    /// </summary>
    public delegate void OnTextureLoaded(Texture2D tex);

    private class TexutreChache
    {
        public Texture2D Texture;
        public OnTextureLoaded LoadCallback;
    }

    private Dictionary<string, TexutreChache> mTextures;

    public NetImageMgr()
    {
        this.mTextures = new Dictionary<string, TexutreChache>();
    }

    /// <summary>
    /// Reversible encoding: FileNameToUrl turns the name back into the same URL.
    /// </summary>
    public static string UrlToFileName(string url)
    {
        var data = Encoding.UTF8.GetBytes(url);
        return Convert.ToBase64String(data);
    }

    public static string FileNameToUrl(string fileName)
    {
        var data = Convert.FromBase64String(fileName);
        return Encoding.UTF8.GetString(data);
    }

    /// <summary>
    /// Cache-only lookup. It returns null for an empty URL, an unknown URL, or a download still in
    /// progress.
    /// </summary>
    public Texture2D GetTexture(string url)
    {
        if (string.IsNullOrEmpty(url))
        {
            return null;
        }
        TexutreChache cache = null;
        if (this.mTextures.TryGetValue(url, out cache))
        {
            return cache.Texture;           
        }
        return null;
    }

    /// <summary>
    /// Empty URLs and null callbacks are ignored. forceUpdate skips the disk cache, but only for a
    /// URL that has no entry yet.
    /// </summary>
    public void GetTexture(string url, OnTextureLoaded callback, bool forceUpdate = false)
    {
        if (string.IsNullOrEmpty(url) || callback == null)
        {
            return;
        }
        TexutreChache cache = null;
        if (!mTextures.TryGetValue(url, out cache))
        {
            //下载纹理
            cache = new TexutreChache();
            // The entry is stored before any loading starts, so a second request made during the
            // download takes the pending-callback branch.
            mTextures[url] = cache;
            string fileName = UrlToFileName(url);
            
            byte[] localData = null;
            if (!forceUpdate)
            {
                // A disk copy is accepted if it is under 30 days old when the device is not
                // reachable over a local area network, and under 7 days old when it is.
                if (Application.internetReachability != NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    TimeSpan writeAge = Utility.GetFileWriteAge(PicPath, fileName);
                    if (writeAge.Days < 30)
                    {
                        localData = Utility.ReadFile(PicPath, fileName);
                    }
                }
                else
                {
                    TimeSpan writeAge = Utility.GetFileWriteAge(PicPath, fileName);
                    if (writeAge.Days < 7)
                    {
                        localData = Utility.ReadFile(PicPath, fileName);
                    }
                }
            }

            Texture2D texture;
            if (localData != null)
            {
                //获得本地数据
                texture = this.RetainTexture(ref localData);
                if (texture == null)
                {
                    mTextures.Remove(url);
                }
                // The disk-cache hit calls back synchronously. A decode failure passes null and
                // removes the entry.
                callback(texture);
                cache.Texture = texture;
                return;
            }
            cache.LoadCallback += callback;
            // Completion is matched by handler.url, so the same URL string is what DownloadSuccess
            // and DownloadError look up.
            Singleton<WWWResourceFetcher>.Instance().RequestWWW(url, DownloadSuccess, DownloadError, ThreadPriority.Normal);
        }
        else if (cache.Texture)
        {
            callback(cache.Texture);
        }
        else
        {
            cache.LoadCallback += callback;
        }
    }

    /// <summary>
    /// Convenience overload for a widget. The extra callback runs before the texture is assigned,
    /// and it is skipped entirely if uiTex is null. A failed load assigns null.
    /// </summary>
    public void GetTexture(string url, UITexture uiTex, Action callback)
    {
        GetTexture(url, (tex) =>
        {
            if (uiTex != null)
            {
                callback();
                uiTex.mainTexture = tex;

                //怕外面没有激活UITexture
                uiTex.enabled = false;
                uiTex.enabled = true;
            }
        });
    }

    /// <summary>
    /// Decoder order is GIF, then BMP if the bytes start with "BM", then LoadImage. It returns null
    /// when none succeed.
    /// </summary>
    private Texture2D RetainTexture(ref byte[] data)
    {
        Texture2D tex = GIFDecoder.Decode(data);
        if (tex == null)
        {
            if (data.Length >= 2 && data[0] == 'B' && data[1] == 'M')
            {
                tex = BmpParser.ParseBmpDataToTexture2D(data);
            }
            else
            {
                Texture2D loaded = new Texture2D(4, 4, TextureFormat.RGB24, false);
                if (loaded.LoadImage(data))
                    tex = loaded;
            }
        }

        return tex;
    }

    void DownloadSuccess(WWWRequestHandle handler)
    {
        TexutreChache cache = null;
        // Ignores responses for URLs that were removed or released, or that already hold a
        // texture.
        if (!mTextures.TryGetValue(handler.url, out cache) || cache.Texture != null)
        {
            return;
        }           

        byte[] data = handler.RetainAsBytes();
        Texture2D tex = this.RetainTexture(ref data);
        
        string fileName = UrlToFileName(handler.url);
        // The bytes are written to disk whether or not they decoded.
        Utility.SaveFile(PicPath, fileName, data);
      
        cache.Texture = tex;
        if (tex == null)
        {
            // On a failed decode the entry is removed, but the pending callbacks still receive
            // null below.
            mTextures.Remove(handler.url);
        }
        if (cache.LoadCallback != null)
        {
            cache.LoadCallback(tex);
            cache.LoadCallback = null;
        }
        handler.Release();
    }

    void DownloadError(WWWRequestHandle handler)
    {
        TexutreChache cache = null;
        if (!mTextures.TryGetValue(handler.url, out cache))
        {
            return;
        }
        
        if (cache.LoadCallback != null)
        {
            cache.LoadCallback(null);
            cache.LoadCallback = null;
        }
        // Removing the entry lets the next GetTexture call for this URL start a fresh download.
        mTextures.Remove(handler.url);
        handler.Release();
    }

    /// <summary>
    /// Clears every entry, including pending callbacks, so downloads that finish afterwards are
    /// ignored.
    /// </summary>
    public void ReleaseAllTextures()
    {
        this.mTextures.Clear();
    }
}
