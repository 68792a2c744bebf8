/*
 * Holds a 64-bit troop id plus a nested BagItem and moves them between bytes and text. The byte[]
 * wrappers check arguments and delegate to buffer overloads. Those overloads clamp the version and
 * handle ullTroopId first. They then hand the same buffer and the clamped cutVer to stBagItem's
 * own pack, unpack or load, so the item's bytes follow the 8-byte id directly. The nested object
 * is created in the constructor and must stay non-null, because every serialising and visualising
 * path calls into it without a check.
 */
namespace PkgCS {
public class CSTroopsUseItemReq : tsf4g_csharp_interface
{
    public ulong ullTroopId;
    public BagItem stBagItem;

    /// <summary>
    /// Allocating stBagItem here is what lets pack, unpack, load and visualize call it directly. If
    /// a caller sets it to null, those calls throw NullReferenceException.
    /// </summary>
    public CSTroopsUseItemReq()
    {
        stBagItem = new BagItem();
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
    }

    /// <summary>
    /// Rejects a null array, an empty array, or a size beyond the array. buffer and usedSize change
    /// only when the id and the nested item were both packed without error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        // A cutVer of 0, or anything above CURRVERSION, becomes CURRVERSION. With both constants
        // at 1, every value resolves to 1, and that clamped value is also what the nested item
        // receives.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if( BASEVERSION > cutVer )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        do
        {
            iRet = destBuf.writeUInt64( ullTroopId );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            // Passes the clamped cutVer down, so the item is encoded at the same version as this
            // message. If this call fails, the 8 id bytes are already in the buffer.
            iRet = stBagItem.pack( ref destBuf, cutVer );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// usedSize is taken from the read buffer even when unpack returns an error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        do
        {
            iRet = srcBuf.readUInt64( ref ullTroopId );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            // Must follow pack's order exactly: the item's bytes start right after the 8-byte id.
            iRet = stBagItem.unpack( ref srcBuf, cutVer );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Mirrors unpack, but first calls disableEndian on srcBuf, and fills the item through its own
    /// load rather than its unpack.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
        }

        do
        {
            iRet = srcBuf.readUInt64( ref ullTroopId );
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

            iRet = stBagItem.load(ref srcBuf, cutVer);
            if( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                break;
            }

        } while (false);

        return iRet;
    }

    /// <summary>
    /// The string receives whatever was formatted, even if visualize stopped on an error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrVisualBuf visualBuffer=new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref visualBuffer, indent, separator);
        buffer = visualBuffer.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints the id in decimal, then a header entry for stBagItem, then the item's own fields. It
    /// returns at the first error.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                         "[ullTroopId]",
                                         "{0:d}",
                                         ullTroopId);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBagItem]", true);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Nested fields go one indent level deeper, so indent 2 becomes 3 for the item. A negative
        // indent is passed through unchanged, so -1 stays -1.
        if( 0 > indent )
        {
            iRet = stBagItem.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stBagItem.visualize(ref destBuf, indent+1, separator);
        }

        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// An empty array or a size past its end gives INVALID_PARAM. Any other input ends in
    /// NOT_SUPPORTED_FUNCTION from the overload below, with sizeInfo left untouched.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || (size > buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_FUNCTION;
    }

    /// <summary>
    /// This is the version window used by the clamp in pack, unpack and load.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

}
}
