/*
 * Serializes a request whose only content is one BagItem, stItem, by handing every operation to
 * that item. Each byte-array entry point checks the array, wraps at most size bytes of it in a TDR
 * read or write buffer, and calls the matching buffer overload. That overload settles the version
 * and calls the same method on stItem. The request adds no bytes of its own, so its wire form is
 * exactly stItem's. visualize follows the same route for text, printing a "[stItem]" label before
 * the item's own dump.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBagItemBuyReq : tsf4g_csharp_interface
    {
            ////Member
    public  BagItem  stItem;
    
        
    /// <summary>
    /// Both bounds are 1, so the clamping in pack, unpack and load turns every caller's cutVer into
    /// 1 before it reaches stItem.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
            ////Constructor
            public CSBagItemBuyReq()
            {
                // Allocated here so every method can call into stItem at once. construct does not
                // recreate it, and a null stItem would make pack, unpack, load and visualize
                // throw.
                stItem = new BagItem();
            }
    
            ////Function
            public TdrError.ErrorType construct()
            {
                // Does no work and returns the enum's zero value. It neither resets stItem nor
                // allocates anything.
                TdrError.ErrorType iRet = 0;
                
                return iRet;
            }
    
            /// <summary>
            /// Rejects a null or empty array, or a size larger than the array, before anything is
            /// written. In those cases buffer and usedSize keep the caller's values.
            /// </summary>
            public TdrError.ErrorType pack(ref byte[] buffer, int size, 
                ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrWriteBuf writeSbuf = new TdrWriteBuf(ref buffer, size);
                
                int iRet = (int)pack(ref writeSbuf, cutVer);
                if ((int)TdrError.ErrorType.TDR_NO_ERROR == iRet)
                {
                    // buffer and usedSize are overwritten only on success, so after a failed pack
                    // usedSize still holds whatever the caller passed in.
                    buffer = writeSbuf.getBeginPtr();
                    usedSize = writeSbuf.getUsedSize();
                }
                
                return (TdrError.ErrorType)iRet;
            }
            
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType iRet = 0;
                // A cutVer of 0, or one above CURRVERSION, selects the newest layout: 0 becomes 1,
                // 7 becomes 1, and 1 is kept.
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    // The whole payload belongs to stItem, so its error code is passed back
                    // unchanged and nothing else is written.
                    iRet = stItem.pack(ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
                
                return iRet;
            }
            
            public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer, size);
                
                TdrError.ErrorType iRet = unpack(ref readSbuf, cutVer);;
                // usedSize is set whether or not the read succeeded, so after an error it reports
                // how far the read buffer had got.
                usedSize = readSbuf.getUsedSize();
                
                return iRet;
            }
            
            public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
            {
                TdrError.ErrorType iRet = 0;
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    iRet = stItem.unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
     
                return iRet;
            }
            
            /// <summary>
            /// Same argument checks and flow as unpack, except that it goes through load, which
            /// differs only by the disableEndian call.
            /// </summary>
            public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer,size);
                
                TdrError.ErrorType iRet = load(ref readSbuf, cutVer);
                usedSize = readSbuf.getUsedSize();
                
                return iRet;
            }
            
            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            {
                // Runs before the version check, so the caller's buffer, passed by ref, is changed
                // even if load then returns a version error. unpack makes no such call.
                srcBuf.disableEndian();
                
                TdrError.ErrorType iRet = 0;
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    iRet = stItem.load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
                
                return iRet;
            }
            
            /// <summary>
            /// Builds a fresh text buffer on each call and assigns its contents to buffer even when
            /// visualize fails, so partial text can come back with an error code.
            /// </summary>
            public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
            {
                TdrVisualBuf writeSbuf = new TdrVisualBuf();
                TdrError.ErrorType iRet = visualize(ref writeSbuf, indent, separator);
                buffer = writeSbuf.getVisualBuf();
                return iRet;
            }
            
            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent, char separator)
            {
                TdrError.ErrorType iRet = 0;
        iRet = TdrBufUtil.printVariable(ref destBuf, indent,
            separator,
            "[stItem]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A negative indent is passed down as is, while 0 or more is deepened by one for the
            // nested item: indent 2 prints stItem at 3, and indent -1 stays -1.
            if (0 > indent)
            {
                iRet = stItem.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stItem.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
                
                return iRet;
            }
    
            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
                ref uint sizeInfo)
            {
                if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType iRet = getSizeInfo(readSbuf, ref sizeInfo);
                
                return iRet;
            }
            
            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
                    ref uint sizeInfo)
            {
                // Always returns this code without reading srcBuf or writing sizeInfo, so the
                // byte-array overload above can only yield this code or the buffer error.
                return TdrError.ErrorType.TDR_ERR_NO_INDIRECT_SIZEINFO_IN_CS;
            }
    }
}
