/*
 * Carries a reply made of an id, a result code, two counts and a nested
 * CombatGatherDetailListInfo, and converts it to and from the TDR binary form. The byte-array
 * overloads validate the buffer and wrap it in a TdrWriteBuf or TdrReadBuf before calling the
 * buffer overloads. Those write or read the four scalar fields in a fixed order, then delegate to
 * the nested object's pack, unpack or load with the same normalised cutVer. The constructor
 * creates the nested object, and every method then reaches it through that field. visualize prints
 * the scalars and then the nested object one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    // 获取招募详细信息协议返回
    public class GetGatherInfoDetailRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// With both versions at 1, every cutVer is normalised to 1 before the fields and the
        /// nested object are handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public UInt64 ullNewsId; //消息ID
        public Int16 nResult; //招募结果
        /// <summary>
        /// Each count is stored in one unsigned byte, giving a range of 0..255. No code here checks
        /// either count against the contents of the nested list.
        /// </summary>
        public byte bTotalContainHeroNum; //总包含英雄数量
        public byte bTotalContainPlayerNum; //总包含玩家数量
        /// <summary>
        /// Serialized after the four scalar fields; its own pack, unpack and load decide how many
        /// bytes it occupies.
        /// </summary>
        public CombatGatherDetailListInfo stCombatGatherDetailListInfo;

        /// <summary>
        /// The nested object is created here because pack, unpack, load and visualize call into it
        /// without a null check. Setting the field to null would make those calls throw.
        /// </summary>
        public GetGatherInfoDetailRes()
        {
            stCombatGatherDetailListInfo = new CombatGatherDetailListInfo();
        }
        /// <summary>
        /// Does no work and always reports success; it neither resets the scalar fields nor
        /// rebuilds the nested object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            return nRet;
        }
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
        /// updated only when the whole message, nested part included, packed successfully.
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
            // cutVer 0 or any value above CURRVERSION becomes the current version; for example,
            // cutVer 0 and cutVer 3 both become 1.
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_SET_VERSION_FOR_NET_PACKAGE_FAIL;
            }

            // The fixed header is 12 bytes: 8 for ullNewsId, 2 for nResult and 1 for each of the
            // two counts, in this order.
            nRet = destBuf.writeUInt64(ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeInt16(nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeUInt8(bTotalContainHeroNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = destBuf.writeUInt8(bTotalContainPlayerNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The nested object receives the normalised cutVer, which is 1 when the caller passed
            // 0, rather than the caller's raw value.
            nRet = stCombatGatherDetailListInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// usedSize is set from the read buffer whether unpacking succeeded or not.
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

            // Reads in the same order that pack writes. On a short buffer the method stops at the
            // first failing field, and the later fields, including the nested object, keep their
            // previous values.
            nRet = srcBuf.readUInt64(ref ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt8(ref bTotalContainHeroNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt8(ref bTotalContainPlayerNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The nested object is read last, starting right after the 12-byte header.
            nRet = stCombatGatherDetailListInfo.unpack(ref srcBuf, cutVer);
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
        /// Same order and version rules as unpack. It differs in calling disableEndian on srcBuf
        /// first and in using the nested object's load instead of its unpack.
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

            nRet = srcBuf.readUInt64(ref ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readInt16(ref nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt8(ref bTotalContainHeroNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = srcBuf.readUInt8(ref bTotalContainPlayerNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Uses the nested load rather than unpack, so the nested object goes through its own
            // load path too.
            nRet = stCombatGatherDetailListInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }


        /// <summary>
        /// buffer receives the visual text even when printing stops early on an error.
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
            // ullNewsId and nResult are printed in decimal.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", ullNewsId);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // The counts are printed as two hex digits, so 12 appears as 0x0c.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalContainHeroNum]", "0x{0:x2}", bTotalContainHeroNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalContainPlayerNum]", "0x{0:x2}", bTotalContainPlayerNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            // Prints the label line for the nested object before its own fields are appended.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCombatGatherDetailListInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }
            // A negative indent is passed on unchanged, while 0 or more is increased by one. So
            // indent 0 prints the nested fields at level 1, and -1 stays -1.
            if (0 > indent)
            {
                nRet = stCombatGatherDetailListInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                nRet = stCombatGatherDetailListInfo.visualize(ref destBuf, (indent + 1), separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
            {
                return nRet;
            }

            return nRet;
        }
        // 获取数据区的内存大小信息     
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // A buffer that passes this check still ends with TDR_ERR_SERVICE_UNSUPPORT_SIZEINFO
            // from the inner overload, and sizeInfo is not written.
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
