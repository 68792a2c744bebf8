/*
 * Holds one row of eleven unsigned fields, a level followed by ten cost values. It moves that row
 * between this object and a TDR byte buffer, and can also write it out as a readable text dump.
 * Each byte-array overload checks the array and size, wraps them in a TDR buffer and hands off to
 * the matching buffer overload, which does the field-by-field work. pack writes the fields in one
 * fixed order, and unpack and load read them back in that same order, so both sides must agree on
 * it. Every step stops at the first error code and returns it unchanged.
 */
using tsf4g_tdr_csharp;

namespace RESINFO {
public class ResSkillUpgradeCostData:tsf4g_csharp_interface
{
	public uint dwSkillLevel;
	public uint dwUpgradeCost1;
	public uint dwUpgradeCost2;
	public uint dwUpgradeCost3;
	public uint dwUpgradeCost4;
	public uint dwUpgradeCost5;
	public uint dwUpgradeCost6;
	public uint dwUpgradeCost7;
	public uint dwUpgradeCost8;
	public uint dwUpgradeCost9;
	public uint dwUpgradeCost10;
	/// <summary>
	/// Version bounds for cutVer; with both at 1, every accepted call serialises the same eleven
	/// fields.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public ResSkillUpgradeCostData()
	{
	}


	/// <summary>
	/// Sets nothing and always reports success, so a new object keeps every field at 0 until unpack
	/// or load fills it.
	/// </summary>
	public  TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array and any size larger than the array; for example, size 48
		// on a 44-byte array fails before any buffer is built.
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
		// buffer and usedSize are written back only on success; after an error the caller's
		// usedSize is left as it was.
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

		// A cutVer of 0 or above CURRVERSION falls back to CURRVERSION, so both 0 and 7 become 1
		// here; unpack and load normalise it the same way.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields go out as UInt32 in declaration order: level first, then costs 1 to 10. unpack
		// and load read in this order, so moving or adding a field here needs the same change in
		// both of them.
		iRet = destBuf.writeUInt32(this.dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(this.dwUpgradeCost10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Wraps the first size bytes of buffer for reading; the same null, empty and size checks as
	/// pack run first.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
		// usedSize is set even when the read failed, unlike pack, which reports it only on
		// success.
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

		// A failed read returns at once, so fields before it already hold new values while later
		// ones keep their old ones; the object is only partly updated after an error.
		iRet = srcBuf.readUInt32(ref this.dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Same checks and hand-off as unpack; only the buffer overload it calls differs.
	/// </summary>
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
		// This call is the only difference from unpack: the version handling and the read order
		// below match it field for field.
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

		iRet = srcBuf.readUInt32(ref this.dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwUpgradeCost10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Builds a fresh text buffer and assigns its contents to buffer even if a field failed, so the
	/// string may then hold only the fields printed before the error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string  buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
	    TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
	    buffer = destBuf.getVisualBuf (); 
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    // Each field is printed under its bracketed name with the decimal format {0:d}, using the
	    // caller's indent and separator; the first failing print ends the dump.
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwSkillLevel]", "{0:d}", this.dwSkillLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost1]", "{0:d}", this.dwUpgradeCost1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost2]", "{0:d}", this.dwUpgradeCost2);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost3]", "{0:d}", this.dwUpgradeCost3);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost4]", "{0:d}", this.dwUpgradeCost4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost5]", "{0:d}", this.dwUpgradeCost5);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost6]", "{0:d}", this.dwUpgradeCost6);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost7]", "{0:d}", this.dwUpgradeCost7);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost8]", "{0:d}", this.dwUpgradeCost8);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost9]", "{0:d}", this.dwUpgradeCost9);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}
	    iRet = TdrBufUtil.printVariable (ref destBuf, indent,separator, "[dwUpgradeCost10]", "{0:d}", this.dwUpgradeCost10);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
		    return iRet;
		}

	    return iRet;
	}

	/// <summary>
	/// Rejects an empty array or a size past its end, then defers to the reader overload and
	/// returns its answer unchanged.
	/// </summary>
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
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo keeps
	/// whatever value the caller passed in.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
