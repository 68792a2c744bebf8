/*
 * Holds a record of two 16-bit and two 32-bit unsigned fields and moves it between the TDR
 * library's byte buffers and a readable text dump. Each byte-array method checks the array, wraps
 * it in a TdrWriteBuf or TdrReadBuf and calls the overload of the same name. That overload
 * normalizes cutVer and then writes or reads the four fields in one fixed order, stopping at the
 * first error. Bytes produced by pack are read back by unpack, or by load, which differs only in
 * calling disableEndian on the read buffer first. The only state is the four public fields, which
 * the reading overloads overwrite in place.
 */
using System;
namespace RESINFO
{
    /// <summary>
    /// Declared as a tsf4g_csharp_interface, so instances can be handled through that interface
    /// type alongside other record classes.
    /// </summary>
    public class ResPvpKingRankAwardConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// wStartRank and wEndRank are 16-bit, so each holds 0 to 65535; nothing here checks that
        /// the start is not above the end.
        /// </summary>
        public UInt16 wStartRank;
        public UInt16 wEndRank;
        /// <summary>
        /// Written and read third and fourth, after both 16-bit fields.
        /// </summary>
        public UInt32 dwMonthAward;
        public UInt32 dwDailyAward;

        /// <summary>
        /// Every method that takes cutVer maps 0, or anything above CURRVERSION, to CURRVERSION,
        /// and returns TDR_ERR_SET_VERSION_FAILED if the result is below BASEVERSION.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;

        public ResPvpKingRankAwardConfig()
        {
        }
        /// <summary>
        /// Does no work and always returns TDR_NO_ERROR; the fields keep the C# default of 0 until
        /// they are set or read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return __ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size beyond the array's length. A size that is
            // only too small for the record passes here, and any error from the writes below is
            // returned as is.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.pack(ref destBuf, cutVer);
            if (__ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only on success are buffer and usedSize replaced; on any error both keep what
                // the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
            UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 or 7 becomes CURRVERSION, 1. Because both constants are 1, every
            // input ends as 1, so the check below passes and cutVer has no further effect on what
            // is written.
            if (cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
            }
            // Only the values are written, with no names or lengths, and unpack and load read them
            // back in this same order. Reordering or retyping a field here without changing both
            // readers shifts every later field.
            __ret = destBuf.writeUInt16(this.wStartRank);
            // The first failing write's error is returned and the remaining fields are not
            // written.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = destBuf.writeUInt16(this.wEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = destBuf.writeUInt32(this.dwMonthAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = destBuf.writeUInt32(this.dwDailyAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}

            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when unpacking fails, so the caller can see how
            // far reading got.
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
            }
            // Each read stores straight into its field. A failure midway leaves the earlier fields
            // with new values and the later ones unchanged.
            __ret = srcBuf.readUInt16(ref this.wStartRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = srcBuf.readUInt16(ref this.wEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = srcBuf.readUInt32(ref this.dwMonthAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = srcBuf.readUInt32(ref this.dwDailyAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}

            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            UInt32 cutVer)
        {
            // This call comes before the version check, so it runs even when the version is
            // rejected. Apart from it, load reads exactly as unpack does.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
            }
            __ret = srcBuf.readUInt16(ref this.wStartRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = srcBuf.readUInt16(ref this.wEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = srcBuf.readUInt32(ref this.dwMonthAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = srcBuf.readUInt32(ref this.dwDailyAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}

            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            Char separator)
        {
            // A fresh TdrVisualBuf is used on each call. buffer receives its text even when a
            // field fails to print, so the string may hold only the fields printed before the
            // failure.
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
            int indent,
            Char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed under its bracketed name with its value in decimal, so
            // wStartRank 3 prints as 3. indent and separator are passed through unchanged.
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,
                                                             indent,
                                                             separator,
                                                             "[wStartRank]",
                                                             "{0:d}", this.wStartRank);
            // Printing stops at the first failure and returns that error.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,
                                                             indent,
                                                             separator,
                                                             "[wEndRank]",
                                                             "{0:d}", this.wEndRank);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,
                                                             indent,
                                                             separator,
                                                             "[dwMonthAward]",
                                                             "{0:d}", this.dwMonthAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,
                                                             indent,
                                                             separator,
                                                             "[dwDailyAward]",
                                                             "{0:d}", this.dwDailyAward);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
                                                                 Int32 size,
                                                                 ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,
                                                                                  size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.getSizeInfo(srcBuf,
                                                                       ref sizeInfo);
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                                 ref UInt32 sizeInfo)
        {
            // Always returns this code without reading srcBuf or setting sizeInfo. A buffer that
            // passes the other overload's check still ends here, and sizeInfo keeps the caller's
            // value.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_SIZEINFO;
        }
    }

}
