/*
 * Loads player portrait textures over the network, keyed by an id string, and keeps the decoded
 * textures in a per-id cache. RequestTexture adjusts the URL and starts a fetch through
 * WWWResourceFetcher. The fetch then ends in DownloadByID or DownloadByIDError. On success the raw
 * bytes are decoded by RetainTexture, written to the "Pic" folder, and pushed to every waiting
 * UITexture and the stored callback. On failure the waiters are refreshed with no texture, the
 * callback gets null, and the entry is dropped. Both handlers act only on ids that already have an
 * entry in mPlayerTextures.
 */
using System.Collections.Generic;
using Assets.Scripts.Common;
using Assets.Scripts.Framework.ResDataModule;
using UnityEngine;

namespace Assets.Scripts.Framework.ResDataModule
{
    public class NetTextureManager : Singleton<NetTextureManager>
    {
        public const string PicPath = "Pic";

        #region IDModule
        public delegate void OnTextureLoaded(Texture2D tex, string openId);

        /// <summary>
        /// Per-id cache entry: the decoded texture, plus the widgets and the single callback
        /// waiting while the download is in flight.
        /// </summary>
        private class PlayerTexutreChache
        {
            public Texture2D Texture;
            public List<UITexture> WaitList;
            public OnTextureLoaded LoadCallback;
        }

        private Dictionary<string, PlayerTexutreChache> mPlayerTextures = new Dictionary<string, PlayerTexutreChache>();
        /// <summary>
        /// Ids whose portrait request is held back until OnFriendPortraitUrlUpdate supplies a URL
        /// for them.
        /// </summary>
        private HashSet<string> mPortraitUrlWaitList = new HashSet<string>();
        public NetTextureManager()
        {
        }

        /// <summary>
        /// Returns null for an empty id, an unknown id, or an id whose download has not finished
        /// yet.
        /// </summary>
        public Texture2D GetPortraitTexture(string openID)
        {
            if (string.IsNullOrEmpty(openID))
            {
                return null;
            }
            PlayerTexutreChache cache = null;
            if (this.mPlayerTextures.TryGetValue(openID, out cache))
            {
                return cache.Texture;
            }
            return null;
        }

        /// <summary>
        /// Tries the decoders in a fixed order and returns null if all of them fail: GIF first,
        /// then BMP when the data starts with "BM", then Unity's LoadImage. The array is never
        /// reassigned, despite the ref.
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
                    // The 4x4 RGB24 size is only a starting point, because LoadImage replaces the
                    // size and format with those of the decoded image.
                    Texture2D loaded = new Texture2D(4, 4, TextureFormat.RGB24, false);
                    if (loaded.LoadImage(data))
                        tex = loaded;
                }
            }
            return tex;
        }

        private void DownloadByID(WWWRequestHandle handler, string openID)
        {
            PlayerTexutreChache cache = null;
            // Ignores the response if the entry was removed meanwhile (for example by
            // ReleaseAllTextures) or if a texture was already stored.
            if (!mPlayerTextures.TryGetValue(openID, out cache) || cache.Texture != null)
            {
                return;
            }
            byte[] data = handler.RetainAsBytes();
            Texture2D tex = this.RetainTexture(ref data);

            string url = handler.url;
            string[] subUrls = url.Split('/');

            string md5Code = null;
            string lastPath = null;
            for (int i = subUrls.Length - 1; i >= 0; i--)
            {
                if (subUrls[i].Length == 32)
                {
                    md5Code = subUrls[i];
                    break;
                }
                if (lastPath == null || lastPath.Length < subUrls[i].Length)
                {
                    lastPath = subUrls[i];
                }
            }
            string fileName = (md5Code != null ? md5Code : lastPath);
            // The raw downloaded bytes are saved even when decoding produced no texture.
            Utility.SaveFile(PicPath, fileName, data);


            cache.Texture = tex;
            if (cache.WaitList != null)
            {
                for (int i = 0; i < cache.WaitList.Count; i++)
                {
                    UITexture uiTex = cache.WaitList[i];
                    if (uiTex != null)
                    {
                        uiTex.mainTexture = tex;

                        //怕外面没有激活UITexture
                        uiTex.enabled = false;
                        uiTex.enabled = true;
                    }                    
                }
                // Waiters are served once. Clearing the list and the callback keeps a later call
                // from notifying them again.
                cache.WaitList = null;
            }
            if (cache.LoadCallback != null)
            {
                cache.LoadCallback(tex, openID);
                cache.LoadCallback = null;
            }

            handler.Release();
        }

        /// <summary>
        /// Handles a failed download. Waiting widgets are only re-enabled and keep their current
        /// texture, and the callback receives null.
        /// </summary>
        private void DownloadByIDError(WWWRequestHandle handler, string openID)
        {
            ssLogger.LogWarning("url is {0}, url is {1}", handler.url, handler.error);
            PlayerTexutreChache cache = null;
            if (!mPlayerTextures.TryGetValue(openID, out cache))
            {
                return;
            }
            if (cache.WaitList != null)
            {
                for (int i = 0; i < cache.WaitList.Count; i++)
                {
                    UITexture uiTex = cache.WaitList[i];
                    if (uiTex != null)
                    {
                        uiTex.enabled = false;
                        uiTex.enabled = true;
                    }
                }
            }

            if (cache.LoadCallback != null)
            {
                cache.LoadCallback(null, openID);
                cache.LoadCallback = null;
            }

            // Removing the entry makes GetPortraitTexture return null for this id and makes any
            // later success response for it be ignored.
            mPlayerTextures.Remove(openID);

            handler.Release();
        }
        #endregion

        /// <summary>
        /// Drops every entry, including pending wait lists and callbacks. Downloads still running
        /// for those ids are then ignored when they finish.
        /// </summary>
        public void ReleaseAllTextures()
        {
            this.mPlayerTextures.Clear();
        }

        void OnFriendPortraitUrlUpdate(string openID, string url)
        {
            // Remove returns true only if the id was waiting, so each queued id triggers a single
            // request.
            if (mPortraitUrlWaitList.Remove(openID))
            {
                RequestTexture(openID, url);
            }
        }

        private void RequestTexture(string openID, string url)
        {
            // Ids longer than 5 characters get a platform-dependent suffix: "40" is appended
            // directly for the QQ platform, "/46" for any other.
            if (openID.Length > 5)
            {
                if (WgPlatform.Instance.LastLoginPaPlatform == WgPlatform.Platform.QqPlatid)
                {
                    url += "40";
                }
                else
                {
                    url += "/46";
                }
            }
            Singleton<WWWResourceFetcher>.Instance().RequestWWW(url, (handler)=>DownloadByID(handler, openID), (handler) => DownloadByIDError(handler, openID), ThreadPriority.Normal);
        }
    }   
}
