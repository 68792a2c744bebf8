/*
 * Serializes two unsigned 16-bit fields, wID and then wAtkMinTimeGap, through the TDR interface.
 * The byte-array overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overloads. The buffer overloads normalize cutVer and move the
 * two fields in a fixed order, stopping at the first failure. load differs from unpack only in
 * turning off the reader's endian handling first. visualize prints both fields in decimal, and
 * getSizeInfo always returns the same error code.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;

	public class TowerStatisticsData : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// wID and wAtkMinTimeGap travel in this order, two bytes each and four bytes in all. pack,
		/// unpack, load and visualize all rely on that order.
		/// </summary>
		public ushort wID;
		public ushort wAtkMinTimeGap;

		public TowerStatisticsData()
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
			// A null or empty array, or a size longer than the array, returns
			// TDR_ERR_INVALID_PARAMETER before any buffer is created.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(
				ref hostBuf,
				cutVer);

			// buffer and usedSize are updated only on success, so after a failed pack usedSize
			// keeps its old value.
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

			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. For example, 0
			// becomes 1 and 3 becomes 1, so with both constants at 1 the mismatch check below
			// cannot fire.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
			}

			// Each write returns at its first failure. If writing wAtkMinTimeGap fails, the two
			// bytes of wID are already in destBuf.
			iRet = destBuf.writeUInt16(wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt16(wAtkMinTimeGap);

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

			// usedSize is assigned even when unpack fails, so it shows how many bytes were
			// consumed before the error.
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

			// The reads must follow pack's order. Swapping them would swap the two values taken
			// from the wire.
			iRet = srcBuf.readUInt16(ref wID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt16(ref wAtkMinTimeGap);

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
			// Endian handling is disabled on the reader first. After that, load reads the same two
			// fields as unpack.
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

			iRet = srcBuf.readUInt16(ref wAtkMinTimeGap);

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

			buffer = hostBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int indent,
			char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Each field is printed as a decimal integer under its bracketed name. A failure on
			// wID returns before wAtkMinTimeGap is printed.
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
				"[wAtkMinTimeGap]",
				"{0:d}",
				wAtkMinTimeGap);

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
			// The buffer is ignored and sizeInfo is never set, so the result is always
			// TDR_ERR_USER_CHECK_FAILED.
			return TdrError.ErrorType.TDR_ERR_USER_CHECK_FAILED;
		}
	}
}
