/*
 * Holds three alternative sub-records and, for each operation, acts only on the one chosen by a
 * selector passed in from outside: 1 for stFachievement, 2 for stDetailinfo, 3 for stLbsinfo. The
 * union stores no tag of its own, so callers must pass the same selector to pack as to unpack or
 * load. construct, unpack and load create the chosen member on demand, while pack and visualize
 * require it to exist already. Any other selector falls to the default branch, which touches
 * nothing and returns TDR_NO_ERROR.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class playerinfounion
{
	/// <summary>
	/// Only the member matching the current selector is meaningful. The others keep whatever they
	/// held before, because no method clears them.
	/// </summary>
	public fachievement stFachievement;
	public detailinfo stDetailinfo;
	public lbsinfo stLbsinfo;

	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;

	public playerinfounion()
	{
		// All members start null, so nothing is allocated until a selector asks for it.
		stFachievement = null;
		stDetailinfo = null;
		stLbsinfo = null;
	}

	/// <summary>
	/// Creates the chosen member if it is absent and runs its construct. An existing member is
	/// reused, not replaced.
	/// </summary>
	public TdrError.ErrorType construct(long selector)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		switch (selector)
		{
		case 1:
		{
			if (null == stFachievement) 
			{
				stFachievement = new fachievement(); 
			}
			ret = stFachievement.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 2:
		{
			if (null == stDetailinfo) 
			{
				stDetailinfo = new detailinfo(); 
			}
			ret = stDetailinfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 3:
		{
			if (null == stLbsinfo) 
			{
				stLbsinfo = new lbsinfo(); 
			}
			ret = stLbsinfo.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		default:
		{
			break;
		}
		}
		return ret;
	}

	public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		// Same size rule as the record wrappers: the array must be non-empty and size at most its
		// length.
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		// cutVer is clamped here as well, so the union's own byte-array overloads also accept 0 or
		// an oversized version.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		switch (selector)
		{
		case 1:
		{
			// pack never creates a member. A null member fails with TDR_ERR_UNION_ENTRY_IS_NULL
			// before any bytes are written.
			if (null == stFachievement)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_IS_NULL;
			}
			ret = stFachievement.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 2:
		{
			if (null == stDetailinfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_IS_NULL;
			}
			ret = stDetailinfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 3:
		{
			if (null == stLbsinfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_IS_NULL;
			}
			ret = stLbsinfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		default:
		{
			// Unknown selectors write zero bytes and succeed.
			break;
		}
		}
		return ret;
	}

	public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
		// usedSize is reported even when unpack fails.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		switch (selector)
		{
		case 1:
		{
			// Creates the member if needed and decodes into it. The member stays assigned even if
			// its unpack fails.
			if (null == stFachievement) 
			{
				stFachievement = new fachievement(); 
			}
			ret = stFachievement.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 2:
		{
			if (null == stDetailinfo) 
			{
				stDetailinfo = new detailinfo(); 
			}
			ret = stDetailinfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 3:
		{
			if (null == stLbsinfo) 
			{
				stLbsinfo = new lbsinfo(); 
			}
			ret = stLbsinfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		default:
		{
			// Unknown selectors consume no input, so srcBuf's position is unchanged.
			break;
		}
		}
		return ret;
	}

	public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Endian handling is switched off on the shared buffer before the chosen member's load
		// runs.
		srcBuf.disableEndian();
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_CUTVERSION_ERROR;
		}

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		switch (selector)
		{
		case 1:
		{
			if (null == stFachievement) 
			{
				stFachievement = new fachievement(); 
			}
			ret = stFachievement.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 2:
		{
			if (null == stDetailinfo) 
			{
				stDetailinfo = new detailinfo(); 
			}
			ret = stDetailinfo.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 3:
		{
			if (null == stLbsinfo) 
			{
				stLbsinfo = new lbsinfo(); 
			}
			ret = stLbsinfo.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		default:
		{
			break;
		}
		}
		return ret;
	}

	/// <summary>
	/// This overload has no access modifier, so it is private and only callable from within this
	/// class.
	/// </summary>
	TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		switch (selector)
		{
		case 1:
		{
			// Like pack, visualize reports TDR_ERR_UNION_ENTRY_IS_NULL instead of printing an
			// empty entry.
			if (null == stFachievement)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFachievement]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// A negative indent is passed through unchanged. Otherwise the member prints one level
			// deeper than its header, for example indent 3 becomes 4.
			if (0 > indent)
			{
				ret = stFachievement.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFachievement.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 2:
		{
			if (null == stDetailinfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDetailinfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stDetailinfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDetailinfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		case 3:
		{
			if (null == stLbsinfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_ENTRY_IS_NULL;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLbsinfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > indent)
			{
				ret = stLbsinfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stLbsinfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			break;
		}
		default:
		{
			// Unknown selectors print nothing and succeed.
			break;
		}
		}
		return ret;
	}

}
} // namespace PkgCS
