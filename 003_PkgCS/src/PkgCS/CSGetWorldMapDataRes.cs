/*
 * Serializes one world map reply record: a 32-bit map id, a one-byte map type, a map name whose
 * layout is chosen by that type, and one player data record. The pack, unpack and load methods all
 * follow that same field order, and each byte[] overload only wraps the buffer for its
 * TdrReadBuf/TdrWriteBuf twin. Every step stops at the first error code it gets. visualize prints
 * the same fields as indented text.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
public class CSGetWorldMapDataRes:tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public uint dwMapId;
	/// <summary>
	/// Selector for stMapName: it is handed down as a long, so it must be written or read before
	/// stMapName in every method.
	/// </summary>
	public byte bMapType;
	public WorldMapName stMapName;
	public WorldMapPlayerData stPlayerData;
	public CSGetWorldMapDataRes()
	{
		stMapName = new WorldMapName();
		stPlayerData = new WorldMapPlayerData();
	}

	/// <summary>
	/// Resets both scalars to 0, then constructs stMapName with selector 0 and then stPlayerData,
	/// returning the first error it meets.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		dwMapId = 0;
		bMapType = 0;
		long selector__ = bMapType;
		iRet = stMapName.construct(selector__);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stPlayerData.construct();
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty buffer, or a size larger than the array, before any bytes are
	/// written; buffer and usedSize change only on success.
	/// </summary>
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
			// buffer is taken back from the write buffer, since the caller may be handed a
			// different array than the one it passed in.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or above CURRVERSION, means "current": with both constants at 1, cutVer 0
		// becomes 1 and 5 becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		// With both constants at 1, the clamp above always leaves cutVer at 1, so this check
		// passes; it only matters if BASEVERSION is raised.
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
		// stMapName's encoding depends on this type byte, so the reader has to decode bMapType
		// first to know how to read the name.
		long selector__ = bMapType;
		iRet = stMapName.pack(selector__, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stPlayerData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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

		// Unlike pack, usedSize is set even when unpacking fails, so it shows how many bytes were
		// read before the error.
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
		long selector__ = bMapType;
		iRet = stMapName.unpack(selector__, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stPlayerData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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
		// Turning off endian handling is the only difference from unpack; the fields are then read
		// in the same order.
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
		long selector__ = bMapType;
		iRet = stMapName.load(selector__, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = stPlayerData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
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
		// Format "0x{0:x2}" prints the type as two hex digits, so type 10 shows as 0x0a.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMapType]", "0x{0:x2}", bMapType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMapName]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
		long tdrRefSel_2 = bMapType;
		// A negative indent is passed down unchanged; otherwise nested fields are printed one
		// level deeper than their header line.
		if (0 > indent)
		{
			iRet = stMapName.visualize(tdrRefSel_2, ref destBuf, indent, separator);
		}
		else
		{
			iRet = stMapName.visualize(tdrRefSel_2, ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerData]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		return iRet;
		}
		if (0 > indent)
		{
			iRet = stPlayerData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stPlayerData.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Checks only length and size before building the read buffer; the result comes from the
	/// overload below.
	/// </summary>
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

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_USER_INVALID_SIZEINFO without reading srcBuf and without setting
		// sizeInfo.
		return TdrError.ErrorType.TDR_ERR_USER_INVALID_SIZEINFO;
	}


};
}
