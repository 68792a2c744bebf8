/*
 * Serializes one signed 16-bit count for the TDR binary protocol, with the same two-byte layout as
 * CombatDetailCntRes. pack writes the field, unpack and load read it back, and visualize prints it
 * in decimal. The byte-array overloads validate and wrap the caller's array and then call the
 * buffer overloads, which normalize cutVer before reading or writing.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CombatDetailRes:tsf4g_csharp_interface{

/// <summary>
/// Both set to 1: any requested cutVer ends up as 1, since 0 and larger values are clamped to
/// CURRVERSION.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// Sole wire field, two bytes, ranging from -32768 to 32767.
/// </summary>
public Int16 nCombatAllCnt=0;
public CombatDetailRes()
{
}

/// <summary>
/// Has nothing to initialize and returns TDR_NO_ERROR unconditionally.
/// </summary>
public TdrError.ErrorType construct()
{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
}

/// <summary>
/// Input rule: buffer non-null and non-empty, size no bigger than its length. Success replaces
/// buffer with destBuf's start and sets usedSize; failure changes neither.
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
/// cutVer 0 means current, a newer request is capped at CURRVERSION, and a value below BASEVERSION
/// returns TDR_ERR_CUTVER_TOO_SMALL.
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
		
        //变量nCombatAllCnt
		
         iRet = destBuf.writeInt16(nCombatAllCnt);
        // The write's error code, if any, is returned immediately.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
       
		
        //结束检查变量nCombatAllCnt
	

        return iRet;
}

/// <summary>
/// usedSize comes from srcBuf after the call, even if unpacking failed part way.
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
/// Reverses pack: after the same version clamping it reads the two-byte count into nCombatAllCnt.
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
		
        //变量nCombatAllCnt
		
		
        iRet = srcBuf.readInt16(ref nCombatAllCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //结束检查变量nCombatAllCnt
		

        return iRet;
}

/// <summary>
/// Same guards and usedSize rule as the unpack wrapper, with load as the target.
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
        // Besides this disableEndian call on srcBuf, load runs exactly the steps unpack does.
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
		
        //变量nCombatAllCnt
		
		
        iRet = srcBuf.readInt16(ref nCombatAllCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }


        //结束检查变量nCombatAllCnt
		

        return iRet;
}

/// <summary>
/// The text is copied out of a new TdrVisualBuf whether or not the overload below succeeded.
/// </summary>
public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
{
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
}

/// <summary>
/// Emits "[nCombatAllCnt]" in decimal via "{0:d}"; a count of 12 prints as 12.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
        //变量nCombatAllCnt
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCombatAllCnt]", "{0:d}", nCombatAllCnt);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        //结束变量nCombatAllCnt的处理

        return iRet;
}
/// <summary>
/// After the array checks it defers to the overload below, which never reports a size.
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
/// Fixed result TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not assigned.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
