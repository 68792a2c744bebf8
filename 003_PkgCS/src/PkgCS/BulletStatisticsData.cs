/*
 * Converts a versioned bullet statistics record to and from TDR buffers. The record is five 16-bit
 * values followed by a 32-bit dwAtkMaxBulletAliveTime, which exists only in layout version 127 and
 * later. Each buffer overload first normalizes cutVer: 0, or any value above 127, becomes 127. It
 * then compares cutVer with VERSION_dwAtkMaxBulletAliveTime to decide whether the trailing field
 * is present. For older versions pack leaves the field out, and unpack and load set it to 0. The
 * byte[] overloads wrap the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and forward to the
 * buffer overloads.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	public class BulletStatisticsData : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Lowest cutVer whose layout includes dwAtkMaxBulletAliveTime. It equals CURRVERSION, so
		/// the default layout includes the field.
		/// </summary>
		public static readonly uint VERSION_dwAtkMaxBulletAliveTime = 127;
		public static readonly uint CURRVERSION = 127;
		public ushort wID;
		public ushort wAtkMaxBulletCnt;
		public ushort wAtkMaxBulletSize;
		public ushort wAtkMaxBulletAOERange;
		public ushort wAtkMaxBulletThrowTimes;
		///VERSION>=127
		public uint dwAtkMaxBulletAliveTime;

		public BulletStatisticsData()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(
				ref hostBuf,
				cutVer);

			// The caller's buffer and usedSize are updated only when packing succeeds.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(
			ref TdrWriteBuf destBuf,
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: cutVer 0 or 300 becomes 127, and the trailing field is written. cutVer 100
			// stays 100, and the record ends after wAtkMaxBulletThrowTimes.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			// The five 16-bit fields are written in declaration order. unpack and load read them
			// in the same order, so any change in order must be made in all three methods.
			iRet = destBuf.writeUInt16(wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wAtkMaxBulletCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wAtkMaxBulletSize);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wAtkMaxBulletAOERange);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wAtkMaxBulletThrowTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			if (!(VERSION_dwAtkMaxBulletAliveTime > cutVer))		// 127 <= cutVer
			{
				//VERSION>=127
				iRet = destBuf.writeUInt32(dwAtkMaxBulletAliveTime);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}


		public TdrError.ErrorType unpack(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(
				ref hostBuf,
				cutVer);

			// usedSize is set even when unpack fails, so it shows where reading stopped.
			usedSize = hostBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(
			ref TdrReadBuf srcBuf,
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			// Reading mirrors pack field for field, so the same cutVer must be used on both sides
			// for the optional trailing field to line up.
			iRet = srcBuf.readUInt16(ref wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletSize);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletAOERange);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletThrowTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			if (!(VERSION_dwAtkMaxBulletAliveTime > cutVer))		// 127 <= cutVer
			{
				//VERSION>=127
				iRet = srcBuf.readUInt32(ref dwAtkMaxBulletAliveTime);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else
			{
				// Older layouts lack this field, so it is set to zero rather than left holding a
				// value from an earlier read into the same object.
				dwAtkMaxBulletAliveTime = 0;
			}
			return iRet;
		}


		public TdrError.ErrorType load(
			ref byte[] buffer,
			int size,
			ref int usedSize,
			uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(
				ref hostBuf,
				cutVer);

			usedSize = hostBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(
			ref TdrReadBuf srcBuf,
			uint cutVer)
		{
			// disableEndian is the only step that sets load apart from unpack. The field sequence
			// and the zeroing of the version-gated field below are identical.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			iRet = srcBuf.readUInt16(ref wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletSize);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletAOERange);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMaxBulletThrowTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			if (!(VERSION_dwAtkMaxBulletAliveTime > cutVer))		// 127 <= cutVer
			{
				//VERSION>=127
				iRet = srcBuf.readUInt32(ref dwAtkMaxBulletAliveTime);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			else
			{
				dwAtkMaxBulletAliveTime = 0;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref string buffer,
			int indent,
			char separator)
		{
			TdrVisualBuf hostBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(
				ref hostBuf,
				indent,
				separator);

			// The output string is assigned even after a failed print, so it may hold a partial
			// listing.
			buffer = hostBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			// Fields print in declaration order, and the first failing print stops output.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,
				"[wID]",
				"{0:d}",
				wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,
				"[wAtkMaxBulletCnt]",
				"{0:d}",
				wAtkMaxBulletCnt);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,
				"[wAtkMaxBulletSize]",
				"{0:d}",
				wAtkMaxBulletSize);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,
				"[wAtkMaxBulletAOERange]",
				"{0:d}",
				wAtkMaxBulletAOERange);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,
				"[wAtkMaxBulletThrowTimes]",
				"{0:d}",
				wAtkMaxBulletThrowTimes);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// dwAtkMaxBulletAliveTime is printed whatever the layout version, because visualize
			// takes no cutVer. After unpacking an older layout it shows 0.
			iRet = TdrBufUtil.printVariable(
				ref destBuf,
				indent,
				separator,
				"[dwAtkMaxBulletAliveTime]",
				"{0:d}",
				dwAtkMaxBulletAliveTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_USER_CHECK_FAILED;
		}
	}
}
