/*
 * Carries ten 32-bit rank fields and converts them to and from a byte buffer whose layout depends
 * on a cut version, or to a text dump. The byte[] overloads check the array, wrap it in a library
 * buffer and delegate to the buffer overloads, which clamp cutVer to CURRVERSION when it is 0 or
 * too large. The first three fields are always present. Each later field has a VERSION_ constant
 * and is moved only when cutVer is at least that value. The packing and reading sides must
 * therefore use the same effective cutVer, or every field after the first mismatch comes from the
 * wrong offset.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
/**
* @brief 世界排行榜获取自己信息的Res结构
*
*/
public class CSWorldRankSelfRes : tsf4g_csharp_interface
{
    /// <summary>
    /// iRankIdx, iPercent and dwAwardID are always present and form the first 12 bytes of every
    /// layout, whatever cutVer is.
    /// </summary>
    public int iRankIdx;
    public int iPercent;
    public uint dwAwardID;
    /// <summary>
    /// From here on, each field is gated by its VERSION_ constant below; unpack and load set it to
    /// 0 when cutVer is too low to carry it.
    /// </summary>
    public int iOldRankIdx;
    public int iOldPercent;
    public int iActEndtime;
    public uint dwScore;
    public uint dwOldBatchCnt;
    public uint dwCurBatchCnt;
    public uint dwAwardStatus;

    /// <summary>
    /// CURRVERSION is both the default and the ceiling for cutVer, so it must stay at least as high
    /// as the largest VERSION_ constant, 202, or the last field could never be packed.
    /// </summary>
    public static readonly uint BASEVERSION = 1u;
    public static readonly uint CURRVERSION = 202u;
    /// <summary>
    /// A field is included when cutVer is greater than or equal to its constant; iOldRankIdx and
    /// iOldPercent share 6, so they appear or vanish together.
    /// </summary>
    public static readonly uint VERSION_iOldRankIdx = 6u;
    public static readonly uint VERSION_iOldPercent = 6u;
    public static readonly uint VERSION_iActEndtime = 49u;
    public static readonly uint VERSION_dwScore = 141u;
    public static readonly uint VERSION_dwOldBatchCnt = 200u;
    public static readonly uint VERSION_dwCurBatchCnt = 200u;
    public static readonly uint VERSION_dwAwardStatus = 202u;

    public CSWorldRankSelfRes()
    {
    }

