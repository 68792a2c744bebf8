/*
 * Holds a message of two 32-bit integers and three zero-terminated byte strings, and converts it
 * to and from byte buffers through the TDR runtime. pack writes each string as a 4-byte length,
 * its bytes and a zero, filling in the length afterwards. unpack reads that layout back and
 * rejects lengths that exceed the data, the field or the string's real terminator. load reads
 * another layout, with fixed 16, 16 and 64 byte string fields and no prefixes. Each byte-array
 * overload checks the array, wraps it in a buffer and calls the buffer overload; each step stops
 * at the first error code.
 */
namespace PkgCS
{
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// Field order here is the wire order for pack, unpack and load alike: iResult, iSMSCode,
    /// szPhone, szPassword, szOpenid; reordering any read or write breaks compatibility with
    /// existing data.
    /// </summary>
    public class CSAccountRegisterRes : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Written and read as a signed 32-bit value directly after nothing else, so it always
        /// occupies the first four bytes of the record.
        /// </summary>
        public int iResult;
        
        public int iSMSCode;
        
        /// <summary>
        /// Zero-terminated bytes; pack accepts at most 15 non-zero bytes before the terminator,
        /// while unpack accepts a prefixed length of up to the array length, 16.
        /// </summary>
        public byte[] szPhone;
        
        public byte[] szPassword;
        
        public byte[] szOpenid;
        
        /// <summary>
        /// The arrays are sized here, and unpack and load fill them in place, checking incoming
        /// lengths against GetLength(0) of these arrays, so replacing them with smaller arrays
        /// tightens those limits.
        /// </summary>
        public CSAccountRegisterRes()
        {
            szPhone = new byte[16];
            szPassword = new byte[16];
            szOpenid = new byte[64];
        }
        
