/*
 * Moves two unsigned 32-bit values between this object's fields and a TDR byte buffer, and can
 * print them as text. The byte-array overloads of pack, unpack and load check the array, wrap the
 * first size bytes in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overload that does
 * the work. Each buffer overload first adjusts cutVer to the supported version range and only then
 * touches the fields. Fields are written and read in the fixed order dwID then dwHeroID, so that
 * order must match on both sides; getSizeInfo only ever reports that it is unsupported.
 */
using System;
/******************************************************************************
  Warning: This is an automatically generated file, and should NOT be
           modified!
******************************************************************************/
namespace RESINFO
{
//C# bindings for struct ResHeroRandomID
public class ResHeroRandomID : tsf4g_csharp_interface
{
    /// <summary>
    /// First value on the wire; dwHeroID follows it, and both travel as UInt32 with no length or
    /// tag in front.
    /// </summary>
    public UInt32 dwID;
    public UInt32 dwHeroID;

    public ResHeroRandomID()
    {
    }

    /// <summary>
    /// Nothing to set up, so this always returns TDR_NO_ERROR and the fields keep whatever values
    /// they already hold.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// size may be smaller than the array, which limits how much of it the writer may fill, but it
    /// may not exceed the array length; the null test comes first so GetLength is never called on
    /// null.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(
        ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer )
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = (this.pack(ref destBuf, cutVer));
        // buffer and usedSize are updated only on success; on failure the caller's usedSize keeps
        // its old value.
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
       buffer = destBuf.getBeginPtr ();
       usedSize = destBuf.getUsedSize();
            }

        return iRet;
    }
    

    /// <summary>
    /// Called directly when several records share one TdrWriteBuf, since the writer keeps its
    /// position across calls.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 means "current", and anything newer is lowered to current: for example 0
        // or 7 both become 1, and since BASEVERSION is also 1, every adjusted value passes the
        // next check.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            /*不能截断Normal类型为Required的域*/
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_EXIST_REQUIRED_MEMBER_ERR;
        }

        // The do/while(false) lets a failed write break to the single return, so iRet holds the
        // first error and later fields are skipped, though earlier bytes may already be in
        // destBuf.
        do
        {
            iRet = destBuf.writeUInt32((UInt32)dwID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

            iRet = destBuf.writeUInt32((UInt32)dwHeroID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Unlike pack, usedSize is set even when reading fails, so the caller can see how far the
    /// reader got.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
        ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    
    /// <summary>
    /// Must read fields in the same order pack writes them; a failed read leaves any later field
    /// with its previous value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR; 

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            /*不能截断Normal类型为Required的域*/
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_EXIST_REQUIRED_MEMBER_ERR;
        }

        do
        {
            iRet = srcBuf.readUInt32(ref dwID);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

            iRet = srcBuf.readUInt32(ref dwHeroID);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(
        ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    /// <summary>
    /// Reads the same two fields in the same order as unpack; the only difference is the
    /// disableEndian call on srcBuf before the version check.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        /*使得只读, 方便采用内存映像方式读取资源*/
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        srcBuf.disableEndian();

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            //不能截断Normal类型为Required的域
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_EXIST_REQUIRED_MEMBER_ERR;
        }

        do
        {

            #region 01 UInt32 dwID 类型为<entry>类型的<unsigned的<int>>
            iRet = srcBuf.readUInt32( ref dwID );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }
            #endregion

            #region 02 UInt32 dwHeroID 类型为<entry>类型的<unsigned的<int>>
            iRet = srcBuf.readUInt32( ref dwHeroID );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }
            #endregion

        } while (false);

        return iRet;
    }

    /// <summary>
    /// Builds a fresh TdrVisualBuf, and its text is assigned to buffer even when printing failed
    /// partway.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Each field is printed under its bracketed name in decimal, with the given indent and
    /// separator.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        do 
        {
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHeroID]", "{0:d}", dwHeroID);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }

        } while (false);

        return iRet;
    }


    /// <summary>
    /// A buffer that passes the length check still ends in TDR_ERR_PROC_NOT_SUPPORT_ERR from the
    /// overload below, and sizeInfo is never written.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
    {
        if ((0 == buffer.GetLength(0))|| (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }


    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PROC_NOT_SUPPORT_ERR;
    }

    /// <summary>
    /// The pack, unpack and load overloads accept cutVer only within BASEVERSION..CURRVERSION,
    /// which here is just version 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
};
}
