/*
 * Serializes a record of two 32-bit integers and three fixed-capacity, zero-terminated byte
 * strings using the TDR library's buffer types. pack and unpack mirror each other: the integers go
 * first, then each string as a 4-byte length that counts its terminating zero, followed by its
 * bytes. load reads a different layout, in which each string takes its full array width and has no
 * length prefix, so output from pack is not input for load. Each byte[] overload checks the array,
 * wraps it in a reader or writer and hands off to the buffer overload. Every step returns the
 * first non-success error it meets.
 */
using tsf4g_tdr_csharp;
namespace RESINFO
{
   public class MonsterAttr:tsf4g_csharp_interface 
	{
		public int iId;
		public int iWave;
		public byte[] szDecs;
		public byte[] szHead;
		public byte[] szFrame;

		/// <summary>
		/// The capacities set here (256, 128, 128) are what unpack checks length prefixes against
		/// through GetLength, and they match the limits written into pack and load.
		/// </summary>
		public  MonsterAttr()
		{
			szDecs = new byte[256];
			szHead = new byte[128];
			szFrame = new byte[128];
		}
		
		/// <summary>
		/// Does no initialization and always reports success; the field defaults come from the
		/// constructor.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	
			return ret;
		}
	
		/// <summary>
		/// On success this replaces buffer with the writer's begin pointer and sets usedSize to the
		/// bytes written; on any error neither is assigned.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
	        // size may be smaller than the array but not larger; the same test guards unpack and
	        // load.
	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
	        TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
	
	        buffer = destBuf.getBeginPtr();
	        usedSize = destBuf.getUsedSize();
			
	    

