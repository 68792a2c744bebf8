/*
 * Encodes and decodes a record of one MON_FIGHT_REPORT followed by two FIGHT_DETAIL values through
 * the tsf4g TDR buffers. Construct, pack, unpack, load and visualize each walk the three members
 * in that fixed order and return the first result that is not TDR_NO_ERROR. The byte layout is
 * therefore the three nested encodings back to back. The byte-array overloads only check the array
 * and wrap it in a TdrWriteBuf or TdrReadBuf before passing it to the buffer overloads, which do
 * the work.
 */
using tsf4g_tdr_csharp;
namespace PkgCS {
    public class MON_FIGHT_REPORT_DETAIL
:
            tsf4g_csharp_interface {
    /// <summary>
    /// Lowest version a caller may ask for; pack, unpack and load return TDR_ERR_CUTVER_TOO_SMALL
    /// for a normalized cutVer below it.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Version used when cutVer is 0 or larger than this, so a request for 30 is served as 24.
    /// </summary>
    public static readonly uint CURRVERSION = 24;
    	
	public MON_FIGHT_REPORT stFightReport ;
	public FIGHT_DETAIL stAttDetail ;
	public FIGHT_DETAIL stDefDetail ;
    /// <summary>
    /// Allocates all three members so none starts null; every method below dereferences them
    /// without a check.
    /// </summary>
    public MON_FIGHT_REPORT_DETAIL()
    {
            stFightReport = new MON_FIGHT_REPORT();
            stAttDetail = new FIGHT_DETAIL();
            stDefDetail = new FIGHT_DETAIL();
        }
    /// <summary>
    /// Runs each member's construct in layout order and stops at the first failure, so members
    /// before it are already constructed and those after it are not touched.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        iRet = stFightReport.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttDetail.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefDetail.construct();
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType pack(
    ref byte[] buffer,
    int size,
    ref int usedSize,
    uint cutVer
    )
    {
        // Rejects a null or empty array, and a size larger than the array, before any TdrWriteBuf
        // is made.
        if (null == buffer || (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            // buffer and usedSize are written only on success; after a failed pack the caller's
            // variables keep their old values.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
    }
    public TdrError.ErrorType pack(
    ref TdrWriteBuf destBuf,
    uint cutVer
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Normalizes the requested version: 0 means current and anything above 24 is capped, so 0
        // and 99 both become 24, while 5 stays 5 and is handed to every member.
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }   
        
        if (BASEVERSION > cutVer) {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
        
        // Members are written in the order unpack and load read them; reordering these calls
        // breaks that match.
        iRet = stFightReport.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttDetail.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefDetail.pack(ref destBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType unpack(
    ref byte[] buffer,
    int size,
    ref int usedSize,
    uint cutVer
    )
    {
        if (null == buffer || (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize takes whatever the read buffer reports even when iRet is an error, unlike pack,
        // which leaves usedSize alone on failure.
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    public TdrError.ErrorType unpack(
    ref TdrReadBuf srcBuf,
    uint cutVer
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Same normalization as pack, so a pack and an unpack with the same cutVer give the
        // members the same version.
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }   
        
        if (BASEVERSION > cutVer) {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
        
        iRet = stFightReport.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttDetail.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefDetail.unpack(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType load(
    ref byte[] buffer,
    int size,
    ref int usedSize,
    uint cutVer
    )
    {
        if (null == buffer || (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
        return iRet;
    }
    public TdrError.ErrorType load(
    ref TdrReadBuf srcBuf,
    uint cutVer
    )
    {
        // Turns the shared read buffer's endian handling off before anything else, even before the
        // version check. The change stays on srcBuf if this returns an error, and all three nested
        // loads read with it off.
        srcBuf.disableEndian();
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( 0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }   
        
        if (BASEVERSION > cutVer) {
           return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
        
        iRet = stFightReport.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stAttDetail.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = stDefDetail.load(ref srcBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType visualize(
    ref string buffer,
    int indent,
    char separator
    )
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        
        TdrError.ErrorType  iRet = visualize(ref destBuf, indent, separator);
        
        // The text built so far is copied out whatever visualize returned, so a failure still
        // yields the partial output.
        buffer = destBuf.getVisualBuf();
        
        return iRet;
    }
    public TdrError.ErrorType visualize(
    ref TdrVisualBuf destBuf,
    int indent,
    char separator
    )
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Each member gets a label line at the caller's indent, then its own fields one level
        // deeper; for example, indent 2 puts [stFightReport] at 2 and its fields at 3.
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stFightReport]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        // A negative indent is passed through unchanged instead of being increased, so labels and
        // fields share it.
        if (0 > indent) {
            iRet = stFightReport.visualize(ref destBuf, indent, separator);
        } else {
            iRet = stFightReport.visualize(ref destBuf, indent+1, separator);
        }
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stAttDetail]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        if (0 > indent) {
            iRet = stAttDetail.visualize(ref destBuf, indent, separator);
        } else {
            iRet = stAttDetail.visualize(ref destBuf, indent+1, separator);
        }
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stDefDetail]", true);
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        if (0 > indent) {
            iRet = stDefDetail.visualize(ref destBuf, indent, separator);
        } else {
            iRet = stDefDetail.visualize(ref destBuf, indent+1, separator);
        }
        if(TdrError.ErrorType.TDR_NO_ERROR !=  iRet)
        {
            return iRet;
        }
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(
    byte[] buffer,
    int size,
    ref uint sizeInfo
    )
    {
        // An empty array or a size above its length returns TDR_ERR_INVALID_BUFFER_PARAMETER; any
        // other input reaches the overload below.
        if ( (int)0 == buffer.GetLength(0)
            || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(
    TdrReadBuf srcBuf,
    ref uint sizeInfo
    )
    {
        // Reads nothing and leaves sizeInfo unchanged, so an encoded record's length has to come
        // from the usedSize of unpack or load instead.
        return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
