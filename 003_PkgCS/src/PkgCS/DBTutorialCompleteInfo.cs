/*
 * Holds a tutorial-progress record and converts it between its fields and a binary byte stream
 * through the tsf4g TDR buffer classes. pack writes the fields in a fixed order, and unpack reads
 * them back in that same order. load reads the same order without network byte-order conversion,
 * and it reads the flag array at its full 512 bytes. A version number cutVer decides which fields
 * enter the stream: each field guarded by a VERSION_ constant appears only when cutVer is at least
 * that constant, and on reading the absent ones are set to 0. The byte-array overloads check the
 * buffer and wrap it before handing off to the TdrWriteBuf or TdrReadBuf overloads, while
 * visualize renders every field as text.
 */
using System;
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;

namespace PkgCS
{
    //定义命名空间：PkgCS
    //定义类：DBTutorialCompleteInfo
    public class DBTutorialCompleteInfo : tsf4g_csharp_interface
    {
        //定义变量部分
        public int iTutorialProgress;

        /// <summary>
        /// Each VERSION_ constant is the schema version at which that field joined the layout.
        /// pack, unpack and load include the field only when the clamped cutVer is at least this
        /// value. With cutVer 30, for example, the fields at 8, 11 and 24 are present and those at
        /// 37 and above are left out.
        /// </summary>
        public static readonly UInt32 VERSION_ullFirstBuyCardInstanceId = (UInt32)(8);
        public static readonly UInt32 VERSION_bHidestageFirstUnlock = (UInt32)(11);
        public static readonly UInt32 VERSION_chFirstPvpFlag = (UInt32)(24);
        public static readonly UInt32 VERSION_bFirstUnLockHardMode = (UInt32)(37);
        public static readonly UInt32 VERSION_bFirstMonkeyPVPFlag = (UInt32)(117);
        public static readonly UInt32 VERSION_bFirstAntModeFlag = (UInt32)(201);
        public static readonly UInt32 VERSION_bFirstBossModeFlag = (UInt32)(209);
        public static readonly UInt32 VERSION_bFistProvingModeFlag = (UInt32)(233);
        public byte bTTreasureState;
        public ulong ullFirstBuyCardInstanceId;
        /// <summary>
        /// Number of leading szTutorialCompleteFlag entries that pack writes, unpack fills and
        /// visualize prints. As a byte it ranges 0 to 255, so with the array from the constructor
        /// it stays inside the 512 entries.
        /// </summary>
        public byte bCount;
        //定义数组szTutorialCompleteFlag的上限：512
        //定义数组szTutorialCompleteFlag的下限：0
        public byte[] szTutorialCompleteFlag;
        public byte bHidestageFirstUnlock;
        /// <summary>
        /// Signed, unlike the other flags, so it goes through writeInt8 and readInt8 rather than
        /// the UInt8 calls.
        /// </summary>
        public sbyte chFirstPvpFlag;
        public byte bFirstUnLockHardMode;
        public byte bFirstMonkeyPVPFlag;
        public byte bFirstAntModeFlag;
        public byte bFirstBossModeFlag;
        public byte bFistProvingModeFlag;
        public DBTutorialCompleteInfo()
        {
            // Sized at 512 because load reads exactly 512 bytes into it, while pack and unpack
            // touch only the first bCount entries. The array must hold at least bCount entries, or
            // those loops index past its end.
            szTutorialCompleteFlag = new byte[512];
        }

