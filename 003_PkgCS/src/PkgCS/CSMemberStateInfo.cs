/*
 * Serializes one member's info followed by a one-byte status. The byte-array pack, unpack and load
 * overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer
 * overloads. Those overloads write or read stMemberInfo first and bStatus second. pack, unpack and
 * load all use that order, so changing it in one breaks the round trip with the others. Each step
 * returns the first error it gets and stops there, and visualize renders the same two fields as
 * text.
 */
using tsf4g_tdr_csharp;




namespace PkgCS
{
	public class CSMemberStateInfo : tsf4g_csharp_interface
	{
		/// <summary>
		/// stMemberInfo is created here so every serializer can call into it without a null check;
		/// bStatus starts at 0.
		/// </summary>
		public CSMemberStateInfo()
		{
			stMemberInfo = new CSMemberInfo();
		}


		/// <summary>
		/// There is nothing to reset, so this returns TDR_NO_ERROR and leaves both fields as they
		/// are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType pack(ref byte[] buffer, 
											int size,
											ref int usedSize,
											uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array. buffer and usedSize
			// are written back only when the inner pack succeeds; on error they keep the caller's
			// values.
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == retCode)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return retCode;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, means the current version. With both
			// constants at 1, cutVer 0, 1 or 9 all become 1 and are passed on to stMemberInfo.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			


			iRet = stMemberInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	
			iRet = destBuf.writeUInt8(bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, 
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, this sets usedSize even when unpack fails, so it shows how far reading
			// got before the error.
			usedSize = srcBuf.getUsedSize();

			return retCode;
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


			iRet = stMemberInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

	
			iRet = srcBuf.readUInt8(ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			


			return iRet;

		}
		
		public TdrError.ErrorType load(ref byte[] buffer,
											int size,
											ref int usedSize,
											uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return retCode;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calling disableEndian on the source buffer before reading is the one difference from
			// unpack; the field order is the same.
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

			iRet = stMemberInfo.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			return iRet;

		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType retCode = this.visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return retCode;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
												int indent,
												char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMemberInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed down unchanged; otherwise the nested struct prints one
			// level deeper. For example, indent 2 gives 3 for stMemberInfo's fields, while bStatus
			// stays at 2.
			if (0 > indent)
			{
				iRet = stMemberInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stMemberInfo.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// bStatus prints as two hex digits, so 5 shows as 0x05.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) <= 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType retCode = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return retCode;
		}
		
		/// <summary>
		/// This type defines no size field, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
		/// leaves sizeInfo untouched. The byte-array overload only validates its input and forwards
		/// here.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
		public CSMemberInfo stMemberInfo;
		public byte bStatus;
	};
} // end of namespace PkgCS
