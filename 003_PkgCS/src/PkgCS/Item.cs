/*
 * Holds a pair of unsigned 32-bit values, dwId and dwNum, and moves them to and from byte buffers
 * through the TDR buffer classes. Each operation has a byte-array wrapper that checks the array,
 * builds a TdrWriteBuf or TdrReadBuf over it and delegates to the overload taking that buffer.
 * That overload clamps the version, then writes or reads the fields in declaration order. The same
 * order must hold in pack, unpack and load so that bytes written by one are read back by the
 * others.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class Item : tsf4g_csharp_interface
{
	public Item()
	{
	}

	/// <summary>
	/// Does no work and always reports TDR_NO_ERROR; the fields keep whatever values they already
	/// hold.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Rejects a null or empty array, and a size larger than the array, before any buffer
		// object is built.
		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success; on error the caller's array reference
			// and usedSize are left as they were.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

   /*
	* @brief pack函数
	* @param destBuf[in] 目标缓冲区
	* @param cutVer[in]  截断版本，0表示缓冲区不截断
	*/
	public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION; with both versions
		// at 1, a cutVer of 0 or 5 becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The do/while(false) block lets each failed write leave through break to the single
		// return below, carrying that write's error.
		do
		{
			iRet = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = destBuf.writeUInt32(dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
	
		} while(false);

		return iRet;
	}

	public TdrError.ErrorType unpack ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		iRet = unpack(ref srcBuf, cutVer);
		// usedSize is taken from the read buffer whether or not unpacking succeeded, unlike pack,
		// which sets it only on success.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}

		} while(false);

		return iRet;
	}

	public TdrError.ErrorType load ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load ( ref TdrReadBuf srcBuf, uint cutVer )
	{
		// load differs from unpack only in calling disableEndian on the read buffer first; the
		// field order is the same.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = srcBuf.readUInt32(ref dwNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}

		} while(false);

		return iRet;
	}

	public TdrError.ErrorType visualize ( ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent , char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Each field is printed with the {0:d} format under its bracketed name; the first failing
		// print ends the method with its error.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", dwNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType  getSizeInfo( byte[] buffer, int size,ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// No size information is defined for this type, so both getSizeInfo overloads end with
		// this error and sizeInfo is never written.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Fields are public and are written and read in this order, 8 bytes in all since each is a
	/// UInt32.
	/// </summary>
	public uint dwId;
	public uint dwNum;

};/* end of Item */

}; //end of namespace PkgCS
