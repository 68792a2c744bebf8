/*
 * Holds up to 100 member records with a count, and serializes them by handing each entry to
 * GangMemberDetail with the clamped cutVer. pack, unpack and visualize handle the count first and
 * then only the first wCount entries, and they reject a count above 100. load reads the count and
 * then all 100 entries in the fixed-width layout. The entry array is filled at construction and
 * reused, so each unpack or load overwrites the existing records in place.
 */
using tsf4g_tdr_csharp;
using PkgCS;
namespace PkgCS {
public class GangMemberDetailInfo : tsf4g_csharp_interface
{
    public ushort wCount;
    public GangMemberDetail[] astDetail;

    /// <summary>
    /// Every slot gets an instance up front because unpack and load call into entries by index
    /// without creating them.
    /// </summary>
    public GangMemberDetailInfo()
    {
        astDetail = new GangMemberDetail[100];
        for (int i_astDetail = 0; i_astDetail < 100; i_astDetail++)
        {
            astDetail[i_astDetail] = new GangMemberDetail();
        }
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// As with a single record, buffer and usedSize are updated only on success.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // write field: wCount
        iRet = destBuf.writeUInt16(wCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // A count above 100 fails with TDR_ERR_REFER_SURPASS_COUNT; otherwise, with wCount 3 for
        // example, astDetail[0] to astDetail[2] are packed back to back after the two-byte count
        // and later entries are not written.
        if (100 < wCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i_astDetail = 0; i_astDetail < wCount; i_astDetail++) // array astDetail
        {
            iRet = astDetail[i_astDetail].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
                
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // read field: wCount
        iRet = srcBuf.readUInt16(ref wCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
         
        // The count read from the buffer is range-checked before it is used as a loop bound, so it
        // cannot index past astDetail; entries beyond wCount keep whatever they held before.
        if (100 < wCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i_astDetail = 0; i_astDetail < wCount; i_astDetail++) // array astDetail
        {
            iRet = astDetail[i_astDetail].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
                
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
                
        return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // read field: wCount
        iRet = srcBuf.readUInt16(ref wCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // All 100 slots are read whatever wCount holds, so the fixed layout is the two-byte count
        // followed by 100 × 731 = 73100 bytes, 73102 in all.
        for (int i_astDetail = 0; i_astDetail < 100; i_astDetail++) // array astDetail
        {
            iRet = astDetail[i_astDetail].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
                
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
                
        buffer = destBuf.getVisualBuf();
                
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // print field: wCount
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}", wCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The same 100 limit applies here, and null entries are skipped without any output.
        if (100 < wCount)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i_astDetail = 0; i_astDetail < wCount; i_astDetail++)
        {
            if (null == astDetail[i_astDetail])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDetail]", i_astDetail, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to the entries unchanged; otherwise each entry is
            // printed one level deeper than the count.
            if (0 > indent)
            {
                iRet = astDetail[i_astDetail].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astDetail[i_astDetail].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
             return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
	
	/// <summary>
	/// With both values at 1, every cutVer given to pack, unpack or load ends up as 1 and reaches
	/// each entry as 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1; 
	public static readonly uint CURRVERSION = 1; 

};

}
