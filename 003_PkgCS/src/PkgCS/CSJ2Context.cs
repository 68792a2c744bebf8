/*
 * Holds a record with one zero-terminated phone string of up to 16 bytes and converts it to and
 * from byte buffers with the TDR runtime. pack writes the string as a 4-byte length followed by
 * its bytes and a zero, filling in the length once the bytes are written; unpack checks that
 * length against the remaining data, the field size and the string's real terminator. load instead
 * reads a fixed 16-byte field with no prefix. The byte-array overloads check the array, wrap it
 * and call the buffer overloads, returning the first error code.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// The record has a single field, so the wire form is only szPhone's encoding.
    /// </summary>
    public class CSJ2Context : tsf4g_csharp_interface
    {
        
        public byte[] szPhone;
        
        public CSJ2Context()
        {
            // unpack and load write into this 16-byte array in place, and unpack's size limit is
            // taken from its length.
            szPhone = new byte[16];
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// A null or empty array, or size beyond its length, fails before writing; buffer and
        /// usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }
            TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref hostWriteBuf, cutVer);
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region inbuf size should less than max size
            // A cutVer of 0 or above CURRVERSION is clamped; with both versions at 1 every input
            // becomes 1.
            if (((cutVer == 0) 
                        || (CSJ2Context.CURRVERSION < cutVer)))
            {
                cutVer = CSJ2Context.CURRVERSION;
            }
            #endregion
            #region buffer size should bigger than base version
            if ((CSJ2Context.BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUTOFF_ARGS_ERR;
            }
            #endregion
            #region record szPhone's used size
            // Reserves four bytes for the length at a saved position, since the length is known
            // only after the string is written.
            int szPhoneUsedSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            int szPhoneUsedSizeStartPos = destBuf.getUsedSize();
            #endregion
            int i0Counter;
            i0Counter = TdrTypeUtil.cstrlen(szPhone);
            // A count of 16 means no zero within the array, so at most 15 content bytes are
            // packed.
            if ((i0Counter >= 16))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            ret = destBuf.writeCString(szPhone, i0Counter);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // The separate terminator makes the stored length the count plus one: 9 bytes give a
            // prefix of 10, 14 bytes on the wire.
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region get szPhone's used size
            int szPhoneUsedSize = (destBuf.getUsedSize() - szPhoneUsedSizeStartPos);
            // Fills the reserved slot at its saved position, leaving the write position at the end
            // of the string.
            ret = destBuf.writeUInt32(((uint)(szPhoneUsedSize)), szPhoneUsedSizePos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref hostReadBuf, cutVer);
            // Reports bytes consumed even on failure.
            usedSize = hostReadBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region inbuf size should less than max size
            if (((cutVer == 0) 
                        || (CSJ2Context.CURRVERSION < cutVer)))
            {
                cutVer = CSJ2Context.CURRVERSION;
            }
            #endregion
            #region buffer size should bigger than base version
            if ((CSJ2Context.BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUTOFF_ARGS_ERR;
            }
            #endregion
            #region read szPhoneSizeInfo
            uint iCount0 = 0;
            ret = srcBuf.readUInt32(ref iCount0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            //buff left size not enough
            if ((((int)(iCount0)) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_LACK_OF_BUF;
            }
            //check if too large
            if ((((int)(iCount0)) > szPhone.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            //check if too less
            if ((1 > iCount0))
            {
                return TdrError.ErrorType.TDR_ERR_CHAR_ARRAY_TOO_SHORT_FOR_VARCHAR;
            }
            ret = srcBuf.readCString(ref szPhone, ((int)(iCount0)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            //last char must be '\0'
            if ((0 != szPhone[((int)(iCount0 - 1))]))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            //check length
            int iCount0SzPhone = (TdrTypeUtil.cstrlen(szPhone) + 1);
            if ((((long)(iCount0)) != ((long)(iCount0SzPhone))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            #endregion
            return ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref hostReadBuf, cutVer);
            usedSize = hostReadBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Turns off the endian handling on the read buffer, then copies exactly 16 bytes without a
        /// prefix or terminator check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region inbuf size should less than max size
            if (((cutVer == 0) 
                        || (CSJ2Context.CURRVERSION < cutVer)))
            {
                cutVer = CSJ2Context.CURRVERSION;
            }
            #endregion
            #region buffer size should bigger than base version
            if ((CSJ2Context.BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUTOFF_ARGS_ERR;
            }
            #endregion
            int iCount0 = 16;
            ret = srcBuf.readCString(ref szPhone, iCount0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
            // The text is returned even if printing failed, alongside the error code.
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region print szPhone
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhone]", szPhone);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            return ret;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // No null check here; valid input returns the result of the overload below.
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports not supported and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_SET_STRING_TYPE_NOSUPPORT;
        }
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
    }
}
