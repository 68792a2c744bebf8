/*
 * Serializes a one-field request holding a signed byte, chTroopPos, to and from the TDR binary
 * form, and prints it as text for debugging. Each byte-array overload checks the buffer, wraps it
 * in a TdrWriteBuf or TdrReadBuf and passes it to the matching buffer overload. That overload
 * normalises cutVer and then writes or reads the field. load takes the same path as unpack but
 * first calls disableEndian on the read buffer, and getSizeInfo reports that size information is
 * not supported.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    // 解散招募队伍请求
    public class DissolveGatherTeamReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer, and with both at 1 every
        /// normalised call is handled as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Occupies exactly one signed byte on the wire, so its range is -128..127.
        /// </summary>
        public SByte chTroopPos; //队伍位置

        public DissolveGatherTeamReq()
        {
        }
        /// <summary>
        /// Does no work and always reports success, so the fields keep their defaults or whatever
        /// the caller assigned.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before anything is
        /// written. buffer and usedSize are updated only when packing succeeds, so on failure the
        /// caller's usedSize is left as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION is treated as the current version: 0 becomes 1
            // and 5 becomes 1.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            // Versions below BASEVERSION are refused before any byte is written, so destBuf is not
            // partly filled.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_FOR_NET_PACKAGE_FAIL;
            }

            // This single byte is the whole payload, and unpack and load must read it at the same
            // position.
            nRet = destBuf.writeInt8(chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer whether or not unpacking succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_FOR_NET_PACKAGE_FAIL;
            }

            nRet = srcBuf.readInt8(ref chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Uses the same field order and version rules as unpack, and differs only in calling
        /// disableEndian on the read buffer before reading.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_FOR_NET_PACKAGE_FAIL;
            }

            nRet = srcBuf.readInt8(ref chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }


        /// <summary>
        /// The accumulated text is returned through buffer even when printing fails, so partial
        /// output is still handed back.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // chTroopPos is printed as two hex digits: 3 appears as 0x03 and -1 as 0xff.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chTroopPos]", "0x{0:x2}", chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        // 获取数据区的内存大小信息     
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // A buffer that passes this check still gets TDR_ERR_SERVICE_UNSUPPORT_SIZEINFO from
            // the inner overload, and sizeInfo is not written on either path.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
            return nRet;
        }
        /// <summary>
        /// Always returns the unsupported code without reading srcBuf or touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SERVICE_UNSUPPORT_SIZEINFO;
        }
    }
}
