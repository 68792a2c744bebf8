/*
 * Converts a result record to and from the TDR byte format: dwTime, dwExploit, wCount, a signed
 * result code chResult, bState, and up to 100 CSGangSciTechSet entries, each of which packs, reads
 * and prints itself. The byte[] overloads check the buffer arguments, wrap the array and forward
 * to the TdrWriteBuf and TdrReadBuf overloads. pack, unpack and visualize handle the first wCount
 * entries and reject counts above 100 with TDR_ERR_ARRAY_OVERFLOW. load reads all 100 slots as a
 * fixed layout. The entry objects are allocated once in the constructor and overwritten in place
 * by every read.
 */
using tsf4g_tdr_csharp;

namespace PkgCS {
//
// CSGangSciTechRes
// 
public class CSGangSciTechRes : tsf4g_csharp_interface
{
    // member
    public  uint  dwTime;	///<最后更新时间
        
    public  uint  dwExploit;	///<功勋
        
    /// <summary>
    /// Number of leading astSciTech entries that pack, unpack and visualize handle. Values above
    /// 100 make those three methods fail with TDR_ERR_ARRAY_OVERFLOW.
    /// </summary>
    public  ushort  wCount;
        
    public  sbyte  chResult;	///<0：无错误，-1：CS_STENUM_GANGNOHAVEGANG玩家没有帮派，-2：CS_STENUM_GANGNOTACT，对应id不存在，-3：CS_STENUM_GANGSCITECHID_LIMIT科技已加点满级，-4：CS_STENUM_GANGEXPLOIT_IS_INSUFFICIENT帮派功勋不够，-5：CS_STENUM_GANGSCITECHID_NOTOPEN科技没有被开放
        
    public  byte  bState;	///<0:不升级1：升级
        
    /// <summary>
    /// Holds the 100 entries created by the constructor. load fills every slot; the other methods
    /// use only indexes below wCount.
    /// </summary>
    public  CSGangSciTechSet[]  astSciTech;

    /// <summary>
    /// Creates all 100 entries up front, so every read method can fill any slot below 100 in place.
    /// </summary>
    public CSGangSciTechRes()
    {
        astSciTech = new CSGangSciTechSet[100];
        for (int i=0;i<100;i++)
        {
            astSciTech[i] = new CSGangSciTechSet();
        }
    }

    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Returns TDR_NO_ERROR without calling construct on the astSciTech entries.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }

    /// <summary>
    /// buffer and usedSize are written back only on success. Bad buffer arguments give
    /// TDR_ERR_INVALID_PARAMETER.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {  
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);

        if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize(); 
        }

        return iRet;
    }

    /// <summary>
    /// Writes a 12-byte header in this order, dwTime (4), dwExploit (4), wCount (2), chResult (1)
    /// and bState (1), then the first wCount entries. This order differs from CSGangSciTechNtf,
    /// which writes bState first.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if( cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = destBuf.writeUInt32(dwTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = destBuf.writeUInt32(dwExploit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = destBuf.writeUInt16(wCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = destBuf.writeInt8(chResult);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = destBuf.writeUInt8(bState);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        // The bound is checked only after the header is written. A wCount of 101 therefore leaves
        // 12 bytes in destBuf and returns TDR_ERR_ARRAY_OVERFLOW, and the byte[] overload then
        // keeps the caller's usedSize.
        if(wCount > 100)
        {
            return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
        }
        // Entries receive the normalized cutVer, so a caller's 0 reaches them as 1.
        for (int i=0; i<wCount; ++i)
        {
            iRet = astSciTech[i].pack(ref destBuf,cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return  iRet;
            }
        }

        return iRet;
    }

    /// <summary>
    /// usedSize is set even on failure, showing how many bytes were consumed.
    /// </summary>
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, 
        ref int usedSize, uint cutVer)
    {  
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer); 
        
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    /// <summary>
    /// Reads the header in pack's order, then wCount entries into the existing objects. Entries at
    /// or beyond wCount keep their earlier contents.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {   
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
        if( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = srcBuf.readUInt32(ref dwTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readUInt32(ref dwExploit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readUInt16(ref wCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readInt8(ref chResult);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readUInt8(ref bState);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        // Checking the count before the loop keeps each index inside the 100-element array.
        if(wCount > 100)
        {
            return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
        }
        for (int i=0; i<wCount; ++i)
        {
            iRet = astSciTech[i].unpack(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return  iRet;
            }
        }

        return iRet;
    }
    
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);   
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }

    /// <summary>
    /// Reads a fixed layout: the same 12-byte header followed by all 100 entries through their
    /// load, whatever wCount says. Endian handling on srcBuf is disabled before reading.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {   
        srcBuf.disableEndian();
        
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
        if( cutVer == 0 || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LOWER_THEN_BASEVERSION_ERR;
        }

        iRet = srcBuf.readUInt32(ref dwTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readUInt32(ref dwExploit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readUInt16(ref wCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readInt8(ref chResult);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        iRet = srcBuf.readUInt8(ref bState);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        for(int i=0; i<100; ++i)
        {
            iRet = astSciTech[i].load(ref srcBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return  iRet;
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

    /// <summary>
    /// Prints the scalars, with chResult and bState as two hex digits and the others in decimal.
    /// Then each of the first wCount entries is printed as an indexed [astSciTech] marker followed
    /// by the entry.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {    
        TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
    

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwTime]", "{0:d}", dwTime);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwExploit]", "{0:d}", dwExploit);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[wCount]", "{0:d}", wCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[chResult]", "0x{0:x2}", chResult);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }
    
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bState]", "0x{0:x2}", bState);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return  iRet;
        }

        // The bound is applied after the scalar lines are printed, so an oversized wCount still
        // leaves those lines in destBuf.
        if(wCount > 100)
        {
            return TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
        }
        for (int i = 0; i<wCount;++i)
        {
            // A null slot is skipped without printing a marker. The constructor fills every slot,
            // so this only happens if a caller has replaced an entry with null.
            if(null == astSciTech[i])
            {
                continue;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astSciTech]", i, true);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return  iRet;
            }

            // A negative indent is passed to entries unchanged; otherwise they nest one level
            // deeper, so indent 0 prints entries at 1.
            if(indent < 0)
            {
                iRet = astSciTech[i].visualize(ref destBuf, indent, separator);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
                }
            }
            else
            {
                iRet = astSciTech[i].visualize(ref destBuf, indent+1, separator);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return  iRet;
                }
            }
        }

        return iRet;
    }


	/// <summary>
	/// Checks for an empty or too-short buffer, then forwards to the TdrReadBuf overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
    {
	    
	    if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	    {
			return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet ;
    }

	
	/// <summary>
	/// Always returns TDR_ERR_IS_NOT_REFER_TYPE without reading srcBuf.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
	    return TdrError.ErrorType.TDR_ERR_IS_NOT_REFER_TYPE;
    }
}
}
