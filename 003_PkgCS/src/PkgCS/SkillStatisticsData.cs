/*
 * Holds two 16-bit values and converts them to and from bytes through the tsf4g_tdr_csharp buffer
 * types. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf built from
 * the array and size, and hands off to the buffer overload of the same name. That overload clamps
 * cutVer and then moves the fields. The fields travel as wID then wSkillMaxLastTime, 4 bytes in
 * all, so pack, unpack and load must keep that order. visualize renders the same two fields as
 * labelled text.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;
	public class SkillStatisticsData : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ushort wID;
		public ushort wSkillMaxLastTime;

		public SkillStatisticsData()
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
			// A null or empty array, or a size past its end, fails here before any buffer object
			// exists, and buffer and usedSize are left untouched.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(
				ref hostBuf,
				cutVer);

			// buffer and usedSize change only on success; after both fields are written, usedSize
			// is 4.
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

			// cutVer 0 or anything above CURRVERSION becomes CURRVERSION. With both constants at
			// 1, cutVer always ends as 1, so the TDR_ERR_VERSION_MISMATCH branch below cannot be
			// taken.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			iRet = destBuf.writeUInt16(wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wSkillMaxLastTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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

			// Assigned even when unpack fails, so the caller sees how far reading got before the
			// error.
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

			// Reads in the order pack writes; swapping either side would exchange the two values.
			iRet = srcBuf.readUInt16(ref wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wSkillMaxLastTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// This is the only step load adds to unpack. It acts on the caller's buffer and runs
			// even if the version check then fails.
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

			iRet = srcBuf.readUInt16(ref wSkillMaxLastTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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

			// Copied out even when a print fails, so partial text still reaches the caller.
			buffer = hostBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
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
				"[wSkillMaxLastTime]",
				"{0:d}",
				wSkillMaxLastTime);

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
			// Fixed result: nothing is read from srcBuf and sizeInfo keeps the caller's value.
			return TdrError.ErrorType.TDR_ERR_USER_CHECK_FAILED;
		}
	}

}
