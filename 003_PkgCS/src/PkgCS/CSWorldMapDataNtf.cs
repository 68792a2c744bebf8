/*
 * Serializes a world map notice: a map id, a one-byte map type, a unit count and a fixed array of
 * 100 player data slots. pack, unpack and visualize handle only the first wUnitCnt slots and
 * refuse a count above 100. load instead reads all 100 slots whatever the count says, so its input
 * has a fixed length. Each byte[] overload wraps the array for its buffer twin, and every step
 * returns the first error it gets.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
public class CSWorldMapDataNtf:tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public uint dwMapId;
	public byte bMapType;
	public ushort wUnitCnt;
	/// <summary>
	/// Fixed capacity of 100 slots; the constructor fills every slot, so the loops below never meet
	/// an empty entry.
	/// </summary>
	public WorldMapPlayerData[] astUnits = new WorldMapPlayerData[100];
	public CSWorldMapDataNtf()
	{
		for (int i = 0; i < 100; ++i)
		{
			astUnits[i] = new WorldMapPlayerData();
		}
	}

	/// <summary>
	/// Resets the scalars and constructs all 100 slots, not just the first wUnitCnt.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		dwMapId = 0;
		bMapType = 0;
		wUnitCnt = 0;
		for (int i = 0; i < 100; ++i)
		{
			iRet = astUnits[i].construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERION_ERROR;
		}

		iRet = destBuf.writeUInt32(dwMapId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(bMapType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt16(wUnitCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The bound check comes after the count is written; with wUnitCnt 101 the method returns
		// TDR_ERR_CS_ARRARY_OVERFLOW, and the byte[] overload then leaves buffer and usedSize
		// unchanged.
		if(100 < wUnitCnt)
		{
			return TdrError.ErrorType.TDR_ERR_CS_ARRARY_OVERFLOW;
		}
		// Only the first wUnitCnt slots are written; with wUnitCnt 3 that is slots 0 to 2, and
		// slots 3 to 99 add no bytes.
		for (int i = 0; i < wUnitCnt; ++i)
		{
		iRet = astUnits[i].pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERION_ERROR;
		}

		iRet = srcBuf.readUInt32(ref dwMapId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bMapType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt16(ref wUnitCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A count above 100 stops decoding before any slot is touched; with a valid count, slots
		// from wUnitCnt up keep whatever they held before.
		if(100 < wUnitCnt)
		{
			return TdrError.ErrorType.TDR_ERR_CS_ARRARY_OVERFLOW;
		}
		for (int i = 0; i < wUnitCnt; ++i)
		{
		iRet = astUnits[i].unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Endian handling is switched off before any field is read, the same as in the other load
		// methods.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_SET_VERION_ERROR;
		}

		iRet = srcBuf.readUInt32(ref dwMapId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bMapType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The count is read but not checked here, since the loop below does not use it.
		iRet = srcBuf.readUInt16(ref wUnitCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// Always reads 100 slots, so the input must hold all of them even when wUnitCnt is
		// smaller.
		for (int i = 0; i < 100; ++i)
		{
		iRet = astUnits[i].load(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapId]", "{0:d}", dwMapId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMapType]", "0x{0:x2}", bMapType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnitCnt]", "{0:d}", wUnitCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
		// Applies the same 100 limit as pack, so a bad count is reported before any slot is
		// printed.
		if(100 < wUnitCnt)
		{
			return TdrError.ErrorType.TDR_ERR_CS_ARRARY_OVERFLOW;
		}
		for (int i = 0; i < wUnitCnt; ++i)
		{
		if (null == astUnits[i])
		{
			continue;
		}
		
			// Each slot header carries its index i, so slot 2 prints as the [astUnits] entry for
			// index 2.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astUnits]", i, true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
		if (0 > indent)
		{
			iRet = astUnits[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = astUnits[i].visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
		}

		TdrReadBuf ptrReadBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(ptrReadBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_USER_INVALID_SIZEINFO without reading srcBuf and without setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZEINFO;
	}


};
}
