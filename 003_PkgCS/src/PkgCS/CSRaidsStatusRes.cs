/*
 * Encodes and decodes a reply made of an Int32 result code followed by a nested RaidsStatus
 * record, using the TDR read and write buffers. The byte-array overloads validate and wrap the
 * array, then call the buffer overloads. The buffer overloads read or write iRet themselves, then
 * pass the same buffer and the adjusted cut version to the matching method of RaidsStatus. As a
 * result, the nested record's data follows directly after the result code. Field order and version
 * rules match those of the request type.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CSRaidsStatusRes : tsf4g_csharp_interface
/*RaidsStatus*/
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Int32 iRet;
	/// <summary>
	/// Never null after construction; pack, unpack, load and visualize use it without a null check,
	/// so setting it to null makes them throw.
	/// </summary>
	public RaidsStatus stRaidsStatus;
	
	
	public CSRaidsStatusRes()
	{
		stRaidsStatus = new RaidsStatus();
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		// The local iRet here holds the TDR result and hides the Int32 field of the same name;
		// this wrapper does not touch that field.
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = destBuf.writeInt32( iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// The nested record is packed with the already adjusted cutVer, so a cutVer of 0 reaches
		// RaidsStatus as 1.
		ret = stRaidsStatus.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = srcBuf.readInt32( ref iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		ret = stRaidsStatus.unpack(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	
	public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if (null==buffer || 0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(0==cutVer||CURRVERSION<cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION>cutVer)
			return TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_SUPPORTED;
		ret = srcBuf.readInt32( ref iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// load calls RaidsStatus.load rather than unpack, so the nested record is read on the same
		// load path as the outer one.
		ret = stRaidsStatus.load(ref srcBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}",  iRet);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// Writes a labelled entry for the nested record before the record prints its own fields.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRaidsStatus]", true);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		// A negative indent is passed through unchanged; otherwise the nested fields go one level
		// deeper, so indent 2 prints them at 3 and indent -1 stays -1.
		if (0 > indent)
		{
			ret = stRaidsStatus.visualize(ref destBuf, indent,  separator);
		}
		else
		{
			ret = stRaidsStatus.visualize(ref destBuf, indent + 1, separator);
		}
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		return ret;
	}
	
	
	public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (0 == buffer.GetLength(0)||size>buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
		}
		TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
		return iRet;
	}
	
	
	/// <summary>
	/// Returns TDR_ERR_USER and leaves sizeInfo unchanged, whatever srcBuf holds.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_USER;
	}
}
}
