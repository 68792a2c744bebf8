using System;
namespace PkgCS 
{
/// <summary>
/// Tagged union for one search result. The selector picks the branch: 0 is the guild summary and 1
/// is the player summary. The selector is never stored here, so every call must pass it in.
/// </summary>
public  class SerachShowInfo
{
    public SerachShowInfo()
    {
        // Both branches start null. construct, unpack and load create only the branch the selector
        // names, so the other branch stays null or keeps whatever value it had before.
        stGangSerachShowInfo = null;
        stPersonSerachShowInfo = null;
    }
    
    /// <summary>
    /// Any selector other than 0 or 1 matches no branch and returns TDR_NO_ERROR without touching
    /// either field.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct( Int64 selector )
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ( (0 == selector) ) {
            if (null == stGangSerachShowInfo) {
              stGangSerachShowInfo = new GangSerachShowInfo();
            }
            iRet = stGangSerachShowInfo.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else if ( (1 == selector) ) {
            if (null == stPersonSerachShowInfo) {
              stPersonSerachShowInfo = new PersonSerachShowInfo();
            }
            iRet = stPersonSerachShowInfo.construct();
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    
    /// <summary>
    /// buffer and usedSize are replaced only on success. On failure the caller's usedSize keeps its
    /// old value.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        // size, not buffer.Length, limits the write. For example, a 1024-byte array with size 64
        // accepts at most 64 bytes.
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
	
        return iRet;
    }
	
    /// <summary>
    /// The selector must match the value the reader will pass to unpack, or the bytes will be read
    /// as the other branch. An unmatched selector writes zero bytes and still succeeds.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        // cutVer 0 means "current". A value above CURRVERSION is clamped down, so with both bounds
        // at 1, a cutVer of 0 or 7 packs as version 1.
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        // A cutVer below BASEVERSION can't be expressed in this layout, so it is rejected rather
        // than clamped.
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ( (0 == selector) ) {
            // Packing needs the selected branch to be filled in already. A null branch is reported
            // as an error instead of being packed as defaults.
            if (null == stGangSerachShowInfo) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_NOT_SELECT_ANY_ENTRY;
            }
            iRet = stGangSerachShowInfo.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else if ( (1 == selector) ) {
            if (null == stPersonSerachShowInfo) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_NOT_SELECT_ANY_ENTRY;
            }
            iRet = stPersonSerachShowInfo.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        // usedSize below is set even when unpacking fails, so it reports how far the read got
        // before the error.
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
	
        return iRet;
    }
	
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // The branch is allocated on demand so a fresh object can be unpacked into. An existing
        // instance is reused and overwritten.
        if ( (0 == selector) ) {
            if (null == stGangSerachShowInfo) {
              stGangSerachShowInfo = new GangSerachShowInfo();
            }
            iRet = stGangSerachShowInfo.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else if ( (1 == selector) ) {
            if (null == stPersonSerachShowInfo) {
              stPersonSerachShowInfo = new PersonSerachShowInfo();
            }
            iRet = stPersonSerachShowInfo.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
	
        return iRet;
    }
	
    /// <summary>
    /// Unlike unpack, load first calls disableEndian on the buffer, so the data is read without
    /// byte-order conversion. Bytes from pack should go through unpack, not load.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
	
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ( (0 == selector) ) {
            if (null == stGangSerachShowInfo) {
              stGangSerachShowInfo = new GangSerachShowInfo();
            }
            iRet = stGangSerachShowInfo.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else if ( (1 == selector) ) {
            if (null == stPersonSerachShowInfo) {
              stPersonSerachShowInfo = new PersonSerachShowInfo();
            }
            iRet = stPersonSerachShowInfo.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }
    
    /// <summary>
    /// Private convenience overload that renders into a new visual buffer and returns the text.
    /// </summary>
    private tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref String buffer, int indent, Char separator)
    {
    	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
    	buffer = destBuf.getVisualBuf();
    	return iRet;
    }
    
    /// <summary>
    /// A null selected branch is an error here as well, matching pack.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, Char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ( (0 == selector) ) {
            if (null == stGangSerachShowInfo) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_NOT_SELECT_ANY_ENTRY;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangSerachShowInfo]", true);
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // A negative indent is passed on unchanged. A non-negative indent grows by one so the
            // branch prints nested under its label.
            if ( 0 > indent)
            {
                iRet = stGangSerachShowInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stGangSerachShowInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        else if ( (1 == selector) ) {
            if (null == stPersonSerachShowInfo) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_NOT_SELECT_ANY_ENTRY;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPersonSerachShowInfo]", true);
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            if ( 0 > indent)
            {
                iRet = stPersonSerachShowInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stPersonSerachShowInfo.visualize(ref destBuf, indent + 1, separator);
            }
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
        return iRet;
    }

    
    public GangSerachShowInfo stGangSerachShowInfo;
    public PersonSerachShowInfo stPersonSerachShowInfo;
    
