/*
 * Serializes one world-map search result made of a 64-bit map id, a rank-type byte and a nested
 * SerachShowInfo whose encoding depends on that byte. The byte-array entry points (pack, unpack,
 * load and getSizeInfo) check the caller's array and size, wrap it in a TDR read or write buffer,
 * and delegate to the buffer overload. Those overloads clamp the cut version and then handle the
 * fields in the fixed order ullWorldMapUID, bRankType, stSerachShowInfo. A non-success code from
 * any step is returned at once and the later fields are left untouched. visualize renders the same
 * three fields as indented text.
 */
using System;
namespace PkgCS 
{
/// <summary>
/// Before pack, bRankType must hold the selector that matches the content of stSerachShowInfo,
/// because it is written first and then passed to the nested encoder.
/// </summary>
public  class SerachWorldMapData : tsf4g_csharp_interface
{
    public SerachWorldMapData()
    {
        // The nested value is created here, so pack, unpack, load and visualize can call into it
        // without a null check.
        stSerachShowInfo = new SerachShowInfo();
    }
    
    /// <summary>
    /// Performs no initialization and always reports TDR_NO_ERROR; field defaults come from the
    /// constructor.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any buffer is
        // built, so usedSize keeps the caller's value.
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
            // Results are copied back only on success; on a failed pack neither buffer nor
            // usedSize is reassigned.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
	
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
        // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION; with both constants at 1,
        // inputs 0, 1 and 7 all end as 1, so the BASEVERSION test below only rejects anything once
        // the constants differ.
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        iRet = destBuf.writeUInt64(ullWorldMapUID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = destBuf.writeUInt8(bRankType);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The rank type is widened to Int64 and handed to the nested packer as its selector, so it
        // must be written before stSerachShowInfo and read back from the same position.
        Int64 selectorSerachShowInfo = bRankType;
        iRet = stSerachShowInfo.pack(selectorSerachShowInfo, ref destBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is assigned whether or not unpack succeeded, so on failure it reflects the
        // bytes consumed before the failing step.
        usedSize = srcBuf.getUsedSize();
	
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        iRet = srcBuf.readUInt64(ref ullWorldMapUID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt8(ref bRankType);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The bRankType just read selects how the nested value is decoded, mirroring pack.
        Int64 selectorSerachShowInfo = bRankType;
        iRet = stSerachShowInfo.unpack(selectorSerachShowInfo, ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
	
        return iRet;
    }
	
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // load differs from unpack by calling disableEndian on the read buffer first and by
        // calling load on the nested value; the field order and selector handling are the same.
        srcBuf.disableEndian();
	
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        iRet = srcBuf.readUInt64(ref ullWorldMapUID);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        iRet = srcBuf.readUInt8(ref bRankType);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        Int64 selectorSerachShowInfo = bRankType;
        iRet = stSerachShowInfo.load(selectorSerachShowInfo, ref srcBuf, cutVer);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref String buffer, int indent, Char separator)
    {
    	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    	buffer = destBuf.getVisualBuf();
    	return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, Char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // The id prints in decimal, while the rank type below prints as two hex digits, so a
        // bRankType of 5 shows as 0x05.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullWorldMapUID]", "{0:d}", ullWorldMapUID);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankType]", "0x{0:x2}", bRankType);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }
        // The nested value's label is emitted first, then its own visualize call writes its
        // content.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSerachShowInfo]", true);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }
        Int64 selectorSerachShowInfo = bRankType;
        // A negative indent is passed to the nested value unchanged, while a non-negative one
        // grows by one level, so indent 2 becomes 3 and -1 stays -1.
        if ( 0 > indent)
        {
            iRet = stSerachShowInfo.visualize(selectorSerachShowInfo, ref destBuf, indent, separator);
        }
        else
        {
            iRet = stSerachShowInfo.visualize(selectorSerachShowInfo, ref destBuf, indent + 1, separator);
        }
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {

        // Only the array length and size are checked here before delegating.
        if ( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        tsf4g_tdr_csharp.TdrReadBuf  srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
    
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
        // Always returns TDR_ERR_PARSE_METALIB_ERROR without reading srcBuf, so for valid input
        // both getSizeInfo overloads end in that error and leave sizeInfo unchanged.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARSE_METALIB_ERROR;
    }
    
    public UInt64 ullWorldMapUID;
    /// <summary>
    /// Written just before stSerachShowInfo and used as its selector in every pack, unpack, load
    /// and visualize call.
    /// </summary>
    public byte bRankType;
    public SerachShowInfo stSerachShowInfo;
    
    
    /* for cutver */
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// Together with BASEVERSION this bounds cutVer; both are 1, so every clamp in this class
    /// yields 1.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 1;
}
}
