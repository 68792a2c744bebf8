/*
 * Serializes a fixed-layout record, a nested PosData value followed by a 16-bit wMonCfgID, through
 * the TDR read, write and visual buffers. Each byte-array entry point checks the array, wraps it
 * in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload. That overload clamps the
 * requested version, then handles stCenter before wMonCfgID and returns the first error code it
 * meets. pack, unpack and load must keep the same field order, because the encoded bytes carry no
 * field names or tags.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class MapMonsterBaseData : tsf4g_csharp_interface
{
    /// <summary>
    /// Lowest and highest supported versions; since both are 1, the clamping in pack, unpack and
    /// load turns every cutVer into 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public PosData stCenter;
    public UInt16 wMonCfgID;

    /// <summary>
    /// stCenter is allocated only here, so construct and the serializers can call into it without
    /// creating it again.
    /// </summary>
    public MapMonsterBaseData() 
    {
        stCenter = new PosData();
    }

    /// <summary>
    /// Resets stCenter first and stops on its error; in that case wMonCfgID keeps its previous
    /// value.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = stCenter.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        wMonCfgID = 0;
        return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
    /// written back only on success, so after a failure usedSize still holds whatever the caller
    /// passed.
    /// </summary>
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
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;   

        // Example: cutVer 0 or 7 becomes CURRVERSION 1, and cutVer 1 is kept. With these constants
        // the too-small branch below is never taken.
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
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // wMonCfgID is written as 2 bytes right after whatever stCenter wrote; unpack and load
        // read it from the same position.
        iRet = destBuf.writeUInt16(wMonCfgID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Unlike pack, usedSize is assigned even when unpacking fails, giving the read buffer's used
    /// size at the point it stopped.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        //input parameter validity check
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
        
        // The clamped cutVer is passed down, so stCenter decodes with the same version value as
        // this record.
        iRet = stCenter.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt16(ref wMonCfgID);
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
        // load differs from unpack only in calling disableEndian on the source buffer first and in
        // using stCenter.load; the field order is the same.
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
        
        iRet = srcBuf.readUInt16(ref wMonCfgID);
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

        // A negative indent is passed to stCenter unchanged; otherwise the nested fields print one
        // level deeper. For example, indent 2 gives stCenter indent 3, while wMonCfgID stays at 2.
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
        
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMonCfgID]", "{0:d}", wMonCfgID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }

    /// <summary>
    /// Checks and wraps the array only to forward it; the result comes entirely from the overload
    /// below.
    /// </summary>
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

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, because this
    /// layout has no size field to read.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }

}
}
