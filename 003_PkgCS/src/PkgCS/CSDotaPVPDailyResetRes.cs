/*
 * Encodes and decodes a reply holding a 16-bit result and two byte counters through the tsf4g TDR
 * interface. pack writes nResult, bDailyResetNum and bDailyResetTotalNum in that order into a
 * TdrWriteBuf. unpack and load read them back in the same order, and load first calls
 * disableEndian on the read buffer. The array overloads check the caller's array, wrap it and
 * delegate, and visualize prints each field on its own. Each operation stops at the first failing
 * step and returns that library error.
 */
namespace PkgCS
{
	public class CSDotaPVPDailyResetRes : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		/// <summary>
		/// The fields go on the wire in declaration order: nResult as an Int16 (2 bytes), then two
		/// UInt8s, 4 bytes in all.
		/// </summary>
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
			// A null or empty array, or a size past the array end, returns
			// TDR_ERR_INVALID_PARAMETER before any buffer is built.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The buffer and usedSize are written back only after all three fields were
				// written.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
			uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = 0;
			
			// Zero or a version newer than CURRVERSION becomes CURRVERSION; both constants are 1,
			// so every input ends as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// After the clamp this is reached only if BASEVERSION is set above CURRVERSION.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_BASEVERSION;
			}
			
			// Changing this write order requires the same change in unpack and load, or the bytes
			// will be read into the wrong fields.
			ret = destBuf.writeInt16(nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// If this write fails, nResult is already in the buffer, but the caller's buffer and
			// usedSize are not updated.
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
			
			// usedSize reports how far reading got, including after a failure partway through.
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

			// The reads update the fields one at a time; if the second read fails, nResult already
			// holds the new value while both counters keep their old values.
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
			// disableEndian is applied before the version check and before any read, which is the
			// only difference from unpack.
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
			
			// The read order matches pack: the Int16 first, then the two bytes.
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

			// nResult prints in decimal with its sign, so -1 shows as -1.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nResult]","{0:d}", nResult);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Byte counters print as two hex digits: 3 shows as 0x03 and 20 as 0x14.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bDailyResetNum]","0x{0:x2}", bDailyResetNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// A failure here leaves the first two lines already in destBuf, and the wrapper still
			// copies that text out.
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
    	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Size info is unavailable for this type, so this error is returned for every buffer
			// that passes the array check.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_INVALID_ON_READ;
		}
		
    }
}
