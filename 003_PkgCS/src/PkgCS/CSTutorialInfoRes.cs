/*
 * Serializes one byte field, bResult, to and from binary buffers and renders it as text. The
 * byte-array overloads of pack, unpack and load check the array, wrap the first size bytes in a
 * TdrWriteBuf or TdrReadBuf, pass it to the buffer overload, then report how much was used. The
 * buffer overloads clamp cutVer to the BASEVERSION..CURRVERSION window before they write or read
 * the field. load differs from unpack only in calling disableEndian on the reader first. visualize
 * prints the field in hex, and getSizeInfo is not supported.
 */
namespace PkgCS
{
        using tsf4g_tdr_csharp;

    public class CSTutorialInfoRes : tsf4g_csharp_interface
    {
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType errorType = 0;
            
            return errorType;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected with
            // TDR_ERR_SMALL_READ_BUFFER, even though this is a write.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_SMALL_READ_BUFFER;
            }

            TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref dstBuf, cutVer);

            // buffer and usedSize change only when packing succeeds, so after a failure the
            // caller's values are left untouched.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = dstBuf.getBeginPtr();
                usedSize = dstBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf t_tdrbuf, uint cutVer)
        {
            TdrError.ErrorType errorType = 0;

            // A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
            // to it; with CURRVERSION 1, a cutVer of 0 or 5 becomes 1.
            if(cutVer == 0U || CURRVERSION < cutVer)
            { 
                cutVer = CURRVERSION;
            }

            // With BASEVERSION 1 and 0 already mapped to CURRVERSION, no uint cutVer reaches this
            // return.
            if(BASEVERSION > cutVer)
            { 
                return TdrError.ErrorType.TDR_ERR_NOT_ALL_FIELDS_PACKED;
            }

            errorType = t_tdrbuf.writeUInt8(this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != errorType)
            {
                return (errorType);
            }

            return errorType;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_SMALL_READ_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpacking fails, so it shows how far the reader got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf t_tdrbuf, uint cutVer)
        {
            TdrError.ErrorType errorType = 0;

            if(cutVer == 0U || CURRVERSION < cutVer)
            { 
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            { 
                return TdrError.ErrorType.TDR_ERR_NOT_ALL_FIELDS_PACKED;
            }

            errorType = t_tdrbuf.readUInt8(ref this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != errorType)
            {
                return (errorType);
            }

            return errorType;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_SMALL_READ_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf t_tdrbuf, uint cutVer)
        {
            // The caller's reader is passed by ref, so turning off endian handling acts on it and
            // not on a copy; this is the only step that sets load apart from unpack.
            t_tdrbuf.disableEndian();
            TdrError.ErrorType errorType = 0;

            if(cutVer == 0U || CURRVERSION < cutVer)
            { 
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            { 
                return TdrError.ErrorType.TDR_ERR_NOT_ALL_FIELDS_PACKED;
            }

            errorType = t_tdrbuf.readUInt8(ref this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != errorType)
            {
                return (errorType);
            }

            return errorType;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf dstBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref dstBuf, indent, separator);
            // The text is copied to buffer even when printing fails.
            buffer = dstBuf.getVisualBuf();

            return iRet;
        }        

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType errorType = 0;

            // bResult is printed as two lower-case hex digits, so 10 appears as 0x0a.
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "0x{0:x2}", this.bResult);
            if(TdrError.ErrorType.TDR_NO_ERROR != errorType)
            {
                return (errorType);
            }

            return (errorType);
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Unlike the other byte-array overloads, this check does not test buffer for null.
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_SMALL_READ_BUFFER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
        
            // Always reports TDR_ERR_USER_INTEND_INVALID_OP and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_USER_INTEND_INVALID_OP;
        }

        /// <summary>
        /// These two values bound the version window in pack, unpack and load; both are 1, so every
        /// clamped cutVer is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bResult;
    }
} // namespace PkgCS
