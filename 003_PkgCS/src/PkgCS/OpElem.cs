// MetaVersion: 10000
namespace PkgCS
{
	  // compositive
	/** 
	   *@brief 作弊表现一次mv
	  **/
	public class OpElem : tsf4g_csharp_interface
	{
		/// <summary>
		/// Per the Offset notes, one element packs to 9 bytes: wStartX at 0, wStartY at 2, the two
		/// one-byte offsets at 4 and 5, wStartF at 6 and bEndOffsetF at 8.
		/// </summary>
		public ushort wStartX;/**< Offset 0, Size 2 */ 
		public ushort wStartY;/**< Offset 2, Size 2 */ 
		/// <summary>
		/// The offset fields are bytes, so each holds 0 to 255. None of the shown methods relate
		/// them to the start fields or check their range.
		/// </summary>
		public byte bEndOffsetX;/**< Offset 4, Size 1 */ 
		public byte bEndOffsetY;/**< Offset 5, Size 1 */ 
		public ushort wStartF;/**< Offset 6, Size 2 */ 
		public byte bEndOffsetF;/**< Offset 8, Size 1 */ 

		/// <summary>
		/// Leaves every field at the C# default of zero. There is no array or nested object to
		/// allocate, so a new instance can be packed at once.
		/// </summary>
		public OpElem()
		{
		}

		/// <summary>
		/// Returns TDR_NO_ERROR and changes no field.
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
			// buffer and usedSize are assigned only on success. After any error, the caller's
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

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 9 both become 1. A
			// result below BASEVERSION is refused before any byte is written.
			if (cutVer == 0 || OpElem.CURRVERSION < cutVer)
			{
				cutVer = OpElem.CURRVERSION;
			}

			if (OpElem.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_DEFINE_ERR;
			}

			// The write order must match unpack and load exactly: wStartX, wStartY, bEndOffsetX,
			// bEndOffsetY, wStartF, bEndOffsetF. Because the widths alternate between 2 and 1
			// byte, moving one write shifts every later field in the packed bytes. The first
			// failing write returns its error, and nothing after it is written.
			iRet = destBuf.writeUInt16(this.wStartX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}


			iRet = destBuf.writeUInt16(this.wStartY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}


			iRet = destBuf.writeUInt8(this.bEndOffsetX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}


			iRet = destBuf.writeUInt8(this.bEndOffsetY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}


			iRet = destBuf.writeUInt16(this.wStartF);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}


			iRet = destBuf.writeUInt8(this.bEndOffsetF);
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

			if (cutVer == 0 || OpElem.CURRVERSION < cutVer)
			{
				cutVer = OpElem.CURRVERSION;
			}

			if (OpElem.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_DEFINE_ERR;
			}

			// Fields are read in the same order pack wrote them, straight into this object. If a
			// read fails partway, fields read before the failure hold new values and later fields
			// keep their old ones.
			iRet = srcBuf.readUInt16(ref this.wStartX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wStartY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEndOffsetX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEndOffsetY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wStartF);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEndOffsetF);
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
			// disableEndian is called on the caller's reader before anything else, so it stays in
			// effect on that reader after load returns. Apart from this call, load reads the same
			// fields in the same order as unpack.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || OpElem.CURRVERSION < cutVer)
			{
				cutVer = OpElem.CURRVERSION;
			}

			if (OpElem.BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_DEFINE_ERR;
			}

			iRet = srcBuf.readUInt16(ref this.wStartX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wStartY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEndOffsetX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEndOffsetY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref this.wStartF);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bEndOffsetF);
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

			// The ushort fields print in decimal through {0:d}, and the byte fields as 0x plus two
			// lowercase hex digits. For example, a wStartX of 300 prints as 300 and a bEndOffsetX
			// of 200 prints as 0xc8.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartX]", "{0:d}", this.wStartX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartY]", "{0:d}", this.wStartY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndOffsetX]", "0x{0:x2}", this.bEndOffsetX);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndOffsetY]", "0x{0:x2}", this.bEndOffsetY);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartF]", "{0:d}", this.wStartF);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndOffsetF]", "0x{0:x2}", this.bEndOffsetF);
			if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
			{
				return iRet;
			}

			return iRet;
		}	

		/// <summary>
		/// This overload only checks the parameters and wraps the array in a reader; the result
		/// comes from the reader overload.
		/// </summary>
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

		/// <summary>
		/// Whatever the reader holds, this returns TDR_ERR_MACRO_NOT_SUPPORTED and leaves sizeInfo
		/// unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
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
