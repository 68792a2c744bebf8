/*
 * Holds one skill entry, a one-byte bIndex and a two-byte wLevel, and serialises it for the
 * card-skill request and reply classes. Those classes keep arrays of these entries and call the
 * buffer-level pack, unpack, load and visualize once per element with a shared buffer. The
 * byte-array overloads validate and wrap a caller array, then defer to the buffer overloads, which
 * handle the fields in the fixed order bIndex then wLevel, 3 bytes per entry. A failed version
 * check here returns TDR_ERR_INVALID_VERSION.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSCardSkillLevelInfo : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so after clamping every cutVer ends as 1 and the version check
        /// never rejects.
        /// </summary>
        public static readonly uint  BASEVERSION = 1;
        public static readonly uint  CURRVERSION = 1;
        public byte  bIndex;
        public ushort  wLevel;
        public CSCardSkillLevelInfo()
        {
        }
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        /// <summary>
        /// Rejects a null or empty array or a size past the array's end. On success, swaps in the
        /// write buffer's begin pointer and sets usedSize, e.g. 3 for a standalone entry; on
        /// failure both stay untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Treats 0 or anything above CURRVERSION as the current version: 0 becomes 1 and 9
            // becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            // bIndex goes first, and readers must take the same 1-byte-then-2-byte order. The
            // first failed write is returned at once.
            iRet = destBuf.writeUInt8(bIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt16(wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
 
        return iRet;
        }
        
        /// <summary>
        /// usedSize is set from the read buffer even when decoding fails, and bIndex may already be
        /// overwritten if only the wLevel read failed.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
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
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            iRet = srcBuf.readUInt8(ref bIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Matches unpack field for field but first calls disableEndian on the caller's srcBuf.
        /// When this is reached from a parent load, the parent has already made the same call on
        /// that buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
            }
            iRet = srcBuf.readUInt8(ref bIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
                 
            // bIndex prints as two hex digits, e.g. 5 gives 0x05 and 200 gives 0xc8, while wLevel
            // prints in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIndex]", "0x{0:x2}", bIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", wLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the array after the length checks, but the inner overload always returns
        /// TDR_ERR_ERROR_CONVERT_TYPE and never sets sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_ERROR_CONVERT_TYPE;
        }
    }
}
