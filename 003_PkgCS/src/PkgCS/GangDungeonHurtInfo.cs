/*
 * Carries one hurt record, an open-id byte string of at most 63 characters plus a zero terminator
 * and a 64-bit hurt total, and moves it to and from TDR buffers. The byte[] overloads of pack,
 * unpack and load check their arguments, wrap the array in a TdrWriteBuf or TdrReadBuf and hand
 * off to the buffer overloads, which handle the fields in declaration order. pack and unpack share
 * one wire form: a 4-byte length prefix, the zero-ended string, then the hurt value. load reads a
 * different, fixed-width form, and visualize renders both fields as text.
 */
using System;

using tsf4g_tdr_csharp;

// Tag: Struct
namespace PkgCS 
{
	public class GangDungeonHurtInfo : tsf4g_csharp_interface 
	{
		
		/// <summary>
		/// Both versions are 1, so the cutVer handling in pack, unpack and load turns every request
		/// into version 1: 0 and anything above 1 become 1, and the BASEVERSION check then cannot
		/// fail.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		
		/// <summary>
		/// Fixed 64-byte buffer holding a zero-ended string; pack accepts at most 63 bytes before
		/// the terminator, and unpack rejects a length prefix over 64.
		/// </summary>
		public byte[] szOpenId;	/* size_info{'type':'SMALLSTRING','max_chars':64-1,'default_value':''}*/
		public ulong ullHurt;
		
		public GangDungeonHurtInfo()
		{
			// unpack compares the incoming length with this array's length, so its size of 64 is
			// also the wire limit.
			szOpenId = new byte[64];
		}
		
    	#region TdrProxy Members
    	
    	public TdrError.ErrorType construct ()
    	{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
    		
    		return error;
    	}
		
    	public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrWriteBuf writer = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType error = pack (ref writer, cutVer);
			
			if (TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				// buffer and usedSize are updated only on success; on error the caller's usedSize
				// keeps its old value.
				buffer = writer.getBeginPtr();
				usedSize = writer.getUsedSize();
			}
			
			return error;
    	}
    	
    	public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
    	{
    		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
			if (BASEVERSION > cutVer)
            {
            	return TdrError.ErrorType.TDR_ERR_BAD_ENTRY_CUTVER;
            }
    		
			// Four bytes are reserved ahead of the string so its length can be written there once
			// known; offset_1_0 marks that slot and offset_1_1 the first string byte.
			int offset_1_0 = destBuf.getUsedSize();//save offset, 4 is sizeof(UInt32)
			error = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			int offset_1_1 = destBuf.getUsedSize();
 
			// Example: for "abc" cstrlen gives 3, which passes; a length of 64 or more would leave
			// no room for the terminator in the 64-byte field.
			int iBuf_1 = TdrTypeUtil.cstrlen(szOpenId);
			if (iBuf_1 >= (int)64)//有存储限制
			{
				return TdrError.ErrorType.TDR_ERR_CHAR_ARRLEN_LESS_THEN_STRLEN_ERROR;
			}
			error = destBuf.writeCString (this.szOpenId, iBuf_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
			
			error = destBuf.writeUInt8 ((byte)0);//写入结尾填充值，兼容支持结尾为0的其他平台
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			// The stored size covers the string bytes plus the terminator, so "abc" puts 4 in the
			// reserved slot, the value unpack expects back.
			int size_1_0 = destBuf.getUsedSize() - offset_1_1;
			//store real pdu size when needed
			error = destBuf.writeUInt32 ((uint)size_1_0, offset_1_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   
 
			error = destBuf.writeUInt64 (this.ullHurt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
    
			
            return error;
    	}
    	
    	public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrReadBuf reader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack (ref reader, cutVer);
			// usedSize is assigned even when unpack fails.
			usedSize = reader.getUsedSize();
			
			return error;
    	}
    	
    	public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
    	{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
			if (BASEVERSION > cutVer)
            {
            	return TdrError.ErrorType.TDR_ERR_BAD_ENTRY_CUTVER;
            }
   
 			uint coPack_1 = 0;
			error = srcBuf.readUInt32 (ref coPack_1);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// The prefix is checked against the bytes left, the 64-byte array and a minimum of 1
			// before anything is copied, so a prefix of 0 or above 64 never reaches readCString.
			if ((int)coPack_1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_INPUT_ERROR;
			}
			
			if ((int)coPack_1 > szOpenId.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_CHAR_ARRLEN_LESS_THEN_STRLEN_ERROR;
			}
			if (1 > coPack_1)
			{
				return TdrError.ErrorType.TDR_ERR_STRINGING_VALUE;
			}
			
			error = srcBuf.readCString(ref szOpenId, (int)coPack_1);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// The last byte read must be the terminator and the string must hold no earlier zero:
			// for a prefix of 4, "abc\0" passes, while "ab\0\0" gives 2 + 1 = 3 against 4 and
			// fails.
			if (0 != szOpenId[coPack_1-1])
			{
				return TdrError.ErrorType.TDR_ERR_SCAN_VAR_ERROR;
			}
			int iHandleSize_1 = TdrTypeUtil.cstrlen(szOpenId) + 1;
			if ( (uint)iHandleSize_1 != coPack_1)
			{
				return TdrError.ErrorType.TDR_ERR_SCAN_VAR_ERROR;
			}
 
			error = srcBuf.readUInt64 (ref this.ullHurt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
             }
   	
            			

			return error;
    	}   	
		
    	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			
			TdrReadBuf loader = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load (ref loader, cutVer);
			usedSize = loader.getUsedSize();
			
			return error;
    	}
    	 
    	public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
    	{
            // load uses a fixed layout: disableEndian is called on the reader first, then exactly
            // 64 bytes are read for szOpenId with no length prefix, then the 8-byte hurt value.
            srcBuf.disableEndian();
    		
    		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
			if (BASEVERSION > cutVer)
            {
            	return TdrError.ErrorType.TDR_ERR_BAD_ENTRY_CUTVER;
            }
    	
			int iCnt_0 = (int) 64;
			error = srcBuf.readCString (ref this.szOpenId, iCnt_0);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
   
			error = srcBuf.readUInt64 (ref this.ullHurt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
   	
            			

			return error;
    	}
		
    	public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
    	{
			TdrVisualBuf visualizer = new TdrVisualBuf();
			
			TdrError.ErrorType error = visualize (ref visualizer, indent, separator);
			
			buffer = visualizer.getVisualBuf();
			
			return error;
    	}
    	 
    	public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
    	{
    		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
    		
			error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullHurt]", "{0:d}", ullHurt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
		 
			return error;   			
    	}
		
    	public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
    	{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			 {
			 	return TdrError.ErrorType.TDR_ERR_ERR_BAD_PARAM;
			 }
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo (srcBuf, ref sizeInfo);
			
			return error;
    	}
    	
    	/// <summary>
    	/// Always returns TDR_ERR_NOT_METALIB_BASE_TYPE and leaves sizeInfo unchanged, so the
    	/// byte[] overload only adds its argument check in front.
    	/// </summary>
    	public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
			return TdrError.ErrorType.TDR_ERR_NOT_METALIB_BASE_TYPE;
    	}		
    	
		
		#endregion    		
	}
}
