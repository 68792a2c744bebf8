/*
 * Serializes a tagged record: a 32-bit iInfotype followed by a playerinfounion whose active member
 * is chosen by that value. Each operation handles iInfotype first, then passes the same buffer,
 * cutVer and the value widened to long to the matching union method. The tag must therefore be
 * written or read before the union. The byte-array overloads wrap the array in a read or write
 * buffer and call the buffer overloads. visualize prints the tag, then a header for the union,
 * then the union's content one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class playerinfodata : tsf4g_csharp_interface
{
	/// <summary>
	/// Selects the union member: 1, 2 and 3 map to the three members of playerinfounion. Any other
	/// value makes the union write and read nothing and still report success.
	/// </summary>
	public Int32 iInfotype;
	public playerinfounion stPlayerinfounion;

	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;

	public playerinfodata()
	{
		// The union object is created here, but its members stay null until construct, unpack or
		// load sets them. pack therefore needs the member for iInfotype to be set beforehand.
		stPlayerinfounion = new playerinfounion();
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		// The tag is written before the union, so unpack and load can learn the selector before
		// decoding the union's bytes.
		ret = destBuf.writeInt32(iInfotype);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		long iInfotype_selector = (long)iInfotype;
		// Fails with TDR_ERR_UNION_ENTRY_IS_NULL when the member for iInfotype was never set,
		// after the tag has already been written.
		ret = stPlayerinfounion.pack(iInfotype_selector, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is reported even on failure.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		// iInfotype is overwritten from the input before it serves as the selector. An unknown
		// value leaves the union untouched and reports no error.
		ret = srcBuf.readInt32(ref iInfotype);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		long iInfotype_selector = (long)iInfotype;
		ret = stPlayerinfounion.unpack(iInfotype_selector, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Endian handling is switched off on the shared buffer before both the tag and the union
		// are read, and the union's load switches it off again.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		ret = srcBuf.readInt32(ref iInfotype);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		long iInfotype_selector = (long)iInfotype;
		ret = stPlayerinfounion.load(iInfotype_selector, ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInfotype]", "{0:d}", iInfotype);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Prints a header line for the nested union ahead of its content.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerinfounion]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		long iInfotype_selector = (long)iInfotype;
		// A negative indent is passed on unchanged. Otherwise the union content is indented one
		// level deeper, for example indent 2 becomes 3.
		if (0 > indent)
		{
			ret = stPlayerinfounion.visualize(iInfotype_selector, ref destBuf, indent, separator);
		}
		else
		{
			ret = stPlayerinfounion.visualize(iInfotype_selector, ref destBuf, indent+1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		// Reports the selector error without reading the buffer or setting sizeInfo.
		return TdrError.ErrorType.TDR_ERR_GET_SIZEINFO_ON_SELECTOR;
	}
}
} // namespace PkgCS
