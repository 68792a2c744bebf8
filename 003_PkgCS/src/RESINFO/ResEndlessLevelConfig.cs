/*
 * Serializes one endless-mode level set to and from the TDR binary format and prints it as text:
 * an ID, a count and a fixed block of eight level IDs. The byte-array overloads of pack, unpack,
 * load and getSizeInfo check the array and size, wrap it in a TDR buffer and delegate to the
 * buffer overloads. Those overloads clamp cutVer first, then process wID, wLevelCount and all
 * eight LevelID entries in that order. They work inside a do/while(false) block that is left with
 * break at the first error. The record has a fixed width: two 16-bit values and eight 32-bit
 * values, 36 bytes in all.
 */
using System;
/******************************************************************************
  Warning: This is an automatically generated file, and should NOT be
           modified!
******************************************************************************/
namespace RESINFO
{
//C# bindings for struct ResEndlessLevelConfig
public class ResEndlessLevelConfig : tsf4g_csharp_interface
{
    public UInt16 wID;
    /// <summary>
    /// This count does not limit how many LevelID entries are packed, read or printed; all eight
    /// are always processed. For example, a count of 3 still writes five further LevelID values.
    /// </summary>
    public UInt16 wLevelCount;
    /// <summary>
    /// Must hold at least eight elements, since every method indexes 0 to 7 without a bounds check
    /// of its own.
    /// </summary>
    public UInt32[] LevelID;

    public ResEndlessLevelConfig()
    {
        // Allocates the fixed eight slots, all zero until filled, so unpack and load can read
        // straight into LevelID[i] by reference.
        LevelID = new UInt32[8];
    }

    /// <summary>
    /// Reports success and leaves every field as it is.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(
        ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer )
    {
        // A null or empty array, or a size larger than the array, gets TDR_ERR_INVALID_PARAMETER.
        // ResDotaPvpDailyAward returns a different code for the same check. buffer and usedSize
        // change only on success.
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

        // For example, a cutVer of 0 or 2 becomes 1, and a cutVer of 1 is kept.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            /*不能截断Normal类型为Required的域*/
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_NOT_EXIST_REQUIRED_MEMBER_ERR;
        }

        // The do/while(false) runs once and gives each step a break target, so the first failing
        // write ends the method with that write's error code.
        do
        {
            iRet = destBuf.writeUInt16((UInt16)wID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }
            iRet = destBuf.writeUInt16((UInt16)wLevelCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }
            {
                for (Int32 i = 0; i< 8; i++)
                {
                    iRet = destBuf.writeUInt32((UInt32)LevelID[i]);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        // This break leaves only the for loop. Nothing follows the loop inside the
                        // do block, so the method then returns the failing code.
                        break;
                    }
                }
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

        // usedSize is assigned whether or not unpack succeeds, using whatever the read buffer
        // reports at that point.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }
    
    /// <summary>
    /// Reads back in exactly the pack order. Fields read before a failing read already hold new
    /// values, and later fields are not touched.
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
            iRet = srcBuf.readUInt16(ref wID);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }
            iRet = srcBuf.readUInt16(ref wLevelCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                break;
            }
            {
                for (Int32 i = 0; i < 8; i++)
                {
                    iRet = srcBuf.readUInt32(ref LevelID[i]);
                    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                    {
                        break;
                    }
                }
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
    /// Performs the same reads as unpack, preceded by the disableEndian call on the source buffer.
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

            #region 01 UInt16 wID 类型为<entry>类型的<unsigned的<short>>
            iRet = srcBuf.readUInt16( ref wID );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }
            #endregion

            #region 02 UInt16 wLevelCount 类型为<entry>类型的<unsigned的<short>>
            iRet = srcBuf.readUInt16( ref wLevelCount );
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }
            #endregion

            #region 03 LevelID 类型为<entry>类型的<unsigned的<int>>
            {
                for (Int32 i = 0; i < 8; i++)
                {
                    iRet = srcBuf.readUInt32( ref LevelID[i] );
                    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                    {
                        break;
                    }
                }
                // iRet is checked again after the loop because the inner break only leaves the
                // for; this second break leaves the do block.
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    break;
                }
            }
            #endregion

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        do 
        {
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelCount]", "{0:d}", wLevelCount);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }

            // Prints the array header with its fixed length of 8. The loop below then appends each
            // value after a space, and the separator ends the entry. For LevelID starting 5, 6, 7
            // the text continues " 5 6 7" and so on for all eight values.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[LevelID]", 8);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                break;
            }
            {
                for (UInt32 i = 0; i < 8; i++)
                {
                    iRet = destBuf.sprintf(" {0:d}", LevelID[i]);
                    if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                    {
                        break;
                    }
                }
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    break;
                }
                iRet = destBuf.sprintf("{0}", separator);
                if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    break;
                }
            }

        } while (false);

        return iRet;
    }


    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
    {
        // An empty array, or a size larger than the array, returns TDR_ERR_INVALID_PARAMETER.
        // Otherwise the call always ends in the not-supported code from the overload below.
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
        // Size lookup is not supported for this record; the code is returned without reading
        // srcBuf.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PROC_NOT_SUPPORT_ERR;
    }

    /// <summary>
    /// These are declared after the methods but used by all three cutVer checks. With both at 1,
    /// every cutVer that passes the clamp ends up as 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
};
}
