/*
 * Gives one response message a byte wire form and a text dump: a 16-bit nResult followed by the
 * nested stMatchOneInfo record. The byte-array entry points (pack, unpack, load, getSizeInfo)
 * check the array, wrap it in a TDR buffer and hand off to an overload that works on that buffer.
 * That overload calls the matching method on stMatchOneInfo, so the whole tree is written or read
 * in one pass. pack, unpack and load first clamp the requested version to at most CURRVERSION and
 * pass the clamped value down to the nested record, while visualize walks the same fields to build
 * indented text.
 */
namespace PkgCS
{
	/// <summary>
	/// CSDoatPVPBtlStartRes
	/// </summary>
	public class CSDoatPVPBtlStartRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Goes on the wire first, as a 16-bit integer, ahead of stMatchOneInfo; pack, unpack and
		/// load all keep that order.
		/// </summary>
		public short nResult;
		public CSDotaPVPBtlMatchOneInfo stMatchOneInfo;

		/// <summary>
		/// Lowest version the layout accepts; together with CURRVERSION it bounds the cutVer that
		/// pack, unpack and load actually use.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION  = 198;                   
		/// <summary>
		/// The nested record is created up front because pack, unpack, load and visualize call into
		/// stMatchOneInfo without checking it for null.
		/// </summary>
		public  CSDoatPVPBtlStartRes()
		{
			stMatchOneInfo = new CSDotaPVPBtlMatchOneInfo();
		}
		
		/// <summary>
		/// Leaves both fields as they are and always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
		    return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. buffer and usedSize are updated only when packing succeeds, so on any error the
		/// caller's values are left untouched.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
            	usedSize = destBuf.getUsedSize();
			}
			
            return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    

	        // A cutVer of 0 or one above CURRVERSION selects the newest layout: both 0 and 250
	        // become 198 here, while 50 stays 50.
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        
	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
	        }
			
			iRet = destBuf.writeInt16(this.nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}								
			// The clamped version, not the caller's raw value, is passed down, so the nested
			// record is written at the same version as this one.
			iRet = this.stMatchOneInfo.pack(ref destBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		    return iRet;
		}
		
 		/// <summary>
 		/// Same argument checks as pack; usedSize is taken from the read buffer whether or not the
 		/// inner unpack succeeded.
 		/// </summary>
 		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);           
            usedSize = srcBuf.getUsedSize();
            return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    

	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        
	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
	        }
				
			// Reads in exactly the order pack writes; changing one side without the other shifts
			// every later field.
			iRet = srcBuf.readInt16(ref this.nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
							
			iRet = this.stMatchOneInfo.unpack(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
			
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			        
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();			
			return iRet;
		}

		/// <summary>
		/// Differs from unpack only in calling disableEndian on the buffer before reading and in
		/// using load, not unpack, on the nested record.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
            		    
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
	        if (cutVer == 0 || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }
	        
	        if (BASEVERSION > cutVer)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
	        }
	        

		
			iRet = srcBuf.readInt16(ref this.nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
							
			iRet = this.stMatchOneInfo.load(ref srcBuf, cutVer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    return iRet;
		}
		
		/// <summary>
		/// Builds into a fresh visual buffer and copies its text into buffer even when the inner
		/// call returned an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			
			return iRet;	
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		    
			
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}",this.nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}		
					

			// The nested record gets a header line here, then its own fields one indent level
			// deeper; a negative indent is passed down unchanged.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMatchOneInfo]", true);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(0> indent)
			{
				iRet = this.stMatchOneInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.stMatchOneInfo.visualize(ref destBuf, indent + 1, separator);
			}			
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
		    return iRet;		
		}


		/// <summary>
		/// Any call that passes these checks ends in the inner overload, which always returns
		/// TDR_ERR_NOT_SUPPORT_TYPE and never writes sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}

	    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_TYPE;
		}
	};


}
