/*
 * Holds a two-way union of GangSerachShowInfo and PersonSerachShowInfo and sends construct, pack,
 * unpack, load and visualize to the member picked by a caller-supplied selector: 0 picks the gang
 * entry and 1 picks the person entry. The selector is not stored, so the caller must pass the same
 * value when packing or visualizing that it used to fill the union. The byte-array overloads check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf, delegate to the buffer overloads and report
 * the bytes used. Unpack and load create the chosen member when it is null, while pack and
 * visualize return TDR_ERR_UNION_NOT_SELECT_ANY_ENTRY instead. Any selector other than 0 or 1
 * touches nothing and returns TDR_NO_ERROR.
 */
using System;
namespace PkgCS 
{
public  class SerachShowInfo
{
    /// <summary>
    /// Both members start null, and nothing is allocated until construct, unpack or load runs for a
    /// selector.
    /// </summary>
    public SerachShowInfo()
    {
        stGangSerachShowInfo = null;
        stPersonSerachShowInfo = null;
    }
    
    /// <summary>
    /// Allocates only the selected member if it is absent, then runs its construct. The other
    /// member is left as it was, so a member set earlier stays non-null.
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
    
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Rejects an empty array or a size beyond the array length. For example, a 64-byte array
        // with size 100 returns TDR_ERR_INVALID_PARAM before any buffer is made.
        if ( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
	
        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
            // The caller's array and usedSize are replaced only on success, so after a failure
            // usedSize keeps whatever the caller passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
	
        return iRet;
    }
	
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(Int64 selector, ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
        // A cutVer of 0 or one above CURRVERSION is clamped to CURRVERSION, so 5 becomes 1. With
        // both bounds at 1, every cutVer ends as 1 and the BASEVERSION check below cannot fail.
        if( (0 == cutVer) || (CURRVERSION < cutVer) )
            cutVer = CURRVERSION;
			
        if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERION_PARAM;
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // Packing needs the selected member to exist already; a null member is reported as an
        // error rather than written as empty.
        if ( (0 == selector) ) {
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
	
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

        tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
        // Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading got
        // before the error.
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
        // The member is created on demand, so unpacking into a fresh SerachShowInfo works without
        // calling construct first. An existing instance is reused rather than replaced.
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
	
    public tsf4g_tdr_csharp.TdrError.ErrorType load(Int64 selector, ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // This call is the only step that sets load apart from unpack: endian handling is switched
        // off on the caller's buffer before any field is read. It is not switched back, and since
        // the buffer is passed by ref, the caller's buffer stays in that mode.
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
    /// Builds a fresh TdrVisualBuf and hands back its text even when an error is returned, so
    /// partial output still reaches the caller.
    /// </summary>
    private tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref String buffer, int indent, Char separator)
    {
    	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
    	buffer = destBuf.getVisualBuf();
    	return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(Int64 selector, ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, Char separator)
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if ( (0 == selector) ) {
            if (null == stGangSerachShowInfo) {
              return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNION_NOT_SELECT_ANY_ENTRY;
            }
            // Writes the member's label line first, then the member writes its own fields beneath
            // it.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGangSerachShowInfo]", true);
            if ( iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
            {
                return iRet;
            }
            // A negative indent is passed on unchanged. A non-negative one nests the member one
            // level deeper, so indent 2 gives the member indent 3.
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
            // Mirrors the gang branch: label line, then the person member's fields one level
            // deeper unless indent is negative.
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

    
    /// <summary>
    /// These fields are public, so callers may assign them directly. Only the one matching the
    /// selector they pass is ever read or written by the methods above.
    /// </summary>
    public GangSerachShowInfo stGangSerachShowInfo;
    public PersonSerachShowInfo stPersonSerachShowInfo;
    
    /* for cutver */
    public static readonly UInt32 BASEVERSION = 1;
    /// <summary>
    /// Lower and upper bounds for cutVer, used by the clamp and the range check in pack, unpack and
    /// load.
    /// </summary>
    public static readonly UInt32 CURRVERSION = 1;
}
}
