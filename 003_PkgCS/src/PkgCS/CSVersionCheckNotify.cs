/*
 * Carries a version-check reply made of an int status, two byte-array strings and a uint newest
 * version, and converts it to and from binary buffers. pack writes each string as a 4-byte length,
 * then its bytes, then a zero terminator; the length is filled in only after the bytes are
 * written. unpack reads that layout and checks each length against the remaining input, the
 * array's capacity and the position of the terminator. load reads a different layout, with fixed
 * 200- and 512-byte string regions and no length prefixes, after calling disableEndian on the read
 * buffer. The byte-array overloads check the array, wrap it and delegate to the overloads that
 * take a TdrWriteBuf or TdrReadBuf.
 */
namespace PkgCS 
{
    using tsf4g_tdr_csharp;

    public class CSVersionCheckNotify : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version constants are 1, so any cut version is treated as 1 and every field is
        /// always present.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    
        public int iStatus;
        /// <summary>
        /// These are fixed-capacity byte arrays holding zero-terminated text. The constructor sizes
        /// them, and the 200 and 512 limits used in pack, unpack and load match those sizes.
        /// </summary>
        public byte[] szClientUpdateURL;
        public byte[] szReadMe;
        public uint dwNewestVersion;
        
        public CSVersionCheckNotify()
        {
            szClientUpdateURL = new byte[200];
            szReadMe = new byte[512];
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// Fails on a null or empty array, or a size beyond the array. buffer and usedSize change
        /// only after a successful pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
                        
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
            }

            iRet = destBuf.writeInt32(iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Records where the length prefix goes and reserves 4 bytes for it, because the
            // string's encoded length is known only after the string is written. The string bytes
            // start at the offset taken after the reservation.
            int __indirect_point_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int __indirect_point_2 = destBuf.getUsedSize();
            int __indirect_point_3 = TdrTypeUtil.cstrlen(szClientUpdateURL);
            // A length of 200 or more leaves no room for the terminator within the 200-byte
            // capacity. Such a string is rejected before anything is written for it.
            if (__indirect_point_3 >= 200)
            {
                return TdrError.ErrorType.TDR_ERR_STR_STRING_INVALID;
            }
            iRet = destBuf.writeCString( szClientUpdateURL,__indirect_point_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly, so the encoded length counts it. Example:
            // "abc" writes 3 bytes plus a zero, giving iLen2 = 4, which is stored in the reserved
            // slot.
            iRet = destBuf.writeUInt8((byte) 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iLen2 = destBuf.getUsedSize()-__indirect_point_2;
            // This overload of writeUInt32 takes an offset and fills the slot reserved earlier, so
            // the prefix lands before the string bytes.
            iRet = destBuf.writeUInt32((uint)iLen2,__indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // szReadMe goes through the same reserve, write, terminate and back-fill steps with
            // its 512-byte limit, reusing the position variables.
            __indirect_point_1 = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            __indirect_point_2 = destBuf.getUsedSize();
            __indirect_point_3 = TdrTypeUtil.cstrlen(szReadMe);
            if (__indirect_point_3 >= 512)
            {
                return TdrError.ErrorType.TDR_ERR_STR_STRING_INVALID;
            }
            iRet = destBuf.writeCString( szReadMe,__indirect_point_3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte) 0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iLen5 = destBuf.getUsedSize()-__indirect_point_2;
            iRet = destBuf.writeUInt32((uint)iLen5,__indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // dwNewestVersion follows the two variable-length strings, so its offset in the output
            // depends on their lengths.
            iRet = destBuf.writeUInt32(dwNewestVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// usedSize is set from the read buffer whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reads fields in the order pack writes them and returns the first error. Fields read
        /// before a failure keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
            }

            iRet = srcBuf.readInt32(ref iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint __indirect_point_1 = 0;
            int __indirect_point_2 = 0;
            // The 4-byte prefix gives the string's byte count, including its terminator.
            iRet = srcBuf.readUInt32(ref __indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The prefix is checked before reading. It may not exceed the bytes left in srcBuf or
            // the array's length, and it must be at least 1 so the terminator fits. Example: a
            // prefix of 300 for the 200-byte URL array fails here.
            if (__indirect_point_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_GE_MAX_BUFF;
            }
            if (__indirect_point_1 > szClientUpdateURL.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_GE_MAX_BUFF;
            }
            if (1 > __indirect_point_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_LT_MIN_BUFF;
            }
            iRet = srcBuf.readCString( ref szClientUpdateURL, (int)__indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte read must be zero, and it must be the first zero, so cstrlen plus 1
            // has to equal the prefix. Example: prefix 4 with "abc" and a zero passes, while
            // prefix 4 with "ab" and two zeros gives 3 and is rejected.
            if (0 != szClientUpdateURL[(int)__indirect_point_1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_SRCSTRLEN_GT_SRCMAXLEN;
            }
            __indirect_point_2 = TdrTypeUtil.cstrlen(szClientUpdateURL) + 1;
            if (__indirect_point_1 != __indirect_point_2)
            {
                return TdrError.ErrorType.TDR_ERR_SRCSTRLEN_GT_SRCMAXLEN;
            }
            // Both position variables are reset before the second string's prefix is read.
            __indirect_point_1 = 0;
            __indirect_point_2 = 0;
            iRet = srcBuf.readUInt32(ref __indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (__indirect_point_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_GE_MAX_BUFF;
            }
            // The limit for szReadMe comes from the current length of its array, which the
            // constructor sets to 512.
            if (__indirect_point_1 > szReadMe.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_GE_MAX_BUFF;
            }
            if (1 > __indirect_point_1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_LT_MIN_BUFF;
            }
            iRet = srcBuf.readCString( ref szReadMe, (int)__indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szReadMe[(int)__indirect_point_1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_SRCSTRLEN_GT_SRCMAXLEN;
            }
            __indirect_point_2 = TdrTypeUtil.cstrlen(szReadMe) + 1;
            if (__indirect_point_1 != __indirect_point_2)
            {
                return TdrError.ErrorType.TDR_ERR_SRCSTRLEN_GT_SRCMAXLEN;
            }
            iRet = srcBuf.readUInt32(ref dwNewestVersion);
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
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// disableEndian is applied to the caller's read buffer first and stays set afterwards.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
        
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (cutVer > CURRVERSION))
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER;
            }

            iRet = srcBuf.readInt32(ref iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // No length prefix is read here. readCString is asked for a fixed 200 bytes for the
            // URL and then 512 for szReadMe, and no terminator checks follow, so this reads a
            // fixed-size layout rather than the prefixed one pack writes.
            int __indirect_point_1 = 200;
            iRet = srcBuf.readCString( ref szClientUpdateURL, __indirect_point_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int __indirect_point_2 = 512;
            iRet = srcBuf.readCString( ref szReadMe, __indirect_point_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwNewestVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }

        /// <summary>
        /// The integers print in decimal after bracketed labels, and the two byte arrays print
        /// through printString. Printing stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStatus]", "{0:d}", iStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szClientUpdateURL]", szClientUpdateURL);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szReadMe]", szReadMe);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNewestVersion]", "{0:d}", dwNewestVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// After the array checks, the overload's not-supported error is returned and sizeInfo is
        /// left unassigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_GET_HISTORY_ON_THIS_VERSION;
        }
    }
}
