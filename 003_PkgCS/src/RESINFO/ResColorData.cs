/*
 * Stores one color as four bytes (alpha, red, green, blue) and converts it to and from byte
 * buffers, always in that A, R, G, B order. Each byte-array entry point checks the array, wraps it
 * in a read or write buffer and passes it to the buffer overload, which does the per-field work.
 * Every serializer clamps cutVer to CURRVERSION first; because both versions are 1, no cutVer
 * value can trigger TDR_ERR_CUTVER_TOO_SMALL, and the stream holds no version field. visualize
 * renders the same four fields as hex text.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
    public class ResColorData : tsf4g_csharp_interface
    {
        /// <summary>
        /// The declaration order A, R, G, B matches the order pack writes and unpack and load read,
        /// so reordering these calls breaks compatibility with existing data.
        /// </summary>
        public  byte bColorA;
        public  byte bColorR;
        public  byte bColorG;
        public  byte bColorB;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ResColorData() 
		{ 
		}

		/// <summary>
		/// Leaves the four fields unchanged and always reports success.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is created.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success; after a failed write, usedSize
				// keeps whatever value the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;

		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION is clamped down, so cutVer 0 or 5 both become
			// 1; the check below then compares 1 > 1 and passes.
			if(cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION; 

			if(BASEVERSION > cutVer) 
		    	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			error= destBuf.writeUInt8(bColorA);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
			error= destBuf.writeUInt8(bColorR);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
			error= destBuf.writeUInt8(bColorG);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
			error= destBuf.writeUInt8(bColorB);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
            return error;

		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when reading fails, so it shows how far reading
			// got before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{

		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION; 

			if(BASEVERSION > cutVer) 
		    	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				error= srcBuf.readUInt8(ref bColorA);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
				error= srcBuf.readUInt8(ref bColorR);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
				error= srcBuf.readUInt8(ref bColorG);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
				error= srcBuf.readUInt8(ref bColorB);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
            return error;
		}

	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			// This is the only difference from unpack. With single-byte fields, byte order cannot
			// change the values read, and this method does not turn the setting back on
			// afterwards.
			srcBuf.disableEndian();

		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION; 

			if(BASEVERSION > cutVer) 
		    	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

				error= srcBuf.readUInt8(ref bColorA);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
				error= srcBuf.readUInt8(ref bColorR);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
				error= srcBuf.readUInt8(ref bColorG);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
				error= srcBuf.readUInt8(ref bColorB);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				return error;
            return error;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
	        TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives the text built so far even when a field failed to print.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
        {			
		    TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
						   
			// The x2 format gives two lowercase hex digits, so 255 prints as 0xff and 10 as 0x0a.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorA]", "0x{0:x2}", bColorA);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorR]", "0x{0:x2}", bColorR);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorG]", "0x{0:x2}", bColorG);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorB]", "0x{0:x2}", bColorB);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			return error;
            return error;
		}

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Ignores srcBuf and always returns this error, so the byte-array overload can only return
        /// this code or the invalid-buffer code, and sizeInfo is never changed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };
};
