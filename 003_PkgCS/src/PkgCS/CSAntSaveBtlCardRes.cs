/*
 * Holds a signed 32-bit result code, a one-byte count and a fixed 32-slot array of 64-bit IDs, and
 * moves them between objects and byte buffers through the tsf4g TDR library. Each byte[] entry
 * point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to the overload
 * that takes that wrapper. That overload normalises cutVer and then writes or reads the fields in
 * the order iRet, bBtlCardCnt, BtlCardID. pack and unpack move only the first bBtlCardCnt IDs,
 * while load always reads all 32 slots. visualize renders the same fields as text, and getSizeInfo
 * always ends in an error code.
 */
namespace PkgCS
{
	public class CSAntSaveBtlCardRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Result code, written and read first as a signed 32-bit value.
		/// </summary>
		public int		iRet;
		/// <summary>
		/// Number of used slots in BtlCardID; pack, unpack and visualize stop with
		/// TDR_ERR_REFER_SURPASS_COUNT when it is above 32, the array length.
		/// </summary>
		public byte		bBtlCardCnt;
		/// <summary>
		/// The constructor always allocates 32 slots. Only the first bBtlCardCnt are sent by pack
		/// and unpack, and slots beyond the count keep whatever values they held before.
		/// </summary>
		public ulong[]		BtlCardID;
		public CSAntSaveBtlCardRes()
		{
			BtlCardID = new ulong[32];
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			// There is nothing to prepare beyond the constructor, so construct always reports
			// success.
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty buffer, or a size larger than the array, is refused before any
			// wrapper is built.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success; on failure usedSize keeps the
			// caller's value.
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both versions at
			// 1, every input ends as 1 (for example 0 → 1 and 7 → 1), so the lower-bound check
			// passes while the two stay equal.
			if((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			if ((iRet = destBuf.writeInt32(this.iRet)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if ((iRet = destBuf.writeUInt8(bBtlCardCnt)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// A count above 32 would index past BtlCardID, so it ends packing with
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (32 < bBtlCardCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Each ID takes 8 bytes; for example, a count of 3 gives 4 + 1 + 3 × 8 = 29 bytes in
			// total.
			for (int i3 = 0; i3< bBtlCardCnt; ++i3)
			{
				if ((iRet = destBuf.writeUInt64(BtlCardID[i3])) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpacking succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			if ((iRet = srcBuf.readInt32(ref this.iRet)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if ((iRet = srcBuf.readUInt8(ref bBtlCardCnt)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The count is checked right after it is read, so the loop cannot index past the
			// 32-slot array when the count is bad.
			if (32 < bBtlCardCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i3 = 0; i3< bBtlCardCnt; ++i3)
			{
				if ((iRet = srcBuf.readUInt64(ref BtlCardID[i3])) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load turns off the buffer's endian handling before reading anything.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			if ((iRet = srcBuf.readInt32(ref this.iRet)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if ((iRet = srcBuf.readUInt8(ref bBtlCardCnt)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// All 32 slots are read whatever the count says, so a successful load always consumes
			// 4 + 1 + 32 × 8 = 261 bytes.
			for (int i3 = 0; i3< 32; ++i3)
			{
				if ((iRet = srcBuf.readUInt64(ref BtlCardID[i3])) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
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
			// The result code prints in decimal, while the count below uses two-digit hex (for
			// example, 10 prints as 0x0a).
			if ((iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if ((iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBtlCardCnt]", "0x{0:x2}", this.bBtlCardCnt)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The same bound as in pack keeps the print loop inside the array.
			if (32 < bBtlCardCnt)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if ((iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[BtlCardID]", this.bBtlCardCnt)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Each ID follows the array header with a leading space, and a separator closes the
			// list.
			for (int i4 = 0; i4< bBtlCardCnt; ++i4)
			{
				if ((iRet = destBuf.sprintf(" {0:d}", this.BtlCardID[i4])) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			if ((iRet = destBuf.sprintf("{0}", separator)) != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The buffer is validated and the call delegated; the overload below returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so sizeInfo is never set.
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Oldest and newest supported layout versions, used to clamp and check cutVer in pack,
		/// unpack and load.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	};
}
