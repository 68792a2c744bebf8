/*
 * Carries one row of three unsigned values, a VIP level, a skill-point ceiling and a buy count. It
 * converts that row to and from a TDR byte buffer or a text dump. Byte-array overloads validate
 * the array and size, wrap it and hand off to the buffer overloads, which do the field work. pack
 * writes the three fields in a fixed order that unpack and load read back the same way, and each
 * of them stops at the first error.
 */
using tsf4g_tdr_csharp;

namespace RESINFO {
public class ResVipSkillPointData:tsf4g_csharp_interface
{
	public uint dwVipLevel;
	public uint dwSkillPointCeiling;
	public uint dwAvailableBuyCount;
	/// <summary>
	/// Both are 1, so any cutVer that survives normalisation selects the same three fields.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public ResVipSkillPointData()
	{
	}


	/// <summary>
	/// Sets nothing and reports success; the fields stay 0 until a read fills them.
	/// </summary>
	public  TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// A null or empty array, or a size past its end such as 16 on a 12-byte array, is rejected
		// before any buffer is built.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
		// buffer and usedSize are written back only on success.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr ();
			usedSize = destBuf.getUsedSize ();
		}
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType       iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// 0 or anything above CURRVERSION becomes CURRVERSION; for example, 0 and 3 both become 1.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Written as UInt32 in this order; unpack and load depend on the same order, so a change
		// here must be mirrored there.
		iRet = destBuf.writeUInt32(this.dwVipLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwSkillPointCeiling);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwAvailableBuyCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
		// usedSize is set even after a failed read.
		usedSize = srcBuf.getUsedSize ();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType       iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// A failed read returns at once, leaving earlier fields updated and later ones unchanged.
		iRet = srcBuf.readUInt32(ref this.dwVipLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwSkillPointCeiling);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwAvailableBuyCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize ();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Only this call sets load apart from unpack; the read sequence below is identical.
		srcBuf.disableEndian();
		TdrError.ErrorType       iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32(ref this.dwVipLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwSkillPointCeiling);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwAvailableBuyCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string  buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
	    TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
	    // Assigned even after an error, so buffer may hold a partial dump.
	    buffer = destBuf.getVisualBuf (); 
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    // Each value is printed in decimal under its bracketed name; the first failure stops the
	    // dump.
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwVipLevel]", "{0:d}", this.dwVipLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwSkillPointCeiling]", "{0:d}", this.dwSkillPointCeiling);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwAvailableBuyCount]", "{0:d}", this.dwAvailableBuyCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

	    return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
