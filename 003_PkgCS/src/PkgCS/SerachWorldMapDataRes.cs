/*
 * Serializes a list of up to five SerachWorldMapData entries, preceded by a count byte. The
 * constructor allocates all five entries up front. pack and unpack write or read the count and
 * then only the first bSerachCnt entries, each through the entry's own buffer overload with the
 * same clamped cut version. load reads the count and then all five entries. A count above five
 * makes pack, unpack and visualize stop with TDR_ERR_INDEX_OVERFLOW_FOR_BINARY, and the byte-array
 * overloads wrap the caller's array in a TDR buffer and delegate, as in the entry type.
 */
using System;
namespace PkgCS 
{
public  class SerachWorldMapDataRes : tsf4g_csharp_interface
{
    public SerachWorldMapDataRes()
    {
        // The array always starts with five live entries, so unpack and load can decode into
        // existing objects by index; entries past bSerachCnt keep whatever they held before.
        astSerachWorldMapDataList = new SerachWorldMapData[5];
        for( int iIndex=0; iIndex<5; ++iIndex )
        {
            astSerachWorldMapDataList[iIndex] = new SerachWorldMapData();
        }
    }
    
    /// <summary>
    /// Always succeeds without touching the list or the count.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // A null or empty array, or a size beyond the array, is rejected with
        // TDR_ERR_INVALID_PARAM before a write buffer exists.
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
            // buffer and usedSize are updated only when the whole list has packed successfully.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
	
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        iRet = destBuf.writeUInt8(bSerachCnt);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The limit is checked after the count byte is already in destBuf, so a count of 6 leaves
        // that byte written but returns TDR_ERR_INDEX_OVERFLOW_FOR_BINARY with no entries packed.
        if ( 5 < bSerachCnt)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_BINARY;
        }
        // Only the first bSerachCnt entries are encoded; with a count of 3, indexes 0 to 2 are
        // packed and 3 and 4 are skipped.
        for( int iIndex=0; iIndex<bSerachCnt; ++iIndex )
        {
            iRet = astSerachWorldMapDataList[iIndex].pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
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
        // usedSize is reported even when unpack fails, giving the bytes consumed up to the failing
        // step.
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
	
        iRet = srcBuf.readUInt8(ref bSerachCnt);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // A decoded count above five is refused before any indexing, since the array has five
        // slots; otherwise entries 0 to count-1 are overwritten in place.
        if ( 5 < bSerachCnt)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_BINARY;
        }
        for( int iIndex=0; iIndex<bSerachCnt; ++iIndex )
        {
            iRet = astSerachWorldMapDataList[iIndex].unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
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
        // Endian handling is disabled on the read buffer before any field is read, and each nested
        // load call disables it again.
        srcBuf.disableEndian();
	
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        iRet = srcBuf.readUInt8(ref bSerachCnt);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // All five slots are loaded regardless of the count just read, so a count of 2 still
        // consumes five encoded entries from srcBuf.
        for( int iIndex=0; iIndex<5; ++iIndex )
        {
            iRet = astSerachWorldMapDataList[iIndex].load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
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
        // The count is printed first as two hex digits, so 3 appears as 0x03.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSerachCnt]", "0x{0:x2}", bSerachCnt);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }
        
        if ( 5 < bSerachCnt)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_BINARY;
        }
        for( int i=0; i<bSerachCnt; ++i )
        {
            // Slots set to null through the public array are skipped rather than dereferenced, and
            // they produce no label.
            if (null == astSerachWorldMapDataList[i])
            {
               continue;
            }
            // Each entry is labeled with its index i before its fields are printed.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSerachWorldMapDataList]", i, true);
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // A negative indent passes through unchanged; otherwise each entry is printed one
            // level deeper.
            if ( 0 > indent)
            {
                iRet = astSerachWorldMapDataList[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astSerachWorldMapDataList[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {

        // Only the array length and size are checked before delegating.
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
        // Always returns TDR_ERR_PARSE_METALIB_ERROR and leaves sizeInfo unchanged.
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARSE_METALIB_ERROR;
    }
    
    /// <summary>
    /// Number of meaningful entries in astSerachWorldMapDataList; pack, unpack and visualize accept
    /// values 0 to 5.
    /// </summary>
    public byte bSerachCnt;
    /// <summary>
    /// The constructor fixes this at five slots, and the methods bound their loops with the literal
    /// 5 or the count rather than the array length.
    /// </summary>
    public SerachWorldMapData[] astSerachWorldMapDataList;
    
    
    /* for cutver */
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// With BASEVERSION also 1, every cutVer is clamped to 1.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 1;
}
}
