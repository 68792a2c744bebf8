/*
 * Turns a record of four public fields (a ushort, a byte, a ushort and a uint) into bytes and
 * back, using the TDR library's read and write buffers, and renders it as text. Each byte-array
 * overload checks the array, wraps it in a TdrReadBuf or TdrWriteBuf and passes it to the matching
 * buffer overload. That overload clamps the requested version, handles the fields in the fixed
 * order wId, bType, wNum, dwOdd, and returns the first error it meets. load reads like unpack but
 * first turns off endian handling on the reader.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
    public class AwardDesc : tsf4g_csharp_interface
	{
		public AwardDesc()
		{
		}
	/// <summary>
	/// Does nothing but report success, so the fields keep whatever values they already hold, which
	/// is zero for a new instance.
	/// </summary>
	public tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array; a zero or negative size
		// is not checked here.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			// The caller's array and usedSize are updated only on success; after a failed write
			// both keep the values that were passed in.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 5 both become 1.
		// Because both constants are 1, the BASEVERSION check below cannot fail.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASEVERSION;
		}
		// This write order is the byte layout; unpack and load must read the fields in the same
		// order.
		ret = destBuf.writeUInt16(this.wId);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = destBuf.writeUInt8(this.bType);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = destBuf.writeUInt16(this.wNum);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = destBuf.writeUInt32(this.dwOdd);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

		// usedSize is set even when unpacking fails, so it shows how far the reader got.
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASEVERSION;
		}
		// Each read stores straight into a field, so a failure partway leaves the earlier fields
		// updated and the later ones unchanged.
		ret = srcBuf.readUInt16(ref this.wId);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bType);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = srcBuf.readUInt16(ref this.wNum);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwOdd);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}

		return ret;
	}


	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

		tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return ret;
	}
	public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// This switches off endian handling on the caller's reader before any field is read, which
		// is the only difference from unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASEVERSION;
		}



		ret = srcBuf.readUInt16(ref this.wId);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bType);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = srcBuf.readUInt16(ref this.wNum);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwOdd);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}

		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		// A new visual buffer is used on each call, so the returned string holds only this
		// record's text.
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

		tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

		// The string is assigned even on error and then holds the lines printed before the
		// failure.
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wId]", "{0:d}", this.wId);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
        // bType is printed as two-digit hex, so 10 shows as 0x0a; the other fields are printed in
        // decimal.
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNum]", "{0:d}", this.wNum);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
        ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOdd]", "{0:d}", this.dwOdd);
		if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret))
		{
			return ret;
		}
		return ret;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
	{
		// Applies the same length checks as pack and unpack before wrapping the array in a reader.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}

		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		
		return ret;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_STACK_OVERFLOW without reading the buffer and leaves sizeInfo unchanged.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STACK_OVERFLOW;
	}
        /// <summary>
        /// The lowest and highest versions pack, unpack and load accept; cutVer is clamped into
        /// this range first.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The public fields are read and written in place by the serializers through ref, with no
		/// validation of their values.
		/// </summary>
		public ushort wId;
		public byte bType;
		public ushort wNum;
		public uint dwOdd;
    }    
}
