/*
 * Serializes a request holding a single 32-bit reserve field to and from TDR buffers and prints it
 * as text. The byte[] overloads of pack, unpack and load validate the caller's array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads, which each move the one 4-byte
 * field. load differs from unpack only in calling disableEndian on the reader first.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS{

public class CSRankLeaderReq : tsf4g_csharp_interface 
{ 
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The only payload field, so an encoded request takes 4 bytes.
	/// </summary>
	public Int32 iReserve;

	public CSRankLeaderReq()
	{
	}

	/// <summary>
	/// Does nothing and reports success; iReserve keeps whatever value it had.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return (TdrError.ErrorType) ret;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		// size may not exceed the array length, and a null or zero-length array is refused with
		// TDR_ERR_INVALID_BUFFER_PARAMETER.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success; after a successful pack usedSize holds
			// the 4 bytes written.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return (TdrError.ErrorType)ret;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{ 
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or anything above 1 is clamped to CURRVERSION, so every call serializes
		// version 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = destBuf.writeInt32(iReserve);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
	
	return ret;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		// usedSize is reported even when the read failed, so a caller can see how far reading got.
		usedSize = srcBuf.getUsedSize();
	 	return ret;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{ 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		// A non-success code from the reader is passed straight back, leaving iReserve as the
		// reader left it.
		ret = srcBuf.readInt32(ref iReserve);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
	
	return ret;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref int usedSize, UInt32 cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
	 	return ret;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{ 
		// disableEndian is called on the reader before anything is read, which is the only step
		// unpack does not take.
		srcBuf.disableEndian();
		 
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
        {
		  cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
		}
		
		ret = srcBuf.readInt32(ref iReserve);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
	
	return ret;
	}
	
	
	public TdrError.ErrorType visualize(ref string buffer,  Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
 		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  Int32 indent, char separator)
	{ 
		
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Printed in decimal through TdrBufUtil.printVariable under the label [iReserve].
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
		if (((int)TdrError.ErrorType.TDR_NO_ERROR) != ret)
		{
			return ret;
		}
	
	return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return (TdrError.ErrorType) TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		// Ends in the buffer overload, which always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
		// leaves sizeInfo unchanged.
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	 	return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}}
