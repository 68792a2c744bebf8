/*
 * Holds three signed 32-bit values, iTotalexp, iCurrentlvexp and iLevel, and converts them to and
 * from TDR byte buffers in that fixed order. The byte-array overloads validate the array and wrap
 * it in a TdrWriteBuf or TdrReadBuf. They then delegate to the buffer overloads, which clamp
 * cutVer to the supported range before touching any field.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class leveldata : tsf4g_csharp_interface
{
	/// <summary>
	/// The constructor leaves all three fields at 0.
	/// </summary>
	public leveldata()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack ( ref byte[] buffer, int size,ref int usedSize, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// If the array is null, empty, or shorter than size, the call fails before anything is
		// written, and buffer and usedSize stay untouched.
		if ((null == buffer || 0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// On success the caller's reference is replaced with the buffer's begin pointer and
			// usedSize receives the written length, 12 bytes for the three Int32 fields.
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

		// cutVer 0 means no truncation and is treated like any value above CURRVERSION: both
		// become CURRVERSION, which is 1.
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
			// Fields are written in declaration order; unpack and load read them in the same
			// order, so reordering here alone would shift every value on reading.
			iRet = destBuf.writeInt32(iTotalexp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = destBuf.writeInt32(iCurrentlvexp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = destBuf.writeInt32(iLevel);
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
		// usedSize is filled from the read buffer even when unpack returns an error.
		iRet = unpack(ref srcBuf, cutVer);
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
			// A failed read breaks out at once, so later fields keep their previous values while
			// earlier ones have already been overwritten.
			iRet = srcBuf.readInt32(ref iTotalexp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = srcBuf.readInt32(ref iCurrentlvexp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = srcBuf.readInt32(ref iLevel);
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
		// This is the only difference from unpack: disableEndian is called on the read buffer
		// before any field is read.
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
			iRet = srcBuf.readInt32(ref iTotalexp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = srcBuf.readInt32(ref iCurrentlvexp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				break;
			}
			iRet = srcBuf.readInt32(ref iLevel);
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
		// Each value is printed under its bracketed name with {0:d}; a failed print returns at
		// once and skips the remaining fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalexp]", "{0:d}", iTotalexp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrentlvexp]", "{0:d}", iCurrentlvexp);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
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
		// Builds a read buffer only to pass it to the overload below, which reports
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
		TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the accepted cutVer; with both at 1, every clamped cutVer
	/// is 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public int iTotalexp;
	public int iCurrentlvexp;
	public int iLevel;

};/* end of leveldata */

}; //end of namespace PkgCS
