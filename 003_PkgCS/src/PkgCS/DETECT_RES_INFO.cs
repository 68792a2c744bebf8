/*
 * Serializes a three-field record, a type byte and two unsigned 32-bit counts, through the tdr
 * buffer classes, naming every library type by its full tsf4g_tdr_csharp path. As in the other
 * records, byte[] overloads check and wrap the array, then delegate to buffer overloads. Those
 * clamp the version and handle bResType, dwOwnRes and dwNotGetRes in that fixed order. Its error
 * codes differ from the other records: TDR_ERR_INVALID_PARAMETER for a bad array,
 * TDR_ERR_LESS_THEN_MIN_VERSION for a low version, and a not-supported code from getSizeInfo. No
 * constructor is declared, so the implicit one leaves all fields at zero.
 */
namespace PkgCS {

public class DETECT_RES_INFO : tsf4g_csharp_interface
{
      public byte bResType;        //POWER_TRAIN_POOL或者POWER_RESTORE
     public uint dwOwnRes;        //已有资源
     public uint dwNotGetRes;        //无法获取资源
      /// <summary>
      /// Both version constants are 1, so every cutVer that the clamping below accepts ends up as
      /// 1.
      /// </summary>
      public static readonly uint BASEVERSION = 1;

      public static readonly uint CURRVERSION = 1;

      /// <summary>
      /// Nothing to initialize; returns TDR_NO_ERROR and leaves the fields as they are.
      /// </summary>
      public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,
                                               int size,
                                               ref int usedSize,
                                               uint cutVer)
        {
            // A null or empty array, or a size larger than the array, returns
            // TDR_ERR_INVALID_PARAMETER, e.g. size 20 against a 9-byte array.
            if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // On failure the caller's buffer reference and usedSize are left untouched; on success
            // both are refreshed from the write buffer.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                                               uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // 0 selects the current version and anything newer is capped to it; e.g. cutVer 3
            // becomes 1.
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
            }

            // Each write returns its error at once and skips the rest; the order bResType,
            // dwOwnRes, dwNotGetRes must match unpack and load.
            iRet = destBuf.writeUInt8(bResType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwOwnRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwNotGetRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,
                                                int size,
                                                ref int usedSize,
                                                uint cutVer)
        {
            if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is copied from the reader even when unpack returns an error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
            }

            // Reads go straight into the fields, so if a later read fails, the fields already read
            // keep their new values and the fields after it are not touched.
            iRet = srcBuf.readUInt8(ref bResType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwOwnRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwNotGetRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
      public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,
                                               int size,
                                               ref int usedSize,
                                               uint cutVer)
        {
            if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                uint cutVer)
        {
            // The one difference from unpack: endian handling on the reader is switched off before
            // the three reads.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_VERSION;
            }

            iRet = srcBuf.readUInt8(ref bResType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwOwnRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwNotGetRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,
                                                    int indent,
                                                    char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is copied out even if printing stopped early, so buffer then holds whatever
            // destBuf gathered before the error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                                                   int indent,
                                                   char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The type byte prints as two hex digits, e.g. 3 as 0x03; the two counts print in
            // decimal.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResType]", "0x{0:x2}", bResType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOwnRes]", "{0:d}", dwOwnRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNotGetRes]", "{0:d}", dwNotGetRes);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
                                                     int size,
                                                     ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // The reader is built only so that this overload can be called; the overload below
            // returns without reading from it.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
      public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                     ref uint sizeInfo)
        {
            // Size information is not supported for this type, so every call that gets past the
            // buffer check returns this code and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNCTION_FOR_CURR_VERSION;
        }
};
}
