/*
 * Serializes one signed 32-bit field, iTestInnerInt, to and from binary buffers and prints it as
 * decimal text. Callers holding a byte array use the overloads that validate it, wrap it in a
 * TdrWriteBuf or TdrReadBuf bounded by size, and delegate to the buffer overloads. Those overloads
 * map cutVer into the BASEVERSION..CURRVERSION window and then write or read the single field,
 * passing any reader or writer error straight back. load disables endian handling on the reader
 * before it reads, while unpack does not. getSizeInfo is not supported.
 */
namespace PkgCS
{
        using tsf4g_tdr_csharp;

    public class TestInnerMeta : tsf4g_csharp_interface
    {
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType errorType = 0;
            
            return errorType;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past its end, yields TDR_ERR_SMALL_READ_BUFFER here
            // as well as on the read side.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_SMALL_READ_BUFFER;
            }

            TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref dstBuf, cutVer);

            // Only a successful pack hands the buffer and usedSize back, so a failed call leaves
            // both as the caller passed them.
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

            // A cutVer of 0 selects CURRVERSION, and values above it are capped; with CURRVERSION
            // 1, inputs 0, 1 and 9 all become 1.
            if(cutVer == 0U || CURRVERSION < cutVer)
            { 
                cutVer = CURRVERSION;
            }

            // After the clamp above, cutVer is at least 1, which equals BASEVERSION, so this
            // branch cannot be reached with the current constants.
            if(BASEVERSION > cutVer)
            { 
                return TdrError.ErrorType.TDR_ERR_NOT_ALL_FIELDS_PACKED;
            }

            errorType = t_tdrbuf.writeInt32(this.iTestInnerInt);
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

            // The reader's used size is reported even on error, which tells the caller where
            // reading stopped.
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

            errorType = t_tdrbuf.readInt32(ref this.iTestInnerInt);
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
            // The reader arrives by ref, so disabling endian handling changes the caller's reader;
            // the rest of load matches unpack.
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

            errorType = t_tdrbuf.readInt32(ref this.iTestInnerInt);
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
            // buffer receives whatever text was produced, even when printVariable failed.
            buffer = dstBuf.getVisualBuf();

            return iRet;
        }        

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType errorType = 0;

            // The "{0:d}" format prints the value in plain decimal, so -7 appears as -7.
            errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTestInnerInt]", "{0:d}", this.iTestInnerInt);
            if(TdrError.ErrorType.TDR_NO_ERROR != errorType)
            {
                return (errorType);
            }

            return (errorType);
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // This overload skips the null test that pack, unpack and load make.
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
        /// These two constants form the version window, and both are 1, so the clamped cutVer is
        /// always 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iTestInnerInt;
    }
} // namespace PkgCS
