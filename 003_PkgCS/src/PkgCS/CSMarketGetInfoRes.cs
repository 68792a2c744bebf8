/*
 * Holds a result code and up to 20 CSMarketOneInfo entries, and converts them to and from a byte
 * stream and a readable text dump. Each byte[] overload checks its array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the buffer overload. The buffer overload clamps
 * cutVer, then handles iResult, wMarketInfoCnt and the entries in that fixed order. pack, unpack
 * and visualize use only the first wMarketInfoCnt entries, while load reads all 20 slots. The
 * 20-slot array is created once in the constructor and refilled in place by every read.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    //集市信息协议
    public class CSMarketGetInfoRes : tsf4g_csharp_interface
    {

        /// <summary>
        /// First field on the wire, encoded as a 32-bit signed integer ahead of the count.
        /// </summary>
        public int iResult;

        /// <summary>
        /// Number of leading astMarketInfoList slots that pack, unpack and visualize use. Any value
        /// above 20 makes them return TDR_ERR_BIND_DATA_ARRAY_FAILED.
        /// </summary>
        public ushort wMarketInfoCnt;

        /// <summary>
        /// The fixed capacity of 20 matches the bound checks. Slots past wMarketInfoCnt keep
        /// whatever they held before, because unpack does not clear them.
        /// </summary>
        public CSMarketOneInfo[] astMarketInfoList;

        public CSMarketGetInfoRes()
        {
            // Every slot is filled up front, so unpack and load can call into an element without
            // creating it. The array itself is never resized afterwards.
            astMarketInfoList = new CSMarketOneInfo[20];

            for (int i = 0;i < 20;i++)
            {
                astMarketInfoList[i] = new CSMarketOneInfo();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack (
                                         ref byte[] buffer,
                                         int size,
                                         ref int usedSize,
                                         uint cutVer)
        {
            // A null or empty array, or a size larger than the array, fails before any buffer
            // object is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
            // usedSize is set only when packing succeeds; on failure it keeps the caller's value.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // With both version constants at 1, cutVer always ends up as 1: 0 becomes 1 and, for
            // example, 5 becomes 1. The BASEVERSION check below only matters if that constant is
            // raised.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = destBuf.writeInt32(this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = destBuf.writeUInt16(this.wMarketInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count has already been written when this check runs. On failure, the six bytes
            // of iResult and the count stay in destBuf.
            if (20 < this.wMarketInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_BIND_DATA_ARRAY_FAILED;
            }

            // Example: wMarketInfoCnt 3 encodes slots 0 to 2 after the six header bytes, and slots
            // 3 to 19 are not written at all.
            for (int i = 0; i < this.wMarketInfoCnt; i++)
            {
                 iRet = this.astMarketInfoList[i].pack(ref destBuf, cutVer);
                 if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported even when unpacking fails, showing how far reading got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt16(ref this.wMarketInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iResult and wMarketInfoCnt have already been overwritten by this point, so a
            // rejected count leaves this object partly updated.
            if (20 < this.wMarketInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_BIND_DATA_ARRAY_FAILED;
            }

            for (int i = 0; i < this.wMarketInfoCnt; i++)
            {
                iRet = this.astMarketInfoList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load differs from unpack by calling disableEndian on srcBuf first, and by the
            // fixed-length loop below.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS;
            }

            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            iRet = srcBuf.readUInt16(ref this.wMarketInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reads all 20 slots whatever wMarketInfoCnt says, and the count is not bounds-checked
            // here. The input must therefore hold 20 encoded entries.
            for (int i = 0; i < 20; i++)
            {
                iRet = this.astMarketInfoList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[wMarketInfoCnt]", "{0:d}", this.wMarketInfoCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // When this returns, iResult and the count have already been printed into destBuf.
            if (20 < this.wMarketInfoCnt)
            {
                return TdrError.ErrorType.TDR_ERR_BIND_DATA_ARRAY_FAILED;
            }

            for (int i = 0; i < this.wMarketInfoCnt; i++)
            {
                if(null == this.astMarketInfoList[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astMarketInfoList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed through unchanged. Otherwise nested entries go one
                // level deeper, for example indent 2 prints entries at 3.
                if (0 > indent)
                {
                    iRet = this.astMarketInfoList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astMarketInfoList[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(
                                              byte[] buffer,
                                              int size,
                                              ref uint sizeInfo)
        {
            // Checks size against the array length, then forwards to the overload below, whose
            // result is returned as is.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_LACK_OF_SIZEOF_INFO_FAILED without reading srcBuf or setting
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_LACK_OF_SIZEOF_INFO_FAILED;
        }

        /// <summary>
        /// cutVer is clamped against these two values at the start of every pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    };
}
