namespace PkgCS
{
	/// <summary>
	/// Request with a single one-byte field, so it packs to exactly 1 byte at version 1.
	/// </summary>
	public class CSDotaPVPDailyResetReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public byte	bReserve;

		public CSDotaPVPDailyResetReq ()
		{
		}

		/// <summary>
		/// Nothing needs initialising; this always returns 0 (no error).
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size that claims more bytes than the array
			// holds. No bytes are written in that case and usedSize is left unchanged.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			
			// buffer and usedSize are written back only on success. After a failed pack the
			// caller's usedSize keeps its old value and must not be trusted.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			// A cutVer of 0 or anything above CURRVERSION means "current". For example, 0 becomes
			// 1 and 5 becomes 1. Only after this clamp is the base check meaningful.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// With BASEVERSION and CURRVERSION both 1, the clamp leaves no value below base. This
			// check only matters if BASEVERSION is raised later.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// The write order here is the wire layout. unpack and load must read fields in the
			// same order and with the same widths.
			ret = destBuf.writeUInt8(bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			
			// usedSize is set even when unpack fails. It then reports how far reading got before
			// the error, not a complete message length.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}

			ret = srcBuf.readUInt8(ref bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			// load turns off byte-order conversion before any read, so multi-byte fields are taken
			// in host order rather than the wire order unpack uses. This must run before the first
			// read to affect it.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			ret = srcBuf.readUInt8(ref bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);

			// buffer is assigned even when printing failed, so on error the caller gets a partial
			// dump.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			// Bytes are printed as two-digit hex, e.g. 10 prints as 0x0a.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bReserve]","0x{0:x2}", bReserve);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// The parameter checks still run first, so a bad buffer yields TDR_ERR_INVALID_PARAMETER
		/// instead of the size-info error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
			int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
    	
		/// <summary>
		/// Size info is not available for this message. This overload always returns
		/// TDR_ERR_SIZEINFO_INVALID_ON_READ and never changes sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_ON_READ;
		}
		
    }

	/// <summary>
	/// Reply with a signed 16-bit result and two one-byte counters. It packs to 2 + 1 + 1 = 4 bytes
	/// at version 1.
	/// </summary>
	public class CSDotaPVPDailyResetRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public short	nResult;
		public byte	bDailyResetNum;
		public byte	bDailyResetTotalNum;

		public CSDotaPVPDailyResetRes ()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			
			// On failure the caller's buffer and usedSize stay as they were, even though part of
			// the message may already be in the array.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// nResult goes first as 2 bytes, then bDailyResetNum, then bDailyResetTotalNum.
			// Reordering these changes the wire layout seen by the peer.
			ret = destBuf.writeInt16(nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bDailyResetNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(bDailyResetTotalNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			
			// Set on failure too. For example, if only 2 of the 4 bytes are present, nResult is
			// read before the error and the count reflects that.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}

			// Each field is read only if the previous one succeeded, so on a short buffer the
			// later fields keep whatever values they held before.
			ret = srcBuf.readInt16(ref nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bDailyResetNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bDailyResetTotalNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			// Host byte order from here on. For the 2-byte nResult, load and unpack can give
			// different values for the same bytes.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			ret = srcBuf.readInt16(ref nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bDailyResetNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bDailyResetTotalNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);

			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			// nResult is printed as signed decimal, while the two counters are printed in hex,
			// e.g. 3 prints as 0x03.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nResult]","{0:d}", nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bDailyResetNum]","0x{0:x2}", bDailyResetNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bDailyResetTotalNum]","0x{0:x2}", bDailyResetTotalNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
			int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
    	
		/// <summary>
		/// Always returns TDR_ERR_SIZEINFO_INVALID_ON_READ. No size prefix is defined for this
		/// message.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_ON_READ;
		}
		
    }

	/// <summary>
	/// Request carrying one signed 32-bit page id. It packs to 4 bytes at version 1.
	/// </summary>
	public class CSDotaPVPPageReq : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public int	iPageid;

		public CSDotaPVPPageReq ()
		{
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			return ret;

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Both out values are updated only when the whole message was written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// The page id is written as a full 4-byte signed value, so negative ids pack as well.
			ret = destBuf.writeInt32(iPageid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			
			// Set regardless of the result. When fewer than 4 bytes are available the read fails
			// and this reflects the partial progress.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}

			ret = srcBuf.readInt32(ref iPageid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,
			ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
			uint cutVer)
		{
			// Host order for the 4-byte page id, unlike unpack. Keep this call before the read.
			srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			ret = srcBuf.readInt32(ref iPageid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);

			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
			int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;

			// Printed as signed decimal, unlike the hex used for byte fields.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPageid]","{0:d}", iPageid);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
			int size, ref uint sizeInfo)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
    	
		/// <summary>
		/// Always returns TDR_ERR_SIZEINFO_INVALID_ON_READ, leaving sizeInfo untouched.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_ON_READ;
		}
		
    }

}