        //定义结构体的构造函数
        public ErrorType construct()
        {
            // Sets no fields and has no failure path, so it always reports success.
            ErrorType iRet = ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        //外部接口，传入需要进行存储的buffer内存以及长度以及cutver版本
        public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write buffer covers the first size bytes. Any write error ends the inner pack
            // immediately, and later fields are not written.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            ErrorType iRet = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success, so on failure the caller's usedSize
            // keeps its old value.
            if (ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                // At the full version 233, usedSize is 4+1+8+1+bCount+7 = 21+bCount bytes; with
                // bCount 3 that is 24.
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        //定义函数
        //@作用：获取类的信息到外部缓存内
        //@参数：
        //destBuf:输出缓冲区
        //@返回值：小于0表示失败，否则表示成功
        public ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or anything above CURRVERSION, means the newest layout, 233.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields go out in declaration order, and unpack and load read them in exactly this
            // order. Moving a write without moving its matching read shifts every later field.
            iRet = destBuf.writeInt32(iTutorialProgress);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bTTreasureState);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This 8-byte field appears only from version 8. Below that, the stream goes straight
            // from bTTreasureState to bCount.
            if (VERSION_ullFirstBuyCardInstanceId <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullFirstBuyCardInstanceId);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The count is written before the entries so that the reader knows how many flag bytes
            // follow.
            iRet = destBuf.writeUInt8(bCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Only the first bCount entries go out, one byte each; entries past bCount are not
            // written at all.
            for (int i = 0; i < (int)bCount; i++)
            {
                iRet = destBuf.writeUInt8(szTutorialCompleteFlag[i]);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The remaining flags are one byte each and are appended in ascending version order,
            // so a lower cutVer only drops bytes from the tail. For example, cutVer 117 writes the
            // first four flags and omits the Ant, Boss and Proving flags.
            if (VERSION_bHidestageFirstUnlock <= cutVer)
            {
                iRet = destBuf.writeUInt8(bHidestageFirstUnlock);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_chFirstPvpFlag <= cutVer)
            {
                iRet = destBuf.writeInt8(chFirstPvpFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_bFirstUnLockHardMode <= cutVer)
            {
                iRet = destBuf.writeUInt8(bFirstUnLockHardMode);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_bFirstMonkeyPVPFlag <= cutVer)
            {
                iRet = destBuf.writeUInt8(bFirstMonkeyPVPFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_bFirstAntModeFlag <= cutVer)
            {
                iRet = destBuf.writeUInt8(bFirstAntModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_bFirstBossModeFlag <= cutVer)
            {
                iRet = destBuf.writeUInt8(bFirstBossModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_bFistProvingModeFlag <= cutVer)
            {
                iRet = destBuf.writeUInt8(bFistProvingModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Reaching here means every write succeeded, so iRet is TDR_NO_ERROR.
            return iRet;
        }

        //定义反序列化函数
        public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Same buffer check as pack: null, empty, or a size beyond the array fails before any
            // read.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                 //容错处理
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when the inner unpack fails, so it then gives the number of
            // bytes consumed before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        //定义函数
        //@作用：将外部缓存的数据转换为类对象
        //@参数：
        //srcBuf:输入缓冲区
        //@返回值：小于0表示失败，否则表示成功
        public ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads mirror pack's write order and version checks. cutVer must match the value used
            // when packing, or every later field is read from the wrong offset.
            iRet = srcBuf.readInt32(ref iTutorialProgress);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bTTreasureState);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (VERSION_ullFirstBuyCardInstanceId <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullFirstBuyCardInstanceId);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                // Streams older than version 8 lack this field, so it is reset to 0 rather than
                // keeping whatever the object held before.
                ullFirstBuyCardInstanceId = 0;
            }

            // bCount from the stream decides how many flag bytes follow. Entries at index bCount
            // and above keep their previous contents.
            iRet = srcBuf.readUInt8(ref bCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for (int i = 0; i < (int)bCount; i++)
            {
                iRet = srcBuf.readUInt8(ref szTutorialCompleteFlag[i]);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Each version-gated flag below either reads one byte or is cleared to 0. After a
            // successful unpack, no gated field keeps a value from before the call.
            if (VERSION_bHidestageFirstUnlock <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bHidestageFirstUnlock);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bHidestageFirstUnlock = 0;
            }

            if (VERSION_chFirstPvpFlag <= cutVer)
            {
                iRet = srcBuf.readInt8(ref chFirstPvpFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                chFirstPvpFlag = 0;
            }

            if (VERSION_bFirstUnLockHardMode <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstUnLockHardMode);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstUnLockHardMode = 0;
            }

            if (VERSION_bFirstMonkeyPVPFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstMonkeyPVPFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstMonkeyPVPFlag = 0;
            }

            if (VERSION_bFirstAntModeFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstAntModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstAntModeFlag = 0;
            }

            if (VERSION_bFirstBossModeFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstBossModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstBossModeFlag = 0;
            }

            if (VERSION_bFistProvingModeFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFistProvingModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFistProvingModeFlag = 0;
            }

            return iRet;
        }

        //外部接口，从内存数据加载
        public ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Same buffer check as unpack, applied before the buffer is wrapped.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                 //容错处理
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            //加载，不进行网络序转换
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = load(ref srcBuf, cutVer);
            // As in unpack, usedSize is reported whether or not loading succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        //定义函数
        //@作用：外部直接加载，不进行网络序转换
        //@参数：
        //srcBuf:输入缓冲区,不进行网络序转换
        //cutVer: 版本裁减
        //@返回值：小于0表示失败，否则表示成功
        public ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Byte-order conversion is switched off on srcBuf before any field is read, so
            // multi-byte values such as iTutorialProgress and ullFirstBuyCardInstanceId are taken
            // without network-order conversion.
            srcBuf.disableEndian();
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iTutorialProgress);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bTTreasureState);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (VERSION_ullFirstBuyCardInstanceId <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullFirstBuyCardInstanceId);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                 //初始化成默认的版本取值
                ullFirstBuyCardInstanceId = 0;
            }

            // bCount is read here but does not limit the loop below.
            iRet = srcBuf.readUInt8(ref bCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, load always reads all 512 flag bytes. A full-version load therefore
            // consumes 4+1+8+1+512+7 = 533 bytes, whatever bCount says.
            for (int i = 0; i < 512; i++)
            {
                iRet = srcBuf.readUInt8(ref szTutorialCompleteFlag[i]);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The version-gated flags that follow are handled as in unpack: read when cutVer
            // reaches their version, otherwise set to 0.
            if (VERSION_bHidestageFirstUnlock <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bHidestageFirstUnlock);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bHidestageFirstUnlock = 0;
            }

            if (VERSION_chFirstPvpFlag <= cutVer)
            {
                iRet = srcBuf.readInt8(ref chFirstPvpFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                 //初始化成默认的版本取值
                chFirstPvpFlag = 0;
            }

            if (VERSION_bFirstUnLockHardMode <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstUnLockHardMode);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstUnLockHardMode = 0;
            }

            if (VERSION_bFirstMonkeyPVPFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstMonkeyPVPFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstMonkeyPVPFlag = 0;
            }

            if (VERSION_bFirstAntModeFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstAntModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstAntModeFlag = 0;
            }

            if (VERSION_bFirstBossModeFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFirstBossModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFirstBossModeFlag = 0;
            }

            if (VERSION_bFistProvingModeFlag <= cutVer)
            {
                iRet = srcBuf.readUInt8(ref bFistProvingModeFlag);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                bFistProvingModeFlag = 0;
            }

            return iRet;
        }

        //外部接口，打印结构内存信息
        public ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Text builds up in a fresh TdrVisualBuf, and buffer receives getVisualBuf() even when
            // rendering fails partway. In that case buffer holds the output up to the failing
            // field.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        //定义函数
        //@作用：将内存转换成可显示字符串
        //@参数：
        //destBuf:输出缓冲区
        //@返回值：小于0表示失败，否则表示成功
        public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            ErrorType iRet = ErrorType.TDR_NO_ERROR;

            // Integer fields print in decimal with {0:d}, and byte-sized ones as two hex digits.
            // Every field is printed regardless of version, since visualize takes no cutVer.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTutorialProgress]", "{0:d}", iTutorialProgress);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTTreasureState]", "0x{0:x2}", bTTreasureState);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFirstBuyCardInstanceId]", "{0:d}", ullFirstBuyCardInstanceId);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", bCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // printArray writes the array label with bCount as its length. The loop then appends
            // that many entries as two-digit hex, and the separator written afterwards closes the
            // array line.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTutorialCompleteFlag]", (long)bCount);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for (int i = 0; i < (int)bCount; i++)
            {
                iRet = destBuf.sprintf("0x{0:x2}", szTutorialCompleteFlag[i]);
                if (ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = destBuf.sprintf("{0}", separator);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHidestageFirstUnlock]", "0x{0:x2}", bHidestageFirstUnlock);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // chFirstPvpFlag is signed but uses the same two-digit hex format as the unsigned
            // flags.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chFirstPvpFlag]", "0x{0:x2}", chFirstPvpFlag);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstUnLockHardMode]", "0x{0:x2}", bFirstUnLockHardMode);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstMonkeyPVPFlag]", "0x{0:x2}", bFirstMonkeyPVPFlag);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstAntModeFlag]", "0x{0:x2}", bFirstAntModeFlag);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstBossModeFlag]", "0x{0:x2}", bFirstBossModeFlag);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFistProvingModeFlag]", "0x{0:x2}", bFistProvingModeFlag);
            if (ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Validates the buffer the same way as pack and unpack, wraps it, then defers to the
        /// overload below. An invalid buffer yields TDR_ERR_INVALID_BUFFER_PARAMETER instead of the
        /// overload's result.
        /// </summary>
        public ErrorType getSizeInfo(byte[] buffer,int size,ref  UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                 //容错处理
                return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            ErrorType iRet = getSizeInfo(srcBuf ,ref  sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo,
        /// so callers cannot get a size prefix from this type.
        /// </summary>
        public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)                
        {   return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer. CURRVERSION equals the highest
        /// field version, 233, so a stream at the current version contains every field.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)(1);
        public static readonly UInt32 CURRVERSION = (UInt32)(233);
    }
}
