/*
 * Serializes a record of three public fields (an unsigned id, a signed level and a learn-type
 * byte) to and from the TDR binary buffers of tsf4g_tdr_csharp, and renders it as text. Each
 * byte-array entry point checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf, and
 * passes it to the matching buffer overload. That overload clamps the requested version, then
 * moves the fields one by one in a fixed order and stops at the first error code. pack writes this
 * order, and unpack and load read it back into the same fields, so all three must stay in step.
 */
namespace PkgCS {
using tsf4g_tdr_csharp;

public class TaskEvent_ABSkillLearnReport : tsf4g_csharp_interface 
{
	public TaskEvent_ABSkillLearnReport() {}
	/// <summary>
	/// Only returns TDR_NO_ERROR and does not touch the fields, which keep whatever values they
	/// already hold.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		return terr;
	}

	public uint dwId;

	public int iLevel;

	/// <summary>
	/// Unlike the two decimal fields above, visualize prints this one as two hex digits.
	/// </summary>
	public byte bLearnType;

    /// <summary>
    /// These bound the cutVer argument. With both at 1, every request is clamped to 1, so each
    /// version currently produces the same three-field layout.
    /// </summary>
    public static readonly uint BASEVERSION=1;
    public static readonly uint CURRVERSION=1;

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array and a size larger than the array, before any buffer is
		// built.
		if (buffer == null ||
			buffer.GetLength(0) == 0 ||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType terr = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == terr)
		{
			// buffer and usedSize are updated only on success. On any error the caller's variables
			// keep their previous values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
			
		return terr;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means current, and anything newer than CURRVERSION is lowered to it. For
		// example, 0 and 5 both become 1, and 1 stays 1.
		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		// After the clamp cutVer is at least 1, so with BASEVERSION at 1 this branch is not taken.
		// It matters only if BASEVERSION is raised.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		// Fields are written in the order dwId, iLevel, bLearnType. The first failing write
		// returns its code at once, so later fields are not written.
		terr = destBuf.writeUInt32(dwId);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = destBuf.writeInt32(iLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = destBuf.writeUInt8(bLearnType);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||
			buffer.GetLength(0) == 0 ||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);

		// usedSize is set whatever terr is, so after a failure it holds the read buffer's used
		// size at the point where reading stopped.
		usedSize = srcBuf.getUsedSize();
		
		return terr;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		// Reads overwrite the fields in place. If a later read fails, the fields read before it
		// already hold the new values.
		terr = srcBuf.readUInt32(ref dwId);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = srcBuf.readInt32(ref iLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = srcBuf.readUInt8(ref bLearnType);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null ||
			buffer.GetLength(0) == 0 ||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terr = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		
		return terr;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call, made before anything is read, is the only difference from unpack. The version
		// handling and field order are the same.
		srcBuf.disableEndian();

		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer==0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION;
		}


		terr = srcBuf.readUInt32(ref dwId);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = srcBuf.readInt32(ref iLevel);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		terr = srcBuf.readUInt8(ref bLearnType);

		if (TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}

		return terr;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);

		// The text is returned even when printing a field failed, so it may contain only the lines
		// before the error.
		buffer = destBuf.getVisualBuf();

		return terr;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// The {0:d} format prints the id, and the level below it, in decimal.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[dwId]", "{0:d}", dwId);
		if(TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
									
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[iLevel]", "{0:d}", iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
									
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		                                "[bLearnType]", "0x{0:x2}", bLearnType);
		if(TdrError.ErrorType.TDR_NO_ERROR != terr)
		{
			return terr;
		}
									
		return terr;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo) 
	{
		if (buffer.GetLength(0)== 0||
			size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
		}
		
		TdrReadBuf tb = new TdrReadBuf(ref buffer, size);
		return getSizeInfo(tb, ref sizeInfo);
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always reports that no size info is set and never assigns sizeInfo. The byte-array
		// overload therefore returns either this code or TDR_ERR_INVALID_PARAMETER.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