    /// <summary>
    /// Resets no field and always returns TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Only a null or empty array or a size above the array length is refused here; the write
        // buffer itself decides whether the fields fit.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // The caller's buffer and usedSize change only on success.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Example: cutVer 0 or 500 becomes 202, so all ten fields go out in 40 bytes; cutVer 141
        // writes seven fields in 28 bytes, stopping after dwScore; cutVer 5 writes only the first
        // three in 12 bytes.
        if ((((0 == cutVer)
            || (CURRVERSION < cutVer))))    {
            cutVer = CURRVERSION;
        }
        if ((BASEVERSION > cutVer))
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Write order is the wire order; unpack and load read in this same order, so reordering
        // here needs the same change in both.
        iRet = destBuf.writeInt32(iRankIdx);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        iRet = destBuf.writeInt32(iPercent);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        // dwAwardID goes through writeUInt32, while the two fields before it use writeInt32; the
        // read side uses the matching readUInt32.
        iRet = destBuf.writeUInt32(dwAwardID);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        // This is the negated form of cutVer >= VERSION_iOldRankIdx, the same test that unpack
        // writes with <=.
        if (!(VERSION_iOldRankIdx > cutVer))
        {
            iRet = destBuf.writeInt32(iOldRankIdx);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        if (!(VERSION_iOldPercent > cutVer))
        {
            iRet = destBuf.writeInt32(iOldPercent);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        if (!(VERSION_iActEndtime > cutVer))
        {
            iRet = destBuf.writeInt32(iActEndtime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        if (!(VERSION_dwScore > cutVer))
        {
            iRet = destBuf.writeUInt32(dwScore);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        // A write failure returns at once, leaving earlier fields already in the buffer and later
        // ones unwritten.
        if (!(VERSION_dwOldBatchCnt > cutVer))
        {
            iRet = destBuf.writeUInt32(dwOldBatchCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            
        }
        if (!(VERSION_dwCurBatchCnt > cutVer))
        {
            iRet = destBuf.writeUInt32(dwCurBatchCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
            
        }
        // Only an effective cutVer of 202, which includes the default 0, carries dwAwardStatus.
        if (!(VERSION_dwAwardStatus > cutVer))
        {
            iRet = destBuf.writeUInt32(dwAwardStatus);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Returns before any read buffer is created, so usedSize is left untouched on this path.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is assigned whether or not the read succeeded, reporting how far the read
        // buffer got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Clamped the same way as in pack, so a cutVer of 0 here matches a pack done with 0.
        if ((((0 == cutVer)
                    || (CURRVERSION < cutVer))))    {
            cutVer = CURRVERSION;
        }
        
        if ((BASEVERSION > cutVer))
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // A read error returns immediately; fields already read hold new values, and later fields
        // keep whatever they had before the call.
        iRet = srcBuf.readInt32(ref iRankIdx);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = srcBuf.readInt32(ref iPercent);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt32(ref dwAwardID);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        // When the layout is too old to hold this field it is set to 0, so a value from an earlier
        // unpack on the same object does not remain.
        if ((VERSION_iOldRankIdx <= cutVer))
        {
            iRet = srcBuf.readInt32(ref iOldRankIdx);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            iOldRankIdx = 0;
        }
        
        if ((VERSION_iOldPercent <= cutVer))
        {
            iRet = srcBuf.readInt32(ref iOldPercent);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            iOldPercent = 0;
        }
        
        if ((VERSION_iActEndtime <= cutVer))
        {
            iRet = srcBuf.readInt32(ref iActEndtime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            iActEndtime = 0;
        }
        
        // Example: with cutVer 100, the first six fields are read from 24 bytes, while dwScore and
        // the three fields after it become 0.
        if ((VERSION_dwScore <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwScore);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwScore = 0;
        }
        
        // dwOldBatchCnt and dwCurBatchCnt share version 200, so a layout has both or neither;
        // cutVer 200 or 201 carries them but not dwAwardStatus.
        if ((VERSION_dwOldBatchCnt <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwOldBatchCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwOldBatchCnt = 0;
        }
        
        if ((VERSION_dwCurBatchCnt <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwCurBatchCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwCurBatchCnt = 0;
        }
        
        // dwAwardStatus is read only when the effective cutVer is exactly 202, the ceiling.
        if ((VERSION_dwAwardStatus <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwAwardStatus);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwAwardStatus = 0;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        // Uses the same checks and usedSize handling as the byte[] unpack, but dispatches to load.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        // Called before any read; apart from this, load walks the fields, version gates and zero
        // defaults exactly as unpack does, so the two must be kept in step.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((((0 == cutVer)
                    || (CURRVERSION < cutVer))))    {
            cutVer = CURRVERSION;
        }

        if ((BASEVERSION > cutVer))
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref iRankIdx);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iPercent);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwAwardID);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }

        if ((VERSION_iOldRankIdx <= cutVer))
        {
            iRet = srcBuf.readInt32(ref iOldRankIdx);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            iOldRankIdx = 0;
        }

        if ((VERSION_iOldPercent <= cutVer))
        {
            iRet = srcBuf.readInt32(ref iOldPercent);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            iOldPercent = 0;
        }

        if ((VERSION_iActEndtime <= cutVer))
        {
            iRet = srcBuf.readInt32(ref iActEndtime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            iActEndtime = 0;
        }

        if ((VERSION_dwScore <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwScore);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwScore = 0;
        }

        if ((VERSION_dwOldBatchCnt <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwOldBatchCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwOldBatchCnt = 0;
        }

        if ((VERSION_dwCurBatchCnt <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwCurBatchCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwCurBatchCnt = 0;
        }

        if ((VERSION_dwAwardStatus <= cutVer))
        {
            iRet = srcBuf.readUInt32(ref dwAwardStatus);
            if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
            {
                return iRet;
            }
        }
        else
        {
            dwAwardStatus = 0;
        }

        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        // Builds a fresh text buffer on each call; the caller's string is replaced by its contents
        // even when printing stopped early.
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Prints every field in declaration order, including the version-gated ones, regardless of
        // any cutVer; a field zeroed by unpack shows as 0.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRankIdx]", "{0:d}", iRankIdx);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPercent]", "{0:d}", iPercent);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        // The uint fields are also formatted with {0:d}, so they print as unsigned decimals.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardID]", "{0:d}", dwAwardID);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldRankIdx]", "{0:d}", iOldRankIdx);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldPercent]", "{0:d}", iOldPercent);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActEndtime]", "{0:d}", iActEndtime);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOldBatchCnt]", "{0:d}", dwOldBatchCnt);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCurBatchCnt]", "{0:d}", dwCurBatchCnt);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        // The first failing print stops the dump and returns its error code.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAwardStatus]", "{0:d}", dwAwardStatus);
        if ((TdrError.ErrorType.TDR_NO_ERROR != iRet))
        {
            return iRet;
        }
        
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
    {
        // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo; the byte[]
        // overload only adds the array check before reaching this.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
}
}
