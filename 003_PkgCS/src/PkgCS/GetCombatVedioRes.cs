/*
 * Serializes a list of up to 30 combat entries, each pairing one index byte with one
 * PvpFightLogBaseInfo record. pack and unpack use a variable layout: a count byte, then that many
 * index bytes, then that many records, with counts above 30 rejected. load instead reads the count
 * and then all 30 index bytes and all 30 records whatever the count is. construct resets the count
 * and every record, and visualize prints only the entries that the count covers.
 */
namespace PkgCS
{
	using tsf4g_tdr_csharp;

	public class GetCombatVedioRes : tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of valid entries in both arrays. It must be at most 30, and every loop in pack,
		/// unpack and visualize is bounded by it.
		/// </summary>
		public byte bCombatcnt;
		public byte[] szCombatidx;	/* length: 30  */
		/// <summary>
		/// All 30 slots are allocated in the constructor, so unpack and load decode into existing
		/// objects instead of creating new ones.
		/// </summary>
		public PvpFightLogBaseInfo[] astCombatBaseData;	/* size: 30,  select: bCombatcnt  */
		public GetCombatVedioRes()
		{
			szCombatidx = new byte[30];
			astCombatBaseData = new PvpFightLogBaseInfo[30];
			for (int i = 0; i < 30; ++i)
			{
				astCombatBaseData[i] = new PvpFightLogBaseInfo();
			}
		}

		/// <summary>
		/// Sets the count to 0 and calls construct on each of the 30 records, stopping at the first
		/// error. szCombatidx is not cleared.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			bCombatcnt = 0;
			for (int i = 0; i < 30; i++)
			{
				error = astCombatBaseData[i].construct();
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			return error;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size beyond its length. The buffer and usedSize are
		/// updated only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = pack(ref destBuf, cutVer);
			if (error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, which is 1 here, and the
			// same value is passed to every record.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}
			// The count byte is written before the range check, so a count above 30 fails only
			// after this byte is already in destBuf.
			error = destBuf.writeUInt8(bCombatcnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if( 30 < bCombatcnt )
			{
				return TdrError.ErrorType.TDR_ERR_SELECT_ARRAY_TOO_MAX_NUMBER;
			}
			// Example: with bCombatcnt = 2, one count byte is followed by szCombatidx[0] and
			// szCombatidx[1], and then two packed records.
			for (int i=0; i<bCombatcnt; ++i)
			{
				error = destBuf.writeUInt8(szCombatidx[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}

			}
			if( 30 < bCombatcnt )
			{
				return TdrError.ErrorType.TDR_ERR_SELECT_ARRAY_TOO_MAX_NUMBER;
			}
			// The records come only after all index bytes, not interleaved with them, so unpack
			// must read them in this same order.
			for (int i=0; i<bCombatcnt; ++i)
			{
				error = astCombatBaseData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		/// <summary>
		/// Mirrors pack. It reads the count, rejects values above 30, then reads count index bytes
		/// and count records.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}
			error = srcBuf.readUInt8(ref bCombatcnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if( 30 < bCombatcnt )
			{
				return TdrError.ErrorType.TDR_ERR_SELECT_ARRAY_TOO_MAX_NUMBER;
			}
			// Only the first bCombatcnt slots are overwritten, so entries at higher indexes keep
			// whatever they held before.
			for (int i=0; i<bCombatcnt; ++i)
			{
				error = srcBuf.readUInt8(ref szCombatidx[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}

			}
			if( 30 < bCombatcnt )
			{
				return TdrError.ErrorType.TDR_ERR_SELECT_ARRAY_TOO_MAX_NUMBER;
			}
			for (int i=0; i<bCombatcnt; ++i)
			{
				error = astCombatBaseData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads the fixed layout with endian conversion off, and it does not check the
			// count against 30.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_VERSION_IS_TO_LOW;
			}
			error = srcBuf.readUInt8(ref bCombatcnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// All 30 index bytes are read here even when the count is smaller, so the input must
			// always hold the full array.
			for (int i=0; i<30; ++i)
			{
				error = srcBuf.readUInt8(ref szCombatidx[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			// Likewise, all 30 records are loaded whatever the value of bCombatcnt.
			for (int i=0; i<30; ++i)
			{
				error = astCombatBaseData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualizeBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref visualizeBuf, indent, separator);
			buffer = visualizeBuf.getVisualBuf();
			return error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// The count is printed in hexadecimal, for example 2 as 0x02.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCombatcnt]", "0x{0:x2}", bCombatcnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if( 30 < bCombatcnt )
			{
				return TdrError.ErrorType.TDR_ERR_SELECT_ARRAY_TOO_MAX_NUMBER;
			}
			// Prints the array label with the count, then each index byte in hexadecimal, then one
			// separator to end the line.
			error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szCombatidx]", (long)bCombatcnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			for (int i = 0; i < bCombatcnt; i++)
			{
				error = destBuf.sprintf("0x{0:x2}", szCombatidx[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}

			}
			error = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if( 30 < bCombatcnt )
			{
				return TdrError.ErrorType.TDR_ERR_SELECT_ARRAY_TOO_MAX_NUMBER;
			}
			for (int i = 0; i < bCombatcnt; i++)
			{
				// Slots set to null by a caller are skipped; the constructor itself fills every
				// slot.
				if (null == astCombatBaseData[i])
				{
					continue;
				}
				error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCombatBaseData]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
				// A negative indent is passed through unchanged; otherwise each record is printed
				// one level deeper than its label.
				if (0 > indent)
				{
					error = astCombatBaseData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astCombatBaseData[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// For valid arguments this always ends in TDR_ERR_CAN_NOT_GET_SIZEINFO through the
			// overload below.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_USE_INVALID_PARAM;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field exists in this layout, so this call always fails.
			return TdrError.ErrorType.TDR_ERR_CAN_NOT_GET_SIZEINFO;
		}


		static public readonly uint BASEVERSION = 1;
		static public readonly uint CURRVERSION = 1;
	}

}
