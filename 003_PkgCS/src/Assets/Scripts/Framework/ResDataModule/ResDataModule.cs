/*
 * Loads binary data tables from the Databin asset folder and undoes a per-byte XOR scramble on
 * them. It turns each table into an array of records by reading a TResHeadAll header for the
 * record count, then calling each record type's two-parameter load or unpack method, found by
 * reflection, once per record. The write side runs the same steps in reverse with pack and returns
 * bytes or writes files under Application.dataPath; EncryptBin and EncryptAllBins apply the same
 * XOR to files on disk. GetTdrData and GetBytesData can register one callback per file name, which
 * UpdateTdrData later calls with the reloaded bytes. Font byte arrays are kept in a separate
 * dictionary filled by a loader callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Assets.Scripts.Common;
using tsf4g_tdr_csharp;
using UnityEngine;
using System.Reflection;
using GameRes.Common;

namespace Assets.Scripts.Framework.ResDataModule
{
    public class ResDataModule : Singleton<ResDataModule>
    {
        public delegate void DataUpdatedDelegate(byte[] data);
        /// <summary>
        /// Static switch shared by all instances: when true, GetBytes undoes the XOR on every byte
        /// array it reads, and EncryptBin applies the XOR to files on disk.
        /// </summary>
        private static bool bEncryptBin = true;
        #region 属性
        /// <summary>
        /// Guards Initialize so the dictionaries are created only once; later calls keep existing
        /// entries.
        /// </summary>
        private bool Inited = false;
        /// <summary>
        /// 数据bin文件字典
        /// </summary>
        private Dictionary<string, byte[]> _globalDataBins;
        /// <summary>
        /// Grows by the length of every byte array GetBytes reads from storage, so the same file
        /// read twice is counted twice; cache hits add nothing.
        /// </summary>
        private int _dataBinTotalSize = 0;     //缓存的Bin总的大小

        /// <summary>
        /// 字体Res文件的字典
        /// </summary>
        private Dictionary<string, byte[]> _fontDataRes;
        private int _fontBinTotalSize = 0;
        /// <summary>
        /// Maps a file name to the single callback registered for it; the first registration wins
        /// because both registering methods skip names already present.
        /// </summary>
        private Dictionary<string, DataUpdatedDelegate> _dataUpdateDic;
        #endregion


        /// <summary>
        /// Called from the constructor, so every dictionary exists before any other member runs;
        /// calling it again does nothing.
        /// </summary>
        public void Initialize()
        {
            if (false == Inited)
            {
                _globalDataBins = new Dictionary<string, byte[]>();
                _fontDataRes = new Dictionary<string, byte[]>();
                _dataUpdateDic= new Dictionary<string, DataUpdatedDelegate>();
                _dataBinTotalSize = 0;
                _fontBinTotalSize = 0;
                Inited = true;
            }
        }

        public ResDataModule()
        {
            Initialize();
        }

        /// <summary>
        /// 把Bin解析成tdr结构数据，可以直接转换成某个类型的数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="file"></param>
        /// <returns></returns>
        public T[] UnpackTdrData<T>(string file) where T : new()
        {
            // GetBytes returns null for a null name, a failed read or a thrown exception, and that
            // null is passed straight back to the caller.
            byte[] bytes = GetBytes(file);
            if (null == bytes) return null;

            return UnpackTdrData<T>(bytes);
        }

        public T[] UnpackTdrData<T>(byte[] byteData) where T : new()
        {
            // The header and every record are read in turn from this one buffer.
            TdrReadBuf tdrReadBuf = new TdrReadBuf(ref byteData, byteData.Length);

            // Endian handling is turned off before the header is read, matching WriteTdrData,
            // which turns it off before saving its header.
            tdrReadBuf.disableEndian();

            TResHeadAll resHeadAll = new TResHeadAll();

            resHeadAll.load(ref tdrReadBuf);


            // The header's iCount sets the number of records; a header count of 0 gives an empty
            // array and no reflection calls.
            int size = resHeadAll.mHead.iCount;
            T[] result = new T[size];


            // If T declares no public instance unpack method with two parameters, GetMethod
            // returns null and the first Invoke throws; with a count of 0 no Invoke runs, so no
            // error occurs.
            MethodInfo unpackMethod = GetMethod<T>("unpack", 2);
            
            // One argument array serves every record, so each call receives the same buffer object
            // and picks up where the previous record ended; the second argument is always 0.
            object[] objects = new object[] 
            {
                tdrReadBuf,
                (uint)0
            };
            
            for (int p = 0; p < size; p++)
            {
                result[p] = new T();
                unpackMethod.Invoke(result[p], objects);
            }

            return result;
        }

        /// <summary>
        /// Reads the file through GetBytes. The callback therefore receives the unscrambled bytes.
        /// </summary>
        public void UpdateTdrData(string fileName)
        {
            // The string overload passes bytes already read, so the two-argument overload skips
            // its own cache removal and reload.
            if (null == fileName) return;
            byte[] data = null;
            if (data == null)
            {
                data = GetBytes(fileName);
            }

            UpdateTdrData(fileName, data);
        }

        public void UpdateTdrData(string file, byte[] data)
        {
            if (data == null)
            {
                // When no bytes are supplied, the cached entry is dropped before GetBytes runs, so
                // the reload reads from storage instead of returning the old cached array.
                if (_globalDataBins.ContainsKey(file))
                {
                    _globalDataBins.Remove(file);
                }

                data = GetBytes(file);
            }
            DataUpdatedDelegate del = null;
            // Files with no registered callback still get reloaded, but nothing is notified; a
            // null result from GetBytes is passed to the callback as null.
            if (_dataUpdateDic.TryGetValue(file, out del))
            {
                if (null != del)
                {
                    del(data);
                }
            }
        }
        public T[] GetTdrData<T>(string file,DataUpdatedDelegate dataUpdatedDelegate = null) where T : new()
        {
            byte[] bytes = GetBytes(file);
            // The callback is registered only after the bytes load, so a missing file leaves no
            // registration; GetBytesData, by contrast, registers before loading.
            if (null == bytes) return null;
            if(null!=dataUpdatedDelegate && !_dataUpdateDic.ContainsKey(file))
            {
                _dataUpdateDic.Add(file, dataUpdatedDelegate);
            }
            return GetTdrData<T>(bytes);
        }
        /// <summary>
        /// 获取二进制数据
        /// </summary>
        /// <param name="file"></param>
        /// <param name="dataUpdatedDelegate"></param>
        /// <returns></returns>
        public byte[] GetBytesData(string file, DataUpdatedDelegate dataUpdatedDelegate)
        {
            if (null != dataUpdatedDelegate && !_dataUpdateDic.ContainsKey(file))
            {
                _dataUpdateDic.Add(file, dataUpdatedDelegate);
            }
            return GetBytes(file);
        }
        private MethodInfo GetMethod<T>(string name, int paramCount)
        {
            Type type = typeof(T);
            // DeclaredOnly limits the search to methods declared on T itself, so a matching method
            // inherited from a base type is not found.
            MethodInfo[] methodInfos = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            MethodInfo unpackMethod = null;

            for (int p = 0; p < methodInfos.Length; p++)
            {
                MethodInfo methodInfo = methodInfos[p];
                ParameterInfo[] parametersInfos = methodInfo.GetParameters();
                if (methodInfo.Name == name &&
                    parametersInfos.Length == paramCount)
                {
                    unpackMethod = methodInfo;
                    break;
                }
            }

            // Returns the first method whose name and parameter count match, or null if none does.
            return unpackMethod;
        }
        /// <summary>
        /// 把Bin解析成tdr结构数据，可以直接转换成某个类型的数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="byteData"></param>
        /// <returns></returns>
        public T[] GetTdrData<T>(byte[] byteData) where T : new()
        {
            TdrReadBuf tdrReadBuf = new TdrReadBuf(ref byteData, byteData.Length);

            tdrReadBuf.disableEndian();

            TResHeadAll resHeadAll = new TResHeadAll();

            resHeadAll.load(ref tdrReadBuf);


            int size = resHeadAll.mHead.iCount;
            // Same steps as UnpackTdrData except that records are read with the type's
            // two-parameter load method instead of unpack.
            MethodInfo unpackMethod = GetMethod<T>("load", 2);
            object[] objects = new object[] 
            {
                tdrReadBuf,
                (uint)0
            };
            // Logs the record count from the header on every call.
            Debug.Log(size);
            T[] result = new T[size];
            for (int p = 0; p < size; p++)
            {
                result[p] = new T();
                unpackMethod.Invoke(result[p], objects);
            }

            return result;
        }

        /// <summary>
        /// 对于不带头的进行解析
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="byteData"></param>
        /// <returns></returns>
        public T GetTdrDataNoHead<T>(byte[] byteData) where T : new()
        {
            // Unlike the headed readers, no TResHeadAll is read and disableEndian is not called,
            // so the whole buffer is read as a single record of type T.
            TdrReadBuf tdrReadBuf = new TdrReadBuf(ref byteData, byteData.Length);


            Type type = typeof(T);
            MethodInfo[] methodInfos = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            MethodInfo unpackMethod = null;
            for (int p = 0; p < methodInfos.Length; p++)
            {
                MethodInfo methodInfo = methodInfos[p];
                ParameterInfo[] parametersInfos = methodInfo.GetParameters();
                if (methodInfo.Name == "unpack" &&
                    parametersInfos.Length == 2)
                {
                    unpackMethod = methodInfo;
                    break;
                }
            }

            object[] objects = new object[] 
            {
                tdrReadBuf,
                (uint)0
            };

            // If T has no two-parameter unpack method, unpackMethod stays null and this Invoke
            // throws.
            T ret = new T();
            unpackMethod.Invoke(ret, objects);
            return ret;
        }

        /// <summary>
        /// 把tdr数据转换成byte数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="tdrTypeObj"></param>
        /// <returns></returns>
        public byte[] WriteTdrData<T>(T[] tdrTypeObj)
        {
            // The write buffer starts at 2 MB (1024 × 1024 × 2 = 2,097,152 bytes).
            TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(1024 * 1024 * 2);
            tdrWriteBuf.disableEndian();

            TResHeadAll resHeadAll = new TResHeadAll();
            // The header count is set from the array length so that the readers later build an
            // array of the same size; a null array throws here.
            resHeadAll.mHead.iCount = tdrTypeObj.Length;

            // The header is saved before any record, which is the order GetTdrData and
            // UnpackTdrData expect when reading.
            resHeadAll.save(ref tdrWriteBuf);

            Type type = typeof(T);
            MethodInfo[] methodInfos = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            MethodInfo unpackMethod = null;
            for (int p = 0; p < methodInfos.Length; p++)
            {
                MethodInfo methodInfo = methodInfos[p];
                ParameterInfo[] parametersInfos = methodInfo.GetParameters();
                if (methodInfo.Name == "pack" &&
                    parametersInfos.Length == 2)
                {
                    unpackMethod = methodInfo;
                    break;
                }
            }
            object[] objects = new object[]
                                   {
                                       tdrWriteBuf,
                                       (uint) 0
                                   };

            for (int p = 0; p < tdrTypeObj.Length; p++)
            {
                unpackMethod.Invoke(tdrTypeObj[p], objects);
            }

            // Only the used part of the buffer is copied out, so the returned array is exactly as
            // long as the header plus the packed records.
            int length = tdrWriteBuf.getUsedSize();
            byte[] toReturn = new byte[length];
            System.Buffer.BlockCopy(tdrWriteBuf.getBeginPtr(), 0, toReturn, 0, length);
            return toReturn;
        }


        // 无头的
        public byte[] WriteTdrDataNoHead<T>(T tdrTypeObj)
        {
            // No header is written and disableEndian is not called, matching GetTdrDataNoHead,
            // which reads without a header.
            TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(1024 * 1024 * 2);

            Type type = typeof(T);
            MethodInfo[] methodInfos = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            MethodInfo unpackMethod = null;
            for (int p = 0; p < methodInfos.Length; p++)
            {
                MethodInfo methodInfo = methodInfos[p];
                ParameterInfo[] parametersInfos = methodInfo.GetParameters();
                if (methodInfo.Name == "pack" &&
                    parametersInfos.Length == 2)
                {
                    unpackMethod = methodInfo;
                    break;
                }
            }
            object[] objects = new object[]
                                   {
                                       tdrWriteBuf,
                                       (uint) 0
                                   };

            unpackMethod.Invoke(tdrTypeObj, objects);

            int length = tdrWriteBuf.getUsedSize();
            byte[] toReturn = new byte[length];
            System.Buffer.BlockCopy(tdrWriteBuf.getBeginPtr(), 0, toReturn, 0, length);
            return toReturn;
        }


        public void WriteTdrData<T>(string fileRelativePath, string fileName, T[] tdrTypeObj)
        {

            var byteData = WriteTdrData(tdrTypeObj);

            // Paths are built under Application.dataPath; for example, a relative path "Out" with
            // file "a.bin" gives dataPath + "/Out/a.bin".
            string fileNameTmp = string.Format("{0}/{1}", Application.dataPath, fileRelativePath);

            try
            {
                // Missing folders are created first; serialization runs outside the try, so its
                // exceptions reach the caller, while only directory and file errors are caught.
                if (!Directory.Exists(fileNameTmp))
                    Directory.CreateDirectory(fileNameTmp);
                File.WriteAllBytes(fileNameTmp + "/" + fileName, byteData);
            }
            catch (Exception e)
            {
                // Write failures are only logged as warnings, so the caller gets no sign that
                // nothing was written.
                ssLogger.LogWarning(e.ToString());
            }
        }

        public void WriteTdrDataNoHead<T>(string fileRelativePath, string fileName, T tdrTypeObj)
        {

            var byteData = WriteTdrDataNoHead(tdrTypeObj);

            string fileNameTmp = string.Format("{0}/{1}", Application.dataPath, fileRelativePath);

            try
            {
                if (!Directory.Exists(fileNameTmp))
                    Directory.CreateDirectory(fileNameTmp);
                File.WriteAllBytes(fileNameTmp + "/" + fileName, byteData);
            }
            catch (Exception e)
            {
                ssLogger.LogWarning(e.ToString());
            }
        }

        #region 库途径

        private static string GetTdrDataPath(string fileName)
        {
            string asset_path = null;
            // The name is resolved under "Databin/" through ResCommon, which may return a file
            // URL.
            asset_path = ResCommon.GetLatestAssetPath(string.Format("Databin/{0}", fileName));

            if (Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer)
            {
                if (asset_path.Contains("file:///"))
                    asset_path = asset_path.Replace("file:///", "");

                if (asset_path.Contains("file://"))
                    asset_path = asset_path.Replace("file://", "");
            }

            
            return asset_path;
        }

        public byte[] GetBytes(string fileName)
        {
            if (null == fileName) return null;
            byte[] data = null;


            // A cached array is returned as it is, without the XOR pass below and without adding
            // to the size total.
            if (null != _globalDataBins && _globalDataBins.TryGetValue(fileName, out data))
            {
                return data;
            }

            if (data == null)
            {
                try
                {
                    string realFileName = GetTdrDataPath(fileName);
                    // In the Windows editor the file is read directly; on every other platform it
                    // goes through WWW, because the path may be a URL.
                    if (Application.platform == RuntimePlatform.WindowsEditor)
                        data = File.ReadAllBytes(realFileName);
                    else
                    {
                        WWW www = new WWW(realFileName);
                        // Spins until the request finishes, so the calling thread is blocked for
                        // the whole download.
                        while (!www.isDone)
                        {
                        }

                        // A request that ends with an error gives null instead of partial bytes.
                        data = www.error == null ? www.bytes: null;
                    }


                }
                catch (Exception)
                {

                    // Any exception from path lookup or reading is treated as a missing file and
                    // results in null.
                    data = null;

                }
            }

            if (null == data)
            {
                return null;
            }

            if (bEncryptBin)
            {
                for (int k = 0; k < data.Length; ++k)
                {
                    // Each byte is XORed with (array length + index), and the cast keeps only the
                    // low 8 bits. For a 3-byte array, the bytes are XORed with 3, 4 and 5; for a
                    // 300-byte array, byte 0 is XORed with 300, whose low byte is 44. The length
                    // does not change, so running this twice gives back the original bytes; that
                    // is why EncryptBin and GetBytes use the same formula.
                    int temp = data[k] ^ (data.Length + k);
                    data[k] = (byte)temp;
                }
            }

            // Only bytes read from storage reach this line, so the total counts loaded bytes, not
            // cached ones.
            _dataBinTotalSize += data.Length;

            return data;
        }

        public void PreLoadFont()
        {
        }
        public void PreLoadGlobalDataBins()
        {
        }

        /// <summary>
        /// 加密某个路径下的所有bin
        /// </summary>
        public static void EncryptAllBins()
        {
            if (bEncryptBin)
            {
                // Only files directly inside StreamingAssets/Databin are processed; subfolders are
                // not searched.
                string url = UnityEngine.Application.streamingAssetsPath + "/Databin";
                DirectoryInfo d = new DirectoryInfo(url);
                FileInfo[] fs = d.GetFiles();
                foreach (FileInfo f in fs)
                {
                    // The extension comparison is case-sensitive, so ".BIN" files are skipped.
                    if (f.Extension == ".bin")
                    {
                        EncryptBin(f.FullName);
                    }
                }
            }
        }

        public static void EncryptBin(string fileName)
        {
            if (bEncryptBin)
            {
                // Each call XORs the file in place, so running EncryptAllBins twice over the same
                // folder restores the original files.
                byte[] data = System.IO.File.ReadAllBytes(fileName);
                if (data != null)
                {
                    for (int k = 0; k < data.Length; ++k)
                    {
                        int temp = data[k] ^ (data.Length + k);
                        data[k] = (byte)temp;
                    }
                    // The old file is deleted and then rewritten with the XORed bytes, which keep
                    // the same length.
                    if (System.IO.File.Exists(fileName))
                    {
                        System.IO.File.Delete(fileName);
                    }
                    System.IO.File.WriteAllBytes(fileName, data);
                }
            }
        }

        public void UnloadGlobalDataBin(string resourceName)
        {
            // The null check is needed because Dictionary.Remove throws on a null key; removing a
            // name that is not present does nothing.
            if (null == resourceName) return;
            _globalDataBins.Remove(resourceName);
        }

        void OnTrueTypeFontLoaded(ResourceLoader.Type type, string resourceName, object o)
        {
            if (null == o) return;
            byte[] byteData = (byte[])o;
            // Only the first load of each font name is stored and counted toward
            // _fontBinTotalSize; later loads of the same name are ignored.
            if (false == _fontDataRes.ContainsKey(resourceName))
            {
                _fontBinTotalSize += byteData.Length;
                _fontDataRes.Add(resourceName, byteData);
            }
        }

        public byte[] GetFontBinary(string ttfFileName)
        {
            // Returns null for a font that was never loaded rather than throwing.
            if (false == _fontDataRes.ContainsKey(ttfFileName))
            {
                return null;
            }

            return _fontDataRes[ttfFileName];
        }

        #endregion  //库途径
    }
}
