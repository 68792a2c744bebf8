/*
 * Serializes one signed 16-bit count for the TDR binary protocol: pack writes it, unpack and load
 * read it back, and visualize prints it as text. Each byte-array overload checks the array and
 * wraps it in a TdrWriteBuf or TdrReadBuf. It then hands off to the matching buffer overload,
 * which clamps cutVer before touching the field.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
public class CombatDetailCntRes:tsf4g_csharp_interface{

/// <summary>
/// Oldest and newest layout versions; with both at 1, a cutVer of 0, 1 or 7 is treated as 1 by the
/// version steps below.
/// </summary>
public static readonly uint BASEVERSION = 1;
public static readonly uint CURRVERSION = 1;
/// <summary>
/// The only field on the wire, an Int16, so it holds -32768 to 32767.
/// </summary>
public Int16 nCombatAllCnt=0;
public CombatDetailCntRes()
{
}

/// <summary>
/// There is nothing to set up beyond the field's default, so this always reports success.
/// </summary>
public TdrError.ErrorType construct()
{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
}

/// <summary>
/// Rejects a null or empty array, or a size larger than the array, before any writing. buffer and
/// usedSize are replaced only when packing succeeds; on error usedSize keeps the caller's value.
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
/// A cutVer of 0 stands for the current version, and one above CURRVERSION is lowered to it, so 0
/// and 5 both end up as 1 here.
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
        // A failed write ends packing and its error code is returned as is.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
       
		
        //结束检查变量nCombatAllCnt
	

        return iRet;
}

/// <summary>
/// usedSize is taken from srcBuf whatever the result, so it is set on failure as well as on
/// success.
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
/// Same version clamping as pack, then reads the field in the order pack wrote it.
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
/// Same array checks and usedSize handling as the unpack wrapper, but it routes to load.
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
        // disableEndian on srcBuf is the one step that sets load apart from unpack; the reads that
        // follow are identical.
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
/// Starts a fresh TdrVisualBuf, fills it through the overload below and returns its text even if
/// printing failed.
/// </summary>
public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
{
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
}

/// <summary>
/// Writes one "[nCombatAllCnt]" entry in decimal ("{0:d}"), so -5 prints as -5, using the given
/// indent and separator.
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
/// Checks the array and then delegates, so the caller gets either the invalid-buffer code or the
/// fixed code from the overload below.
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
/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
/// </summary>
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
{
    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
