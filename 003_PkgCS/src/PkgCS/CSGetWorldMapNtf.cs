/*
 * Holds a map id plus two counted lists that are backed by fixed arrays of 100 entries, one of
 * MapGangBaseData and one of MapBaseData, and moves them through a TDR buffer. The constructor
 * fills every array slot, and construct resets the counts and every entry. The byte[] and string
 * overloads wrap their argument in a TDR buffer and call the buffer overload. The wire layout is
 * dwMapUID, wGangCnt, the first wGangCnt gang entries, wMemberCnt, then the first wMemberCnt map
 * entries, and nested entries receive the same cutVer. load instead reads all 100 slots of each
 * array.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSGetWorldMapNtf : tsf4g_csharp_interface
{
    public CSGetWorldMapNtf ()
    {
        // Every slot is created up front, so the loops in construct, pack, unpack, load and
        // visualize can index any position below 100 without allocating.
        astMapGangBaseData = new MapGangBaseData[100];
        for ( int i = 0; i < 100; ++i) {
            astMapGangBaseData[i] = new MapGangBaseData();
        }
        astMapBaseData = new MapBaseData[100];
        for ( int i = 0; i < 100; ++i) {
            astMapBaseData[i] = new MapBaseData();
        }
    }
    
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        // The counts drop to 0, so a later pack writes no entries. Each of the 200 entries is
        // still reset, and the first entry whose construct fails ends the method with that error,
        // leaving later entries untouched.
        dwMapUID = 0;
        wGangCnt = 0;
        for ( int i = 0; i < 100; ++i) {
            iRet = astMapGangBaseData[i].construct();
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }        
        }
        wMemberCnt = 0;
        for ( int i = 0; i < 100; ++i) {
            iRet = astMapBaseData[i].construct();
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
                return iRet;
            }        
        
        }
    
        return iRet;
    }        
   
    
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Fails with TDR_ERROR_INVALID_PARAMETER on a null or empty buffer, or when size is larger
        // than the array.
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


        // buffer and usedSize change only on success; on failure, usedSize keeps the caller's
        // value.
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if ( TdrError.ErrorType.TDR_NO_ERROR == iRet )  { 
            buffer      = destBuf.getBeginPtr();
            usedSize    = destBuf.getUsedSize();
        }
    
        return iRet;
    }
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer values of 0 or above CURRVERSION become CURRVERSION, so with both constants at 1,
        // inputs such as 0 or 9 end as 1 and pass the BASEVERSION check.
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer  )
        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        iRet = destBuf.writeUInt32(dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}

        // The count is written before its range check, so when wGangCnt is above 100 the method
        // returns TDR_ERROR_REFER_ERROR with the count already in destBuf.
        iRet = destBuf.writeUInt16(wGangCnt);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        if ( 100 < wGangCnt) {
            return TdrError.ErrorType.TDR_ERROR_REFER_ERROR;
        }
        // Only the first wGangCnt entries are packed; with wGangCnt of 3, slots 0 to 2 are written
        // and slots 3 to 99 are skipped.
        for ( int i = 0; i < wGangCnt; ++i)
        {
            iRet = astMapGangBaseData[i].pack(ref destBuf, cutVer);
            if (  TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}
        }
        // The member list follows the whole gang list, so a reader finds wMemberCnt only after
        // consuming exactly wGangCnt gang entries.
        iRet = destBuf.writeUInt16(wMemberCnt);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        if ( 100 < wMemberCnt) {
            return TdrError.ErrorType.TDR_ERROR_REFER_ERROR;
        }
        for ( int i = 0; i < wMemberCnt; ++i)
        {
            iRet = astMapBaseData[i].pack(ref destBuf, cutVer);
            if (  TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}
        }
        return iRet;
    }
 
    public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set from the reader whether or not unpack succeeded.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,uint cutVer)
    {
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer  )        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        iRet = srcBuf.readUInt32(ref dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        // A count above 100 fails with TDR_ERROR_REFER_ERROR after wGangCnt already holds the
        // out-of-range value, and no gang entry is read.
        iRet = srcBuf.readUInt16(ref wGangCnt);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        if ( 100 < wGangCnt) {
            return TdrError.ErrorType.TDR_ERROR_REFER_ERROR;
        }
        // Slots at or beyond the count keep whatever they held before; they are neither read nor
        // cleared.
        for ( int i = 0; i < wGangCnt; ++i)
        {
            iRet = astMapGangBaseData[i].unpack(ref srcBuf, cutVer);
            if (  TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        }
        // The same rule applies to the member list: the count is read, checked against 100, then
        // only that many entries are unpacked.
        iRet = srcBuf.readUInt16(ref wMemberCnt);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        if ( 100 < wMemberCnt) {
            return TdrError.ErrorType.TDR_ERROR_REFER_ERROR;
        }
        for ( int i = 0; i < wMemberCnt; ++i)
        {
            iRet = astMapBaseData[i].unpack(ref srcBuf, cutVer);
            if (  TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        }
        return iRet;
    }


    
    public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
 
    
    
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf,uint cutVer)
    {
        // The disableEndian call comes first, before any field is read; apart from it and the
        // array loops, the field order and version handling match unpack.
        srcBuf.disableEndian();
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ( cutVer == 0 || CURRVERSION < cutVer ) {
            cutVer = CURRVERSION;
        }
        if ( BASEVERSION > cutVer  )        {
            return TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_DATA_FORMAT;
        }
        iRet = srcBuf.readUInt32(ref dwMapUID);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        iRet = srcBuf.readUInt16(ref wGangCnt);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        // This loop reads all 100 gang slots no matter what wGangCnt holds, so the loaded data
        // must contain every slot, and the count is not compared with 100 here.
        for ( int i = 0; i < 100; ++i)
        {
            iRet = astMapGangBaseData[i].load(ref srcBuf, cutVer);
            if (  TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
        }
        iRet = srcBuf.readUInt16(ref wMemberCnt);
        if ( TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}


        // As with the gang list, all 100 member slots are loaded regardless of wMemberCnt.
        for ( int i = 0; i < 100; ++i)
        {
            iRet = astMapBaseData[i].load(ref srcBuf, cutVer);
            if (  TdrError.ErrorType.TDR_NO_ERROR != iRet ) { return iRet;}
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
    
    public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMapUID]",  "{0:d}", dwMapUID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wGangCnt]",  "{0:d}", wGangCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        // visualize applies the same limit of 100, after the count has already been printed.
        if ( 100 < wGangCnt) {
            return TdrError.ErrorType.TDR_ERROR_REFER_ERROR;
        }
        for ( int i = 0; i < wGangCnt; ++i)
    	{
    	    // Null slots are skipped; the constructor fills every slot, so this matters only if a
    	    // slot was set to null from outside.
    	    if (null == astMapGangBaseData[i] ) continue;
    	    
            // Each entry gets a header line carrying its index before its own fields are printed.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapGangBaseData]", i, true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            // A negative indent is passed on unchanged; otherwise nested entries go one level
            // deeper. For example, an indent of 2 gives children an indent of 3, while an indent
            // of -1 stays -1.
            if ( 0 > indent)
            {
                iRet = astMapGangBaseData[i].visualize( ref destBuf, indent, separator);
            }
            else
            {
                iRet = astMapGangBaseData[i].visualize( ref destBuf, indent+1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberCnt]",  "{0:d}", wMemberCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        if ( 100 < wMemberCnt) {
            return TdrError.ErrorType.TDR_ERROR_REFER_ERROR;
        }
        for ( int i = 0; i < wMemberCnt; ++i)
    	{
    	    if (null == astMapBaseData[i] ) continue;
    	    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMapBaseData]", i, true);
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }
            if ( 0 > indent)
            {
                iRet = astMapBaseData[i].visualize( ref destBuf, indent, separator);
            }
            else
            {
                iRet = astMapBaseData[i].visualize( ref destBuf, indent+1, separator);
            }
            if ( TdrError.ErrorType.TDR_NO_ERROR != iRet){ return iRet;}
        }
    
        return iRet;
    }
    
    
     public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
     {
        if( null == buffer || 0 == buffer.GetLength(0) 
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERROR_INVALID_PARAMETER;
        }
    
        TdrReadBuf stBuf             = new TdrReadBuf(ref buffer, size);
       
        TdrError.ErrorType iRet      = getSizeInfo(stBuf, ref sizeInfo);
        
        return iRet;
     }
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERROR_NO_IMPLEMENT;
    }
  

    public static readonly  uint BASEVERSION = 1;
    public static readonly  uint CURRVERSION = 1;

    
    public uint dwMapUID; 
    /// <summary>
    /// This is the number of leading astMapGangBaseData entries that pack, unpack and visualize
    /// use; above 100, those methods return TDR_ERROR_REFER_ERROR.
    /// </summary>
    public ushort wGangCnt; 
    /// 帮派城市
    public MapGangBaseData[] astMapGangBaseData; /// 大小为100
    /// <summary>
    /// This is the number of leading astMapBaseData entries in use, with the same limit of 100 as
    /// wGangCnt.
    /// </summary>
    public ushort wMemberCnt; 
    /// 采集城市
    public MapBaseData[] astMapBaseData; /// 大小为100

};


}
