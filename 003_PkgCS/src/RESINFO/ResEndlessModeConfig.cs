/*
 * Serializes a record holding one 16-bit value, wRwardBatch, to and from the TDR binary format and
 * prints it as text. The byte-array overloads validate the array and size, wrap it in a TDR buffer
 * and delegate to the buffer overloads. Those clamp cutVer and then write or read the single
 * field. The encoded record is two bytes with no header, and load differs from unpack only by
 * calling disableEndian first.
 */
using System;
/******************************************************************************
  Warning: This is an automatically generated file, and should NOT be
           modified!
******************************************************************************/
namespace RESINFO
{
//C# bindings for struct ResEndlessModeConfig
public class ResEndlessModeConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// This is the whole record: pack writes it, and unpack and load overwrite it in place.
    /// </summary>
    public UInt16 wRwardBatch;

    /// <summary>
    /// There is no state to set up here, unlike ResEndlessLevelConfig, whose constructor allocates
    /// an array.
    /// </summary>
    public ResEndlessModeConfig()
    {
    }

    /// <summary>
    /// Returns success and leaves wRwardBatch unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(
        ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer )
    {
        // A null or empty array, or a size larger than the array, returns
        // TDR_ERR_INVALID_PARAMETER before anything is written. buffer and usedSize are replaced
        // only when the write succeeds.
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = (this.pack(ref destBuf, cutVer));
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
       buffer = destBuf.getBeginPtr ();
       usedSize = destBuf.getUsedSize();
            }

        return iRet;
    }
    

    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with the values below, 0 and 3
        // both become 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            /*不能截断Normal类型为Required的域*/
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_EXIST_REQUIRED_MEMBER_ERR;
        }

        // The do/while(false) gives a single break target. With only one field, the method returns
        // the result of that one write.
        do
        {
            iRet = destBuf.writeUInt16((UInt16)wRwardBatch);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
        ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
    {
        if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

        // usedSize is assigned whether or not unpack succeeds.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    
    /// <summary>
    /// Reads the same single field that pack writes; on success wRwardBatch holds the decoded
    /// value.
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
            iRet = srcBuf.readUInt16(ref wRwardBatch);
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
    /// Performs the same read as unpack, preceded by disableEndian on the source buffer.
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

            #region 01 UInt16 wRwardBatch 类型为<entry>类型的<unsigned的<short>>
            iRet = srcBuf.readUInt16( ref wRwardBatch );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }
            #endregion

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        // The text gathered in the fresh TdrVisualBuf is handed back even when printing returned
        // an error.
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        do 
        {
            // Prints wRwardBatch in decimal, using the given indent and separator.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRwardBatch]", "{0:d}", wRwardBatch);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }

        } while (false);

        return iRet;
    }


    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
    {
        // An empty array, or a size larger than the array, returns TDR_ERR_INVALID_PARAMETER.
        // Otherwise the result is the not-supported code from the overload below.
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
        // Size lookup is not supported for this record; srcBuf is not read.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PROC_NOT_SUPPORT_ERR;
    }

    /// <summary>
    /// These are used by the cutVer checks in pack, unpack and load. Both are 1, so every accepted
    /// cutVer is treated as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
};
}
