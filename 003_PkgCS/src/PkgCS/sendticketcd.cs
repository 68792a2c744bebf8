/*
 * Holds one unsigned 64-bit value, moves it between the object and byte buffers through the TDR
 * library, and renders it as text. Each byte[] entry point checks its arguments, wraps the array
 * in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that buffer. That
 * overload settles cutVer and then writes or reads the field. load takes the same path as unpack
 * but first calls disableEndian on the read buffer. The encoded form is the 8 bytes of ullCdtime.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS {
public class sendticketcd : tsf4g_csharp_interface
{
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so pack, unpack and load settle every cutVer passed
	/// in to 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	// ulonglong ullCdtime            : 0 :   8 
	public ulong ullCdtime;

	/// <summary>
	/// Returns success without touching ullCdtime, so a reused object keeps its previous value.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	#region pack
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

		// buffer and usedSize are updated only on success; on failure the caller's values stay as
		// they were.
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
		  buffer = destBuf.getBeginPtr();
		  usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Worked case: cutVer 0 or 5 becomes CURRVERSION 1, and cutVer 1 stays 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// pack field ullCdtime
		iRet = destBuf.writeUInt64((UInt64)ullCdtime);
		// The writeUInt64 result is passed straight back, so a failed write shows up as the write
		// buffer's own error code.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	#endregion

	#region unpack
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);			
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is assigned whether or not unpack succeeded.
		usedSize = (int)srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// unpack field ullCdtime
		iRet = srcBuf.readUInt64(ref ullCdtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}
	

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);			
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = (int)srcBuf.getUsedSize();
		return iRet;
	}

		
	/// <summary>
	/// Differs from unpack only in the disableEndian call on srcBuf, made before the version step
	/// or any read.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		//  禁止跨平台预处理
		srcBuf.disableEndian();		
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_UNKOWN_CUTVER_FOR_METALIB;
		}
		
		// unpack field ullCdtime
		iRet = srcBuf.readUInt64(ref ullCdtime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;
	}

	#endregion
		
	#region visualize
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);	

		// buffer receives the text built so far, even when visualize returned an error.
		buffer = destBuf.getVisualBuf();
		
		return iRet;		
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// visualize field ullCdtime 
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCdtime]", "{0:d}", (UInt64)ullCdtime);	
		// One labelled line is produced for ullCdtime in the {0:d} decimal format; indent and
		// separator go straight through to TdrBufUtil.printVariable.
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		return iRet;									
	}
	
	#endregion
		
	#region sizeinfo	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_BUFFER_OVERFLOW_FOR_WRITE;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);	
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);			

		return iRet;
	}

	/// <summary>
	/// Returns a fixed error code and reads nothing from srcBuf, so the byte[] overload above
	/// yields that same code whenever its argument check passes.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//不支持，暂时不需要
		return TdrError.ErrorType.TDR_ERR_MACRO_NOT_MAP_TO_ANY_CFUN_NOT_SUPPORT_NOT_USUAL_TYPE;
	}
 	#endregion	

}; // end of class sendticketcd


} // end of namespace PkgCS
