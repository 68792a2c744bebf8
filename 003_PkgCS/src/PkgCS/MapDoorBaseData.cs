/*
 * Serializes a record whose only content is a nested PosData, stCenter, by delegating every TDR
 * operation to it. The byte-array overloads of pack, unpack and load validate the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf, and call the buffer overloads, which clamp cutVer and pass the
 * clamped value down to stCenter. The record's wire layout is therefore exactly that of one
 * PosData. visualize prints a header for stCenter and then its fields one indent level deeper.
 * getSizeInfo always reports that no size information is defined.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class MapDoorBaseData : tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// The constructor creates this, and construct, pack, unpack, load and visualize all call into
    /// it directly, so it must stay non-null.
    /// </summary>
    public PosData stCenter;

    public MapDoorBaseData() 
    {
        stCenter = new PosData();
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // stCenter's own result becomes the result of construct, so any failure there is passed
        // straight to the caller.
        iRet = stCenter.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are updated only on success; on failure the caller keeps the
            // values it passed.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        // 0 or any cutVer above CURRVERSION means the current version, so 0 and 3 both become 1;
        // since BASEVERSION is also 1, the next check cannot fail with these constants.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //struct pack
        
        iRet = stCenter.pack(ref destBuf, cutVer);
        // stCenter was packed with the clamped cutVer, not the caller's, and its error, if any, is
        // returned unchanged.
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is reported even when unpack fails, taken from how far the read buffer has
        // advanced.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // stCenter reads from the current buffer position and its bytes make up the whole record.
        iRet = stCenter.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
        TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load differs from unpack only by this call, which acts on the caller's buffer before
        // stCenter.load reads from it, since the buffer is passed by ref.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        //struct load
        
        iRet = stCenter.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
    {
        TdrVisualBuf dstBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);
        buffer = dstBuf.getVisualBuf();
        return iRet;
    }


    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        //struct visualize
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCenter]", true);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // A negative indent is passed through unchanged, while a non-negative one grows by one so
        // stCenter's fields print under the header: indent 2 prints them at 3, while indent -1
        // stays -1.
        if (indent < 0)
        {
            iRet = stCenter.visualize(ref destBuf, indent, separator);
        }
        else
        {
            iRet = stCenter.visualize(ref destBuf, indent+1, separator);
        }
        
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        //input parameter validity check
        if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
 
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);  
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // sizeInfo is never written; the byte-array overload reaches this point only for a
        // non-empty array whose length covers size.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
