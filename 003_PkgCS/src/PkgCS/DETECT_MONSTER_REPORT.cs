/*
 * Holds a monster config id and a position, and converts them between the object, a binary buffer,
 * a text dump and default values. The byte-array overloads of pack, unpack, load and getSizeInfo
 * check the buffer, wrap it in a read or write buffer, and then call the buffer-based overloads.
 * The buffer-based overloads write or read wMonCfgId as a 16-bit value, followed by the nested
 * stPos. The stream carries no field names, so writing and reading must keep the same field order.
 * Each step returns the first error it gets and skips the steps after it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class DETECT_MONSTER_REPORT : tsf4g_csharp_interface
{
	public ushort wMonCfgId;
	public PosData stPos;

	/// <summary>
	/// Creates stPos up front so that later calls on stPos have an object to act on.
	/// </summary>
	public DETECT_MONSTER_REPORT()
	{
		stPos = new PosData();
	}

	/// <summary>
	/// Resets wMonCfgId to 0, then lets stPos reset itself and passes back whatever stPos returns.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		wMonCfgId = 0;
		iRet = stPos.construct();
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet ;
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array, such as size 10 with a
		// 4-byte array.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// buffer and usedSize are updated only after a fully successful pack, so a failure leaves
		// the caller's values as they were.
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

		// Normalises the version so that 0, or anything above CURRVERSION, becomes CURRVERSION;
		// with both constants at 1, a cutVer of 0, 1 or 5 ends up as 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_ERROR;
		}

	   	// The id is written first, and unpack and load read it back from this same position before
	   	// handling stPos.
	   	iRet = destBuf.writeUInt16(wMonCfgId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = stPos.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

		// usedSize is set even when unpacking failed, reporting how far the read buffer got.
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
			return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_ERROR;
		}

	   	iRet = srcBuf.readUInt16(ref wMonCfgId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = stPos.unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Differs from unpack only in calling disableEndian on the read buffer before reading, and
		// in calling stPos.load instead of stPos.unpack.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_ERROR;
		}

	   	iRet = srcBuf.readUInt16(ref wMonCfgId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = stPos.load(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// The id is printed in decimal, and the nested position follows under a [stPos] header
		// line.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonCfgId]", "{0:d}", this.wMonCfgId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// A negative indent is passed to stPos unchanged; otherwise the nested fields go one level
		// deeper, so indent 2 becomes 3.
		if (0 > indent)
		{
		    iRet = stPos.visualize(ref destBuf, indent, separator);
		}
		else
		{
		    iRet = stPos.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_ARG_BUF_IS_NULL_OR_SIZE_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this error code on every call and does not read srcBuf.
		return TdrError.ErrorType.TDR_ERR_INDIRECT_CALL_ERROR_UNKNOWN_IO_ATOM_TYPE;
	}

	/// <summary>
	/// These are the lowest and current versions that the cutVer check in pack, unpack and load
	/// compares against.
	/// </summary>
	public static readonly uint BASEVERSION = 1; 
	public static readonly uint CURRVERSION = 1; 


};
} // namespace PkgCS