	        return iRet;
	    }
	
	    public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamps the requested version: 0, or anything above CURRVERSION, becomes CURRVERSION.
			// With both versions at 1, a cutVer of 0, 1 or 5 ends as 1, so every input passes the
			// BASEVERSION test that follows.
			if (0 == cutVer || CURRVERSION < cutVer)
	        {
	        	cutVer = (uint)CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	  
	        ret = destBuf.writeInt32(this.iId);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	  
	        ret = destBuf.writeInt32(this.iWave);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	   
			 // Records the offset of the 4-byte length slot and then reserves it, so the string
			 // can be written first and its size filled in at that offset once it is known.
			 int sizeof_szDecsInfo = destBuf.getUsedSize();
	        ret = destBuf.reserve(4);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        int iBeginPosszDecs =destBuf.getUsedSize();
	        int iStrLenszDecs = TdrTypeUtil.cstrlen(this.szDecs);
	        // Rejecting 256 or more leaves room for the zero, so text plus terminator fits the
	        // 256-byte array unpack reads into; 255 text bytes is the most accepted.
	        if (iStrLenszDecs >= (int)256)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	
	        ret = destBuf.writeCString(this.szDecs, iStrLenszDecs);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	
	 		// writeCString is given the length without the terminator, so the zero is appended
	 		// here and is part of the counted size.
	 		ret = destBuf.writeUInt8(0);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

			// The size counts text plus terminator: if cstrlen reports 3, the bytes 'a','b','c',0
			// are written and the slot at sizeof_szDecsInfo receives 4.
			int sizeszDecs = destBuf.getUsedSize() - iBeginPosszDecs;
	        ret = destBuf.writeUInt32((uint)sizeszDecs, sizeof_szDecsInfo);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
		
			 // szHead follows the same reserve, write and fill-in sequence, with a 128-byte limit
			 // (at most 127 text bytes).
			 int sizeof_szHeadInfo = destBuf.getUsedSize();
	        ret = destBuf.reserve(4);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        int iBeginPosszHead =destBuf.getUsedSize();
	        int iStrLenszHead = TdrTypeUtil.cstrlen(this.szHead);
	        if (iStrLenszHead >= (int)128)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	
	        ret = destBuf.writeCString(this.szHead, iStrLenszHead);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	
	 		ret = destBuf.writeUInt8(0);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

			int sizeszHead = destBuf.getUsedSize() - iBeginPosszHead;
	        ret = destBuf.writeUInt32((uint)sizeszHead, sizeof_szHeadInfo);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
		
			 // szFrame uses the same layout and 128-byte limit as szHead.
			 int sizeof_szFrameInfo = destBuf.getUsedSize();
	        ret = destBuf.reserve(4);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        int iBeginPosszFrame =destBuf.getUsedSize();
	        int iStrLenszFrame = TdrTypeUtil.cstrlen(this.szFrame);
	        if (iStrLenszFrame >= (int)128)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	
	        ret = destBuf.writeCString(this.szFrame, iStrLenszFrame);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	
	 		ret = destBuf.writeUInt8(0);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

			int sizeszFrame = destBuf.getUsedSize() - iBeginPosszFrame;
	        ret = destBuf.writeUInt32((uint)sizeszFrame, sizeof_szFrameInfo);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
		

	        return ret;
	    }

	    /// <summary>
	    /// Unlike pack, usedSize is assigned even when unpacking fails, giving how far the reader
	    /// got before the error.
	    /// </summary>
	    public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {

	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
	
			 usedSize = srcBuf.getUsedSize();

	        return iRet;
	    }
	
	    public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// This is the same version clamp as pack, so writer and reader settle on the same
			// cutVer for any input.
			if (0 == cutVer || CURRVERSION < cutVer)
	        {
	        	cutVer = (uint)CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	        ret = srcBuf.readInt32( ref this.iId);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        ret = srcBuf.readInt32( ref this.iWave);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

		    uint szDecsSizeInfo = 0;
	        ret = srcBuf.readUInt32(ref szDecsSizeInfo);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

			// The checks run in this order: the prefix must fit in the remaining input, then in
			// the array's capacity, then be at least 1 to hold the terminator. A prefix of 0
			// therefore yields STR_LEN_TOO_SMALL only after the first two checks pass.
			if ((uint)szDecsSizeInfo > srcBuf.getLeftSize())
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }

	        if (szDecsSizeInfo > szDecs.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        if (1 > szDecsSizeInfo)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
			
			ret = srcBuf.readCString(ref szDecs, (int)szDecsSizeInfo);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        // The prefixed span must end on a zero byte: a prefix of 3 over 'a','b','c' fails
	        // here.
	        if (((byte)0) != this.szDecs[szDecsSizeInfo-1])
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        // No earlier zero is allowed either. A prefix of 4 over 'a','b',0,0 passes the check
	        // above, but cstrlen gives 2, and 2+1 is 3, not 4, so it is rejected.
	        int used_userszDecs = TdrTypeUtil.cstrlen(this.szDecs) + 1;
	        if (szDecsSizeInfo != used_userszDecs)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	

		    // szHead is read with the same validation, against its 128-byte array.
		    uint szHeadSizeInfo = 0;
	        ret = srcBuf.readUInt32(ref szHeadSizeInfo);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

			if ((uint)szHeadSizeInfo > srcBuf.getLeftSize())
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }

	        if (szHeadSizeInfo > szHead.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        if (1 > szHeadSizeInfo)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
			
			ret = srcBuf.readCString(ref szHead, (int)szHeadSizeInfo);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        if (((byte)0) != this.szHead[szHeadSizeInfo-1])
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        int used_userszHead = TdrTypeUtil.cstrlen(this.szHead) + 1;
	        if (szHeadSizeInfo != used_userszHead)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	

		    // szFrame is validated the same way as the two strings before it.
		    uint szFrameSizeInfo = 0;
	        ret = srcBuf.readUInt32(ref szFrameSizeInfo);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

			if ((uint)szFrameSizeInfo > srcBuf.getLeftSize())
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }

	        if (szFrameSizeInfo > szFrame.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        if (1 > szFrameSizeInfo)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
			
			ret = srcBuf.readCString(ref szFrame, (int)szFrameSizeInfo);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }

	        if (((byte)0) != this.szFrame[szFrameSizeInfo-1])
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        int used_userszFrame = TdrTypeUtil.cstrlen(this.szFrame) + 1;
	        if (szFrameSizeInfo != used_userszFrame)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	

	        return ret;
	    }


	
	    /// <summary>
	    /// As in unpack's wrapper, usedSize is assigned whether or not load succeeds.
	    /// </summary>
	    public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {

	        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	        TdrError.ErrorType iRet = load( ref srcBuf, cutVer);

	        usedSize = srcBuf.getUsedSize();
	        return iRet;
	    }
	
	    public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
			// disableEndian is applied to the caller's reader and is not undone before returning,
			// on success or on any error path.
			srcBuf.disableEndian();
	
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
	        {
	        	cutVer = (uint)CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
	  
	        ret = srcBuf.readInt32( ref this.iId);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	  
	        ret = srcBuf.readInt32( ref this.iWave);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
	  	 		
			// This is a fixed-width read: the full array width is requested, with no length prefix
			// and none of unpack's terminator checks. After the two integers the input must
			// therefore hold 256 + 128 + 128 bytes.
			int szDecsArrayCount = 256;
			   	
			ret = srcBuf.readCString(ref this.szDecs, (int)szDecsArrayCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret )
	        {
	            return ret;
	        }	   	
	 		    	
			int szHeadArrayCount = 128;
			   	
			ret = srcBuf.readCString(ref this.szHead, (int)szHeadArrayCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret )
	        {
	            return ret;
	        }	   	
	 		    	
			int szFrameArrayCount = 128;
			   	
			ret = srcBuf.readCString(ref this.szFrame, (int)szFrameArrayCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret )
	        {
	            return ret;
	        }	   	
	 		
	        return ret;
	    }
		
	    /// <summary>
	    /// buffer receives whatever text was built, even if an inner print failed partway.
	    /// </summary>
	    public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	        TdrVisualBuf vsBuf = new TdrVisualBuf();
	        ret = visualize(ref vsBuf, indent, separator);
	        buffer = vsBuf.getVisualBuf();
	        return ret;
	    }
	
	    /// <summary>
	    /// Appends one entry per field in declaration order, with the given indent and separator,
	    /// and stops at the first print that fails; the integers use decimal format.
	    /// </summary>
	    public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	    {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	        ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator,"[iId]", "{0:d}", iId);
	        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
	        {
	            return ret;
	        }
	        ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator,"[iWave]", "{0:d}", iWave);
	        if (TdrError.ErrorType.TDR_NO_ERROR!= ret)
	        {
	            return ret;
	        }
		      
	        ret = TdrBufUtil.printString(ref destBuf,  indent, separator, "[szDecs]", this.szDecs);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
		      
	        ret = TdrBufUtil.printString(ref destBuf,  indent, separator, "[szHead]", this.szHead);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
		      
	        ret = TdrBufUtil.printString(ref destBuf,  indent, separator, "[szFrame]", this.szFrame);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	        {
	            return ret;
	        }
		    return ret;
	    }
	
	    /// <summary>
	    /// Checks and wraps the array, then delegates, so the outcome comes entirely from the
	    /// overload below.
	    /// </summary>
	    public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
	        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	        {
	            return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	
	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	        return iRet;
	    }
	
	    /// <summary>
	    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was passed, so no
	    /// record size can be learned from this type.
	    /// </summary>
	    public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	    {
	        return (TdrError.ErrorType)TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

		/// <summary>
		/// These version bounds are used by every pack, unpack and load call to clamp and check
		/// cutVer.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
