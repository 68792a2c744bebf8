// MetaVersion: 10000
namespace PkgCS
{
	  // compositive
	/** 
	   *@brief 脸的换位
	  **/
	public class CSChangeFaceInBattleRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// stReq is serialized ahead of this type's own fields by pack, unpack and load. The
		/// constructor allocates it, so if it is set to null, those calls throw
		/// NullReferenceException.
		/// </summary>
		public CSChangeFaceInBattleReq stReq;/**< Offset 0, Size 4 */ 
		public int iResult;/**< Offset 4, Size 4 */ 
		/// <summary>
		/// The Offset notes describe a fixed 28-byte layout (4 + 4 + 16 + 4). Every codec loop
		/// indexes szRate 0 through 15, so it must hold at least 16 elements: a shorter array
		/// throws IndexOutOfRangeException, and any extra elements are neither written nor read.
		/// </summary>
		public byte[] szRate;/**< Offset 8, Size 1 * (16)*/ 
		public uint dwTotal;/**< Offset 24, Size 4 */ 

		public CSChangeFaceInBattleRes()
		{
			stReq = new CSChangeFaceInBattleReq(); 
			szRate = new byte[16]; 
		}

		/// <summary>
		/// Returns TDR_NO_ERROR and changes no field. The starting state comes only from the
		/// constructor, which allocates stReq and a zeroed 16-byte szRate.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty buffer, or a size larger than the array, returns
			// TDR_ERR_INVALID_PARAMETER before any writer is created.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType oRet =this.pack(ref destBuf, cutVer);
			// buffer and usedSize are assigned only on success, so after any error the caller's
			// variables keep the values they had.
			if (oRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize(); 
			}
			return oRet; 

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Normalizes the requested version: 0 or anything above CURRVERSION becomes
			// CURRVERSION, so a cutVer of 0 or 9 becomes 1. A result still below BASEVERSION is
			// refused before any byte is written.
			if (cutVer == 0 || CSChangeFaceInBattleRes.CURRVERSION < cutVer)
			{
				cutVer = CSChangeFaceInBattleRes.CURRVERSION;
			}

			if (CSChangeFaceInBattleRes.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_DEFINE_ERR;
			}

			// The write order must match unpack and load exactly: stReq, iResult, the 16 szRate
			// bytes, then dwTotal. The first failing write returns its error, and nothing after it
			// is written.
			iRet = stReq.pack(ref destBuf, cutVer);	
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		
			for(int i = 0;i < 16;i ++)
			{
				iRet = destBuf.writeUInt8(this.szRate[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}

			iRet = destBuf.writeUInt32(this.dwTotal);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		
			return iRet;
		}			    

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType oRet =this.unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is assigned whether or not the read succeeded.
			usedSize = srcBuf.getUsedSize(); 
			return oRet; 
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CSChangeFaceInBattleRes.CURRVERSION < cutVer)
			{
				cutVer = CSChangeFaceInBattleRes.CURRVERSION;
			}

			if (CSChangeFaceInBattleRes.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_DEFINE_ERR;
			}

			// Fields are read back in the order pack wrote them, into this object in place. If a
			// read fails partway, fields read before the failure hold new values and later fields
			// keep their old ones.
			iRet = stReq.unpack(ref srcBuf, cutVer);	
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		
			for(int i = 0;i < 16;i ++)
			{
				iRet = srcBuf.readUInt8(ref this.szRate[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref this.dwTotal);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		
			return iRet;
		}			    

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType oRet =this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize(); 
			return oRet; 

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's reader before any check, so it stays in
			// effect on that reader after load returns, even on error. Apart from this call and
			// using stReq.load instead of stReq.unpack, load follows the same steps as unpack.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CSChangeFaceInBattleRes.CURRVERSION < cutVer)
			{
				cutVer = CSChangeFaceInBattleRes.CURRVERSION;
			}

			if (CSChangeFaceInBattleRes.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_DEFINE_ERR;
			}

			iRet = stReq.load(ref srcBuf, cutVer);	
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		
			for(int i = 0;i < 16;i ++)
			{
				iRet = srcBuf.readUInt8(ref this.szRate[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref this.dwTotal);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
		
			return iRet;
		}			
		

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf dstBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType oRet =this.visualize(ref dstBuf, indent, separator);
			buffer = dstBuf.getVisualBuf(); 
			return oRet; 
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReq]", true);	
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			// A negative indent is passed to stReq unchanged. A non-negative one is passed as
			// indent + 1, so indent 2 becomes 3 for the nested fields.
			if (0 > indent)
			{
				iRet = stReq.visualize(ref destBuf, indent, separator);	
			}
			else 
			{
				iRet = stReq.visualize(ref destBuf, indent + 1, separator);	
			}
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szRate]", 16 );
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}
			// Each byte is formatted as 0x plus two lowercase hex digits, with nothing between
			// bytes; for example, 10 prints as 0x0a. The one separator written after the loop ends
			// the whole array entry.
			for(int i = 0;i < 16;i ++)
			{
				iRet = destBuf.sprintf("0x{0:x2}", this.szRate[i]);
				if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
				{
					return iRet;
				}
			}

			iRet = destBuf.sprintf("{0}", separator);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTotal]", "{0:d}", this.dwTotal);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}	

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType oRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return oRet; 
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Whatever the reader holds, this returns TDR_ERR_MACRO_NOT_SUPPORTED and leaves
			// sizeInfo unchanged. The byte-array overload only adds the parameter check in front
			// of it.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MACRO_NOT_SUPPORTED ; 
		}

		/// <summary>
		/// pack, unpack and load clamp cutVer to CURRVERSION and reject anything below BASEVERSION.
		/// Changing either value changes which cutVer arguments those methods accept.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	}
}
