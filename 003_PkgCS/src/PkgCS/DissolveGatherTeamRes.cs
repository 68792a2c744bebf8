/*
 * Serializes a reply of two fields, chTroopPos and nResult, to and from the TDR binary form, and
 * prints it as text for debugging. The byte-array overloads validate the buffer and wrap it in a
 * TdrWriteBuf or TdrReadBuf. The buffer overloads then normalise cutVer and handle the two fields
 * in a fixed order: a signed byte, then a signed 16-bit value. load matches unpack except that it
 * calls disableEndian on the read buffer first. getSizeInfo never yields a size.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    // 解散招募队伍回复
    public class DissolveGatherTeamRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// With both versions at 1, any cutVer is normalised to 1, and the same two fields are
        /// always packed.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public SByte chTroopPos; //队伍位置
        /// <summary>
        /// Written after chTroopPos as a two-byte signed value, which makes the packed reply 3
        /// bytes in total.
        /// </summary>
        public Int16 nResult; //结果

        public DissolveGatherTeamRes()
        {
        }
        /// <summary>
        /// Does no work and always reports success, so fields keep their defaults of 0 unless the
        /// caller set them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }
        /// <summary>
        /// A null or empty buffer, or a size larger than the array, is rejected up front. buffer
        /// and usedSize change only on success.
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
            // 0 and any value above CURRVERSION both map to the current version; for example,
            // cutVer 0 and cutVer 7 each become 1.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_FOR_NET_PACKAGE_FAIL;
            }

            // The field order here, chTroopPos then nResult, must match unpack and load; swapping
            // them would misread the 3-byte reply.
            nRet = destBuf.writeInt8(chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // If this write fails, chTroopPos has already been written to destBuf, and the error
            // is returned without undoing it.
            nRet = destBuf.writeInt16(nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// usedSize is taken from the read buffer even when unpacking fails, which reports how far
        /// reading got.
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

            // Reads in the same order that pack writes. If this read fails, the method returns
            // before reading nResult, which keeps its previous value.
            nRet = srcBuf.readInt8(ref chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readInt16(ref nResult);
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
        /// Follows exactly the same steps as unpack, after first calling disableEndian on srcBuf.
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

            nRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }


        /// <summary>
        /// buffer receives the visual text even if a field fails to print.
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
            // The signed byte is shown as two hex digits, so 5 prints as 0x05.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chTroopPos]", "0x{0:x2}", chTroopPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // nResult is printed in decimal, so -2 appears as -2 rather than in hex.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        // 获取数据区的内存大小信息     
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // After this length check, the call always ends with
            // TDR_ERR_SERVICE_UNSUPPORT_SIZEINFO from the inner overload, and sizeInfo is left
            // unchanged.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);
            return nRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SERVICE_UNSUPPORT_SIZEINFO;
        }
    }
}
