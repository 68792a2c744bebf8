/*
 * Serializes a request message whose only payload is the single byte bReserve, through the
 * tsf4g_csharp_interface contract of the TDR library. The byte[] overloads of pack, unpack and
 * load check the array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the buffer
 * overloads. Those overloads clamp the requested cutVer and then write or read the one field.
 * visualize renders the field as text, and getSizeInfo reports that the message carries no size
 * indicator. The only state is the bReserve field, so the calls need no particular order.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSMarketGetInfoReq : tsf4g_csharp_interface
{
	public Byte bReserve;
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public CSMarketGetInfoReq()
	{
	}
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		// size may equal but not exceed the array length: a 16-byte array with size 16 passes,
		// while size 17 returns the invalid-buffer error.
		if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf hostBuf =new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack( ref hostBuf, cutVer );
		// buffer and usedSize are written back only on success, so a failed pack leaves the
		// caller's usedSize as it was.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR )
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack( ref TdrWriteBuf  destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// BASEVERSION and CURRVERSION are both 1, so every cutVer clamps to 1: 0 becomes 1, 5
		// becomes 1, and 1 stays 1. The version-not-supported return below is therefore reached
		// only if these constants change.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORT_ERROR;
		}
		iRet = destBuf.writeUInt8(this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}     
		return iRet;
	}
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer ||	0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf =new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = this.unpack( ref hostBuf, cutVer );
		// Unlike pack, usedSize is set even when unpacking fails, giving how far the read buffer
		// got before the error.
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack( ref TdrReadBuf  srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORT_ERROR;
		}
		iRet = srcBuf.readUInt8(ref this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		return iRet;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer ||	0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf =new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = this.load( ref hostBuf, cutVer );
		usedSize = hostBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf  srcBuf, uint cutVer )
	{
		// Apart from this call, load reads exactly what unpack reads; it applies disableEndian to
		// the read buffer before reading bReserve.
		srcBuf.disableEndian();  
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION ;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_VERION_NOT_SUPPORT_ERROR;
		}
		iRet = srcBuf.readUInt8(ref this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)                                            
		{                                                                                      
			return iRet;                                                                         
		}      
		return iRet;
	}
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = this.visualize( ref hostBuf, indent, separator );
		// The text is copied to the caller's string even when visualize fails, so the caller gets
		// whatever was printed before the error.
		buffer = hostBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize( ref TdrVisualBuf  destBuf, int indent, char separator )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Printed as two hex digits, so a bReserve of 5 appears as 0x05.
		iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}",this.bReserve);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)						
		{																	
			return iRet;													
		}
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref UInt32 sizeInfo )
	{
		if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf =new TdrReadBuf( ref buffer, size );
		TdrError.ErrorType iRet = this.getSizeInfo( hostBuf, ref sizeInfo );
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo( TdrReadBuf  srcBuf,  ref UInt32 sizeInfo )
	{
		// No field of this message acts as a size indicator, so this returns the same code every
		// time and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_NO_SUCH_SIZE_INDICATE;
	}
}
}
