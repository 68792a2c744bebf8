/*
 * Serializes a record of two 16-bit unsigned fields, wID then wLevel, to and from TDR byte
 * buffers, and renders it as text. Each byte-array entry point checks its arguments, wraps the
 * array in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer-based overload. That overload
 * clamps the requested version, then writes or reads the fields in a fixed order. load reads the
 * same layout as unpack but first calls disableEndian on the source buffer.
 */
namespace PkgCS {
    public class BufData: tsf4g_csharp_interface {
        /// <summary>
        /// Sets no fields and always returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    return iRet;
}

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // Rejects a null or empty array, or a size larger than the array. A smaller size is
            // accepted and bounds the region the writer may use.
            if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;
    
            tsf4g_tdr_csharp.TdrWriteBuf hosBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hosBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
	            // buffer and usedSize are updated only on success, so after a failed pack the
	            // caller's usedSize keeps its old value.
	            buffer = hosBuf.getBeginPtr();
	            usedSize = hosBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. With both version
    // constants at 1, a cutVer of 0 or 5 becomes 1, so the base check below never returns the
    // mismatch error.
    if( (0==cutVer) || (CURRVERSION < cutVer) )
	    cutVer = CURRVERSION;
    
    if( BASEVERSION > cutVer)
	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
    
    // Fields are written in declaration order at two bytes each, so a packed record is 4 bytes.
    // unpack and load must read in this same order. A failed write returns at once, and wLevel is
    // then not written.
    iRet = destBuf.writeUInt16(this.wID);
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    iRet = destBuf.writeUInt16(this.wLevel);
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;

            tsf4g_tdr_csharp.TdrReadBuf ntohBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref ntohBuf, cutVer);
            // usedSize is set even when unpack fails, so it shows how far reading got.
            usedSize = ntohBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    if( (0==cutVer) || (CURRVERSION < cutVer) )
	    cutVer = CURRVERSION;
    
    if( BASEVERSION > cutVer)
	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
    
    // If reading wID fails, the method returns before wLevel is read. A failure on wLevel leaves
    // wID already overwritten, so the object may hold a mix of new and old values.
    iRet = srcBuf.readUInt16(ref this.wID);
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    iRet = srcBuf.readUInt16(ref this.wLevel);
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;

            tsf4g_tdr_csharp.TdrReadBuf dataBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref dataBuf, cutVer);
            usedSize = dataBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
            // This call is the only difference from unpack. It runs before the version check, so
            // the buffer's setting is changed even if the version is rejected.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    if( (0==cutVer) || (CURRVERSION < cutVer) )
	    cutVer = CURRVERSION;
    
    if( BASEVERSION > cutVer)
	    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_NOT_MATCH;
    
    iRet = srcBuf.readUInt16(ref this.wID);
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    iRet = srcBuf.readUInt16(ref this.wLevel);
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            tsf4g_tdr_csharp.TdrVisualBuf hosBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref hosBuf, indent, separator);
            // The text is copied out whatever iRet is, so a partial rendering is returned on
            // error.
            buffer = hosBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    // Each field is printed as a decimal integer, labelled with its bracketed name.
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", this.wID );
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", this.wLevel );
    if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
	    return iRet;
    
    return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_PARAM;

  	        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

	        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
            // No size field is defined for this record, so this always returns
            // TDR_GET_VARIABLE_DEFINE_ERR and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_GET_VARIABLE_DEFINE_ERR;
        }

        /// <summary>
        /// Lowest and highest accepted versions. Both are 1, so every call works at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

                public ushort wID;
        public ushort wLevel;
        };
}