    /* for cutver */
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
}

/// <summary>
/// One search result on the wire: world-map UID, then rank type, then the union entry selected by
/// the rank type.
/// </summary>
public  class SerachWorldMapData : tsf4g_csharp_interface
{
    public SerachWorldMapData()
    {
        // The union holder always exists. Its branches are created lazily by the union itself.
        stSerachShowInfo = new SerachShowInfo();
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    /// <summary>
    /// buffer and usedSize change only on success.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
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
	
        // Field order is the wire layout: 8-byte UID, 1-byte rank type, then the union. The rank
        // type must come before the union because unpack reads it first to choose the branch.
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
        // The byte is widened to the Int64 selector. Only 0 and 1 select a branch. Any other rank
        // type packs the UID and type with no entry after them.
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

        // usedSize is set even on failure, so it shows the bytes consumed up to the failing field.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
	
        // Reads in the same order pack writes. Changing either order alone breaks compatibility.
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
        // Uses the rank type just read, so the union is decoded as the branch the sender chose.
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
	
    /// <summary>
    /// disableEndian is called before any field is read, and the nested union load inherits the
    /// same buffer setting.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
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
    
    /// <summary>
    /// The rank type prints in hex, for example 1 prints as 0x01. The UID prints in decimal.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, Char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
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
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSerachShowInfo]", true);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }
        // Visualizing uses the current rank type as the selector, so changing bRankType without
        // filling the matching branch makes this fail with the not-select error.
        Int64 selectorSerachShowInfo = bRankType;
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
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARSE_METALIB_ERROR;
    }
    
    public UInt64 ullWorldMapUID;
    public byte bRankType;
    public SerachShowInfo stSerachShowInfo;
    
    
    /* for cutver */
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
}

/// <summary>
/// Search response: a count byte followed by that many results, with a capacity of five.
/// </summary>
public  class SerachWorldMapDataRes : tsf4g_csharp_interface
{
    public SerachWorldMapDataRes()
    {
        // All five slots are allocated up front, so indexing by count never hits a null slot when
        // packing or unpacking.
        astSerachWorldMapDataList = new SerachWorldMapData[5];
        for( int iIndex=0; iIndex<5; ++iIndex )
        {
            astSerachWorldMapDataList[iIndex] = new SerachWorldMapData();
        }
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
        // buffer and usedSize change only on success.
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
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
	
        // The count is one byte, so it ranges from 0 to 255 on the wire. Only 0 to 5 pass the
        // check below.
        iRet = destBuf.writeUInt8(bSerachCnt);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // The limit of 5 matches the fixed array length. A count of 0 is valid and writes no
        // entries.
        if ( 5 < bSerachCnt)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_BINARY;
        }
        // Only the first bSerachCnt slots are written. Slots after the count are never sent.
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
	
        // The count is read first because it drives how many entries follow.
        iRet = srcBuf.readUInt8(ref bSerachCnt);
        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        
        // A count above the capacity of five is rejected before any entry is read, so the array
        // index stays in range.
        if ( 5 < bSerachCnt)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_BINARY;
        }
        // Only slots below the count are overwritten. Higher slots keep data from an earlier
        // unpack, so callers should read just the first bSerachCnt entries.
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
        // This is the load path, so it reads without byte-order conversion. Use unpack for data
        // from pack.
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
        // The count prints in hex, for example 3 prints as 0x03.
        iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSerachCnt]", "0x{0:x2}", bSerachCnt);
        if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
        {
            return iRet;
        }
        
        // Visualizing refuses the same over-capacity count that pack and unpack reject.
        if ( 5 < bSerachCnt)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_BINARY;
        }
        // Only entries below the count are printed, each labelled with its index.
        for( int i=0; i<bSerachCnt; ++i )
        {
            // Null slots are skipped. The public array can be reassigned or cleared from outside.
            if (null == astSerachWorldMapDataList[i])
            {
               continue;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSerachWorldMapDataList]", i, true);
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // The same indent rule as elsewhere: a negative indent stays as it is, and a
            // non-negative one nests by one level.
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
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_PARSE_METALIB_ERROR;
    }
    
    public byte bSerachCnt;
    public SerachWorldMapData[] astSerachWorldMapDataList;
    
    
    /* for cutver */
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
}
}
