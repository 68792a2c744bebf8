/*
 * Serializes one record made of an ID, two 32-byte zero-terminated strings and three colour bytes,
 * in both directions, using the tsf4g TDR buffer classes. Each byte-array overload of pack, unpack
 * and load checks the caller's buffer, wraps it in a TdrWriteBuf or TdrReadBuf and calls the
 * buffer overload. That overload handles the fields in declaration order and returns at the first
 * code that is not success. pack and unpack share a layout where each string carries a 4-byte
 * length prefix; load instead reads both strings as fixed 32-byte blocks. visualize renders the
 * fields as labelled text, and getSizeInfo reports that no size info is set.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Field order here is the wire order used by every pack, unpack, load and visualize method below:
/// ID, name, icon name, then R, G, B.
/// </summary>
public class ResProUIConfig : tsf4g_csharp_interface
{
		public ResProUIConfig()
    {
    		// Both arrays are 32 bytes. unpack uses their length as the upper bound for a string's
    		// size prefix, and pack refuses strings of 32 or more characters so the terminator
    		// still fits.
    		szName = new byte[32];
    		szIconName = new byte[32];
    }

    /// <summary>
    /// Both versions are 1, so any cutVer passed in ends up as 1 after clamping and passes the
    /// version check.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION  = 1;
		public uint dwID;	//职业ID
		public byte[] szName;	//职业名字
		public byte[] szIconName;	//职业图片名字
		public byte bColorR;	//描边颜色R值
		public byte bColorG;	//描边颜色G值
		public byte bColorB;	//描边颜色B值

  	/// <summary>
  	/// Nothing to set up beyond the arrays the constructor allocates, so this returns success
  	/// without doing anything.
  	/// </summary>
  	public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			
			return iRet;
		}
		
		
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before packing. buffer and
    /// usedSize are updated only when packing succeeds; on failure usedSize keeps the caller's
    /// value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			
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
			
			// A cutVer of 0 means the current version, and anything newer is clamped down to it;
			// for example, both 0 and 7 become 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
					cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				    	
			iRet = destBuf.writeUInt32(this.dwID);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	

			// The string is length-prefixed, but its length is known only after writing. So the
			// prefix position is remembered, 4 bytes are reserved for it, and the prefix is filled
			// in once the string bytes are written.
			int iSizeOffset_szName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4); // reserve space for the var size;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iBeginOffset_szName = destBuf.getUsedSize();
			
			// Allowing at most 31 characters leaves room for the terminator inside the 32-byte
			// field that unpack will accept.
			int iStrLen_szName = TdrTypeUtil.cstrlen(this.szName);
			if (iStrLen_szName >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(this.szName, iStrLen_szName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			// The terminator is written explicitly and counted in the prefix: "Mage" writes 4
			// characters plus this zero and stores a size of 5.
			iRet = destBuf.writeUInt8( 0);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iVarSize_szName = destBuf.getUsedSize() - iBeginOffset_szName;
			// Fills the reserved slot at the saved offset with the byte count written since it;
			// unpack later checks this value against the bytes it reads.
			iRet = destBuf.writeUInt32((uint)iVarSize_szName, iSizeOffset_szName); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
			
      	

			// The icon name uses the same reserve-then-fill prefix scheme and the same
			// 31-character limit as the name.
			int iSizeOffset_szIconName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4); // reserve space for the var size;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iBeginOffset_szIconName = destBuf.getUsedSize();
			
			int iStrLen_szIconName = TdrTypeUtil.cstrlen(this.szIconName);
			if (iStrLen_szIconName >= 32)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(this.szIconName, iStrLen_szIconName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8( 0);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iVarSize_szIconName = destBuf.getUsedSize() - iBeginOffset_szIconName;
			iRet = destBuf.writeUInt32((uint)iVarSize_szIconName, iSizeOffset_szIconName); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 
			
    	
		// Colour components are single raw bytes with no prefix, written in the order R, G, B.
		iRet = destBuf.writeUInt8(this.bColorR);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	
		iRet = destBuf.writeUInt8(this.bColorG);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	
		iRet = destBuf.writeUInt8(this.bColorB);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	
			
			return iRet;
		}
		    
    /// <summary>
    /// usedSize is taken from the reader even when unpacking fails, so it then shows how far
    /// reading got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
					cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        	

			uint szName_size = 0;
			// Reads the 4-byte size that pack wrote, which includes the terminator.
			iRet = srcBuf.readUInt32(ref szName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 

			// The size is validated before any string byte is read. It must fit in the remaining
			// input, fit the 32-byte array, and be at least 1 so the terminator exists.
			if ((int)szName_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((int)szName_size > szName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > szName_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szName, (int)szName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last byte read must be the terminator.
			if (0 != (szName)[szName_size - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The terminator must also be the first zero, so cstrlen plus one has to equal the
			// size. For example, size 5 holding "Ma\0e\0" gives 2 + 1 = 3 and is rejected as a
			// length conflict.
			int szName_len = TdrTypeUtil.cstrlen(szName) + 1;
			if (szName_size != szName_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}			
        	

			// The icon name goes through the same size, terminator and first-zero checks as the
			// name.
			uint szIconName_size = 0;
			iRet = srcBuf.readUInt32(ref szIconName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			} 

			if ((int)szIconName_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if ((int)szIconName_size > szIconName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			if (1 > szIconName_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szIconName, (int)szIconName_size);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 != (szIconName)[szIconName_size - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szIconName_len = TdrTypeUtil.cstrlen(szIconName) + 1;
			if (szIconName_size != szIconName_len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}			
        	
		// The colours follow the strings, with no prefixes.
		iRet = srcBuf.readUInt8(ref this.bColorR);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref this.bColorG);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref this.bColorB);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
    	
			return iRet;
		}
	    
    /// <summary>
    /// Same buffer checks and usedSize behaviour as the unpack wrapper, but it decodes the
    /// fixed-width layout instead of the prefixed one.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian handling is switched off on the reader before any field is read. Because the
			// reader is passed by ref, the change stays on the caller's reader afterwards.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
					cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt32(ref this.dwID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
    	 	
			// Unlike unpack, there is no size prefix: 32 bytes are requested for each string,
			// giving a record of 4 + 32 + 32 + 3 = 71 bytes, and no terminator or length-conflict
			// check is made here.
			int szName_size = 32;
			iRet = srcBuf.readCString(ref this.szName, szName_size);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int szIconName_size = 32;
			iRet = srcBuf.readCString(ref this.szIconName, szIconName_size);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref this.bColorR);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref this.bColorG);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		iRet = srcBuf.readUInt8(ref this.bColorB);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
    	
			return iRet;
		}
	 
				
		/// <summary>
		/// Builds into a fresh TdrVisualBuf and hands back its text even when a field fails to
		/// print, so partial output is returned with the error.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", this.dwID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", this.szIconName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
					
		// dwID prints in decimal, while each colour prints as two hex digits; for example, 255
		// shows as 0xff and 7 as 0x07.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorR]", "0x{0:x2}", this.bColorR);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorG]", "0x{0:x2}", this.bColorG);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
					
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColorB]", "0x{0:x2}", this.bColorB);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			
			
			return iRet;
		}
		
		/// <summary>
		/// Checks the array, then delegates. With a valid array the result is the not-set code from
		/// the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		
		/// <summary>
		/// Returns the not-set code without reading srcBuf or touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
}

}