        /// <summary>
        /// Performs no initialisation and always reports success; field values remain whatever the
        /// constructor or earlier calls left.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before any writing;
        /// buffer and usedSize are only assigned when packing succeeds, so on failure the caller's
        /// values are left as they were.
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
                // The array is read back from the write buffer rather than assumed unchanged, so
                // callers must use the returned reference.
                buffer = hostWriteBuf.getBeginPtr();
                usedSize = hostWriteBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region inbuf size should less than max size
            // cutVer 0 means the current version, and any value above CURRVERSION is clamped down;
            // with both versions at 1, inputs 0, 1 and 7 all become 1.
            if (((cutVer == 0) 
                        || (CSAccountRegisterRes.CURRVERSION < cutVer)))
            {
                cutVer = CSAccountRegisterRes.CURRVERSION;
            }
            #endregion
            #region buffer size should bigger than base version
            if ((CSAccountRegisterRes.BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUTOFF_ARGS_ERR;
            }
            #endregion
            // Each write stops at the first failure, so a failed pack can leave a partly written
            // buffer behind.
            ret = destBuf.writeInt32(iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = destBuf.writeInt32(iSMSCode);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region record szPhone's used size
            // The position of the 4-byte length is saved and four bytes are reserved, because the
            // length is only known after the string is written and is then stored back at this
            // position.
            int szPhoneUsedSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // Taken after the reservation, so the measured length covers the string bytes and
            // terminator but not the prefix itself.
            int szPhoneUsedSizeStartPos = destBuf.getUsedSize();
            #endregion
            int i0Counter;
            i0Counter = TdrTypeUtil.cstrlen(szPhone);
            // cstrlen counts bytes before the first zero; a count of 16 would mean the array has
            // no terminator inside its 16 bytes, so only counts up to 15 pass.
            if ((i0Counter >= 16))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            ret = destBuf.writeCString(szPhone, i0Counter);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // The terminator is written separately, so the stored length is the count plus one: 11
            // phone bytes give a prefix of 12 and 16 bytes on the wire in all.
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region get szPhone's used size
            int szPhoneUsedSize = (destBuf.getUsedSize() - szPhoneUsedSizeStartPos);
            // Overwrites the reserved placeholder at its saved position without advancing the
            // write position.
            ret = destBuf.writeUInt32(((uint)(szPhoneUsedSize)), szPhoneUsedSizePos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            #region record szPassword's used size
            // Same prefix-and-terminator layout as szPhone, also limited to 15 bytes of content.
            int szPasswordUsedSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            int szPasswordUsedSizeStartPos = destBuf.getUsedSize();
            #endregion
            int i1Counter;
            i1Counter = TdrTypeUtil.cstrlen(szPassword);
            if ((i1Counter >= 16))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            ret = destBuf.writeCString(szPassword, i1Counter);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region get szPassword's used size
            int szPasswordUsedSize = (destBuf.getUsedSize() - szPasswordUsedSizeStartPos);
            ret = destBuf.writeUInt32(((uint)(szPasswordUsedSize)), szPasswordUsedSizePos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            #region record szOpenid's used size
            int szOpenidUsedSizePos = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            int szOpenidUsedSizeStartPos = destBuf.getUsedSize();
            #endregion
            int i2Counter;
            i2Counter = TdrTypeUtil.cstrlen(szOpenid);
            // The openid array holds 64 bytes, so at most 63 content bytes plus the terminator are
            // accepted.
            if ((i2Counter >= 64))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            ret = destBuf.writeCString(szOpenid, i2Counter);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region get szOpenid's used size
            int szOpenidUsedSize = (destBuf.getUsedSize() - szOpenidUsedSizeStartPos);
            ret = destBuf.writeUInt32(((uint)(szOpenidUsedSize)), szOpenidUsedSizePos);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            return ret;
        }
        
        /// <summary>
        /// usedSize is set even when unpacking fails, giving how far reading got before the error.
        /// </summary>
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
            usedSize = hostReadBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the layout written by pack; the checks for each string run in order: enough data
        /// left, fits the field, at least one byte, ends in zero, and no earlier zero.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region inbuf size should less than max size
            if (((cutVer == 0) 
                        || (CSAccountRegisterRes.CURRVERSION < cutVer)))
            {
                cutVer = CSAccountRegisterRes.CURRVERSION;
            }
            #endregion
            #region buffer size should bigger than base version
            if ((CSAccountRegisterRes.BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUTOFF_ARGS_ERR;
            }
            #endregion
            ret = srcBuf.readInt32(ref iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iSMSCode);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region read szPhoneSizeInfo
            // The prefix counts the string bytes including the terminator, exactly as pack stored
            // it.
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
                // A prefix of 17 is rejected here since szPhone holds 16 bytes, before any byte is
                // copied.
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            //check if too less
            if ((1 > iCount0))
            {
                // A zero prefix would leave no room for the terminator that the later check reads
                // at index count minus one.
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
                // Reads back the last copied byte, which pack always wrote as zero.
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            //check length
            int iCount0SzPhone = (TdrTypeUtil.cstrlen(szPhone) + 1);
            // Rejects embedded zeros: a prefix of 12 with a zero at index 5 gives cstrlen 5 plus
            // 1, which is 6, not 12, so the string is invalid.
            if ((((long)(iCount0)) != ((long)(iCount0SzPhone))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            #endregion
            #region read szPasswordSizeInfo
            uint iCount1 = 0;
            ret = srcBuf.readUInt32(ref iCount1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            //buff left size not enough
            if ((((int)(iCount1)) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_LACK_OF_BUF;
            }
            //check if too large
            if ((((int)(iCount1)) > szPassword.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            //check if too less
            if ((1 > iCount1))
            {
                return TdrError.ErrorType.TDR_ERR_CHAR_ARRAY_TOO_SHORT_FOR_VARCHAR;
            }
            ret = srcBuf.readCString(ref szPassword, ((int)(iCount1)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            //last char must be '\0'
            if ((0 != szPassword[((int)(iCount1 - 1))]))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            //check length
            int iCount1SzPassword = (TdrTypeUtil.cstrlen(szPassword) + 1);
            if ((((long)(iCount1)) != ((long)(iCount1SzPassword))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            #endregion
            #region read szOpenidSizeInfo
            uint iCount2 = 0;
            ret = srcBuf.readUInt32(ref iCount2);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            //buff left size not enough
            if ((((int)(iCount2)) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_LACK_OF_BUF;
            }
            //check if too large
            if ((((int)(iCount2)) > szOpenid.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_ARRAYS_OUT_OF_BOUNDS;
            }
            //check if too less
            if ((1 > iCount2))
            {
                return TdrError.ErrorType.TDR_ERR_CHAR_ARRAY_TOO_SHORT_FOR_VARCHAR;
            }
            ret = srcBuf.readCString(ref szOpenid, ((int)(iCount2)));
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            //last char must be '\0'
            if ((0 != szOpenid[((int)(iCount2 - 1))]))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            //check length
            int iCount2SzOpenid = (TdrTypeUtil.cstrlen(szOpenid) + 1);
            if ((((long)(iCount2)) != ((long)(iCount2SzOpenid))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_VSTRING;
            }
            #endregion
            return ret;
        }
        
        /// <summary>
        /// Same array checks as unpack, but dispatches to load, which expects the fixed-width
        /// layout instead of prefixed strings.
        /// </summary>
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
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the read buffer before any field is read, so the two integers and the
            // strings are read with the endian handling turned off; unpack does not make this
            // call.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            #region inbuf size should less than max size
            if (((cutVer == 0) 
                        || (CSAccountRegisterRes.CURRVERSION < cutVer)))
            {
                cutVer = CSAccountRegisterRes.CURRVERSION;
            }
            #endregion
            #region buffer size should bigger than base version
            if ((CSAccountRegisterRes.BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_CUTOFF_ARGS_ERR;
            }
            #endregion
            ret = srcBuf.readInt32(ref iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iSMSCode);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // Always copies exactly 16 bytes with no length prefix and no check for a terminator,
            // unlike unpack.
            int iCount0 = 16;
            ret = srcBuf.readCString(ref szPhone, iCount0);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            int iCount1 = 16;
            ret = srcBuf.readCString(ref szPassword, iCount1);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            // The openid field takes a fixed 64 bytes, so a complete load consumes 4 + 4 + 16 + 16
            // + 64 = 104 bytes.
            int iCount2 = 64;
            ret = srcBuf.readCString(ref szOpenid, iCount2);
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
            // The text is assigned even when a print step failed, so the caller may receive
            // partial output together with the error code.
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Prints each field in wire order as a labelled line, stopping at the first failing print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSMSCode]", "{0:d}", iSMSCode);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #region print szPhone
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPhone]", szPhone);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            #region print szPassword
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPassword]", szPassword);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            #region print szOpenid
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", szOpenid);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret))
            {
                return ret;
            }
            #endregion
            return ret;
        }
        
        /// <summary>
        /// Does not check for a null array, unlike the other wrappers; with valid input the result
        /// is the code returned by the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_WRONG_PARAMETER_VALUE;
            }
            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always returns the not-supported code and never assigns sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_SET_STRING_TYPE_NOSUPPORT;
        }
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
    }
}
