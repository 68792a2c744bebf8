/*
 * Serializes a mail's user data as a 32-bit type tag followed by a tagged union payload, using the
 * tsf4g TDR buffer classes. Each of pack, unpack and load has an array overload that checks the
 * buffer and wraps it, then calls a buffer-object overload that does the work. The object
 * overloads clamp cutVer into 1..88 and handle iType first. They then pass iType as the selector
 * to mailuserdataunion, so the union writes or reads only the branch that tag names. iType and the
 * matching union branch must agree before pack, and unpack or load fill both in that same order.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class MailUserData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Type tag written ahead of the payload. Its value, widened to long, chooses which union
        /// branch is packed, unpacked, loaded or printed: 0 to 7 pick a branch, and any other value
        /// picks none.
        /// </summary>
        public  Int32 iType;
        /// <summary>
        /// Created empty by the constructor, with every branch field null. The branch named by
        /// iType must be assigned or constructed before pack, or pack returns TDR_ERR_ARG_IS_NULL.
        /// </summary>
        public  mailuserdataunion stMailuserdataunion;
        /// <summary>
        /// Range of schema versions accepted as cutVer. pack, unpack and load clamp any value
        /// outside 1..88 into it before use.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 88;
        public MailUserData()
        {
            stMailuserdataunion = new mailuserdataunion();
        }
        /// <summary>
        /// Returns TDR_NO_ERROR without touching iType or the union. It does not call the union's
        /// construct.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping the
        /// first size bytes for writing. buffer and usedSize are written back only on success, so
        /// on failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer so that 0 or anything above 88 becomes 88, which makes 0 mean the
            // current version. For example, 100 becomes 88 and 50 stays 50, so cutVer always ends
            // in 1..88.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The tag goes first because a reader needs it to choose the union branch before it
            // reaches the payload bytes.
            iRet = destBuf.writeInt32(iType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            long stmailuserdataunion_selector = iType;
            iRet = stMailuserdataunion.pack(stmailuserdataunion_selector, ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;

        }
        /// <summary>
        /// Unlike pack, this sets usedSize from the reader even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iType is overwritten from the stream before the union is read, so the union is
            // decoded with the freshly read tag rather than the old value.
            iRet = srcBuf.readInt32(ref iType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            long stmailuserdataunion_selector = iType;
            iRet = stMailuserdataunion.unpack(stmailuserdataunion_selector, ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Same buffer checks as unpack. usedSize is likewise set whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Differs from unpack only by calling disableEndian on the read buffer before any read
            // and by using the union's load path. The union's load calls disableEndian again on
            // the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            long stmailuserdataunion_selector = iType;
            iRet = stMailuserdataunion.load(stmailuserdataunion_selector, ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints iType as a decimal, then a header line for the union, then the fields of the
            // branch that iType selects.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMailuserdataunion]", true);
            if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            long stmailuserdataunion_selector = iType;
            // A negative indent is passed down unchanged; otherwise the branch is nested one level
            // deeper, so indent 2 prints its fields at 3.
            if (0 > indent)
            {
                iRet = stMailuserdataunion.visualize(stmailuserdataunion_selector, ref destBuf, indent, separator);
            }
            else
            {
                iRet = stMailuserdataunion.visualize(stmailuserdataunion_selector, ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// The buffer checks still run first, so a bad array yields
        /// TDR_ERR_INVALID_BUFFER_PARAMETER and a good one reaches the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and leaves both sizeInfo and srcBuf
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
