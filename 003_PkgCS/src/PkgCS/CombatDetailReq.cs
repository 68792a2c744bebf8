/*
 * Serializes a single unsigned byte for the TDR binary protocol: pack writes it, unpack and load
 * read it back, and visualize prints it in hex. Byte-array overloads validate the caller's array,
 * wrap it in a TdrWriteBuf or TdrReadBuf and forward to the buffer overload. Each buffer overload
 * first clamps cutVer into the supported version range.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CombatDetailReq:tsf4g_csharp_interface{

/// <summary>
/// Both layout versions are 1, so every cutVer, including 0 and values above 1, is handled as
/// version 1.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// The whole payload: one byte, 0 to 255.
/// </summary>
public Byte bByte=0;
public CombatDetailReq()
{
}

/// <summary>
/// Always succeeds; bByte already defaults to 0.
/// </summary>
public TdrError.ErrorType construct()
{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
}

/// <summary>
/// A null or empty array, or a size past the array's end, fails with
/// TDR_ERR_INVALID_BUFFER_PARAMETER. On a pack error, buffer and usedSize are left as the caller
/// passed them.
/// </summary>
public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

/// <summary>
/// Version handling: 0 or any value over CURRVERSION becomes CURRVERSION, and only a value under
/// BASEVERSION is refused.
/// </summary>
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        //检查结构是否小于最小版本
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
		
        //变量bByte
		
         iRet = destBuf.writeUInt8(bByte);
        // Stops at the first failed write and passes its code back.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
       
		
        //结束检查变量bByte
	

        return iRet;
}

/// <summary>
/// Unlike the pack wrapper, usedSize is assigned whether or not unpack succeeds.
/// </summary>
public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

/// <summary>
/// Reads bByte back with the same version handling as pack; the single byte is the only thing
/// consumed.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        //检查结构是否小于最小版本
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
		
        //变量bByte
		
		
        iRet = srcBuf.readUInt8(ref bByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //结束检查变量bByte
		

        return iRet;
}

/// <summary>
/// Mirrors the unpack wrapper, including setting usedSize on any result, but calls load.
/// </summary>
public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
{
        // Calling disableEndian on srcBuf first is all that distinguishes load from unpack here.
        srcBuf.disableEndian();
	
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        //检查结构是否小于最小版本
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
		
        //变量bByte
		
		
        iRet = srcBuf.readUInt8(ref bByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //结束检查变量bByte
		

        return iRet;
}

/// <summary>
/// Creates a TdrVisualBuf, lets the overload below fill it and returns the text even when an error
/// code comes back.
/// </summary>
public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
{
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
}

/// <summary>
/// Prints "[bByte]" as two hex digits ("0x{0:x2}"), so 10 appears as 0x0a and 255 as 0xff.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
        //变量bByte
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bByte]", "0x{0:x2}", bByte);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        //结束变量bByte的处理

        return iRet;
}
/// <summary>
/// Validates the array, then forwards; the outcome is either the invalid-buffer code or the
/// overload's fixed code.
/// </summary>
public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
{
    if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
           return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    return iRet;
}

/// <summary>
/// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo untouched.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
