/*
 * Holds one cost entry, a 16-bit wKey and a 32-bit dwValue, and converts it between its fields and
 * byte buffers through the TDR buffer classes. pack writes wKey then dwValue; unpack reads them
 * back in that order, and so does load after switching endian handling off on its buffer. The
 * byte-array overloads validate the array, wrap it and delegate to the buffer-object overloads,
 * which return the first error they meet. visualize prints both fields as labelled numbers, and
 * getSizeInfo always reports that no size is set.
 */
using System;

namespace RESINFO
{
	public   class  CostConfig : tsf4g_csharp_interface
	{
		public 		UInt16	 wKey;
		public 		UInt32	 dwValue;
		
		
		/// <summary>
		/// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION, and one below BASEVERSION
		/// is refused; with both at 1, every call runs as version 1.
		/// </summary>
		public 		static readonly uint CURRVERSION=1;
		public 		static readonly uint BASEVERSION=1;
		
		public	CostConfig()
		{
			
		}
		
		/// <summary>
		/// Returns success and leaves wKey and dwValue as they are.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
				
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			// buffer and usedSize are replaced only when packing succeeds.
			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
        		usedSize = destBuf.getUsedSize();
			}
				
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// wKey comes first; unpack and load read in the same order, so reordering these writes
			// must be matched there.
			iRet = destBuf.writeUInt16(wKey);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        	tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        	// Set even on failure, giving the bytes read before the error.
        	usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt16(ref wKey);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			

			
			return iRet;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        	tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        	usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
		{
			// Endian handling is switched off on srcBuf and not switched back on here; apart from
			// that, the fields are read as in unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			if(0==cutVer || CURRVERSION<cutVer)
			{
				cutVer=CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt16(ref wKey);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref dwValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			

			
			return iRet;
			
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			// Text gathered before any failure is still copied into buffer.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			

			buffer = destBuf.getVisualBuf();

		
			return iRet;
				
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
		{
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			
			 //visualize data for wKey
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wKey]", "{0:d}",  wKey);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			 //visualize data for dwValue
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwValue]", "{0:d}",  dwValue);
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=iRet)
			{
				return iRet;
			}
			
			
			return iRet;
			
		}
		
		/// <summary>
		/// The array is checked, but the overload it calls never reads it.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size ,ref uint sizeInfo)
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
