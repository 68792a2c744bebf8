/*
 * Converts a two-field request (an award type byte and an award timestamp) to and from TDR binary
 * buffers and a readable text dump. Each byte-array overload checks the array, wraps it in a
 * TdrReadBuf or TdrWriteBuf, and hands off to the buffer overload that does the field work. Every
 * read or write path first settles a target version, then handles bAwardType, then handles
 * dwAwardTimeStamp only when that version is at least VERSION_dwAwardTimeStamp. Any TdrError other
 * than TDR_NO_ERROR stops the field sequence and is returned at once.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSPVPRankAwardReq: tsf4g_csharp_interface
{
	public CSPVPRankAwardReq()
	{
	}



	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		return _ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer is
		// built.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The caller's buffer and usedSize change only on success, so a failed pack leaves
			// usedSize as the caller passed it.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Zero or a version newer than this class means "current". For example, cutVer 0 or 500
		// becomes 120, while cutVer 50 is kept.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCH;
		}
		iRet = destBuf.writeUInt8(bAwardType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The timestamp is written only when cutVer is 120 or higher. For example, cutVer 50
		// writes 1 byte and cutVer 120 writes 5 bytes.
		if (!(VERSION_dwAwardTimeStamp > cutVer)) 
		{
			iRet = destBuf.writeUInt32(dwAwardTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return TdrError.ErrorType.TDR_NO_ERROR;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		// usedSize is set even when unpack fails, so it shows how many bytes were consumed before
		// the error.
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

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCH;
		}
		iRet = srcBuf.readUInt8(ref bAwardType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (!(VERSION_dwAwardTimeStamp > cutVer)) 
		{
			iRet = srcBuf.readUInt32(ref dwAwardTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			// For an older version the stream has no timestamp, so the field is zeroed rather than
			// keeping a value from earlier use of this object.
			dwAwardTimeStamp = 0;
		}

		return TdrError.ErrorType.TDR_NO_ERROR;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Apart from this disableEndian call on the source buffer, load follows the same steps as
		// unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_UNMATCH;
		}
		iRet = srcBuf.readUInt8(ref bAwardType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if (!(VERSION_dwAwardTimeStamp > cutVer)) 
		{
			iRet = srcBuf.readUInt32(ref dwAwardTimeStamp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		else
		{
			dwAwardTimeStamp = 0;
		}

		return TdrError.ErrorType.TDR_NO_ERROR;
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
		// bAwardType is printed as two hex digits and dwAwardTimeStamp in decimal. Both are always
		// printed, whatever version the data came from.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardType]", "0x{0:x2}", bAwardType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardTimeStamp]", "{0:d}", dwAwardTimeStamp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return TdrError.ErrorType.TDR_NO_ERROR;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFFER_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_LOAD_META_FAILED;
	}


	// version indicator

	public static readonly uint BASEVERSION = 1u;
	/// <summary>
	/// Highest version this class understands; the version clamp in pack, unpack and load uses it
	/// as the default.
	/// </summary>
	public static readonly uint CURRVERSION = 120u;
	/// <summary>
	/// First version whose layout contains dwAwardTimeStamp; the read and write paths compare
	/// cutVer against it.
	/// </summary>
	public static readonly uint VERSION_dwAwardTimeStamp = 120u;

	public byte bAwardType;
	public uint dwAwardTimeStamp;
}
}
