/*
 * Serializes a request made of a single BagItem, stItem. It follows the same pattern as the other
 * request types here: byte-array wrappers validate and wrap the caller's array, and buffer
 * overloads clamp the version before delegating to stItem. pack, unpack and load therefore move
 * exactly the bytes stItem produces or consumes. visualize labels the item and then nests its dump
 * one level deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSBagItemSellReq : tsf4g_csharp_interface
    {
            ////Member
    public  BagItem  stItem;
    
        
    /// <summary>
    /// With both values 1, any cutVer leaves the clamping as 1, so stItem is always packed,
    /// unpacked or loaded at version 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
            ////Constructor
            public CSBagItemSellReq()
            {
                // The nested item must exist before any pack, unpack, load or visualize call,
                // since each dereferences stItem without a null check.
                stItem = new BagItem();
            }
    
            ////Function
            public TdrError.ErrorType construct()
            {
                // Returns the enum's zero value and changes no state; stItem keeps whatever it
                // held.
                TdrError.ErrorType iRet = 0;
                
                return iRet;
            }
    
            /// <summary>
            /// Validates before writing. A null or empty array, or size &gt; buffer length (size 20
            /// with a 16-byte array, say), returns TDR_ERR_ARG_BUF_NOT_ENOUGH, and the out values
            /// stay untouched.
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
                    // Copied back only when packing succeeded. On any error the caller's usedSize
                    // is left as it was.
                    buffer = writeSbuf.getBeginPtr();
                    usedSize = writeSbuf.getUsedSize();
                }
                
                return (TdrError.ErrorType)iRet;
            }
            
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType iRet = 0;
                // Normalizes the requested version: 0 means current, and anything newer than
                // CURRVERSION is lowered to it.
                if (0 == cutVer || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_VERSION_CUT_NOT_SUPPORT;
                }
                
                    // stItem writes its own fields into destBuf. Its first error ends packing and
                    // is returned as is.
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
                // Assigned even on failure, so a caller can see how far the read buffer had
                // advanced when unpack stopped.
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
                
                    // Fills the existing stItem in place rather than allocating a new one.
                    iRet = stItem.unpack(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
        
     
                return iRet;
            }
            
            public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
                }
                
                // Same as the unpack wrapper, but the call goes to load, which alters the buffer
                // with disableEndian first.
                TdrReadBuf readSbuf = new TdrReadBuf(ref buffer,size);
                
                TdrError.ErrorType iRet = load(ref readSbuf, cutVer);
                usedSize = readSbuf.getUsedSize();
                
                return iRet;
            }
            
            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            {
                // Applied to the caller's buffer before the version is checked, so the change to
                // srcBuf persists even on a version error. This call is what separates load from
                // unpack.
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
            
            public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
            {
                TdrVisualBuf writeSbuf = new TdrVisualBuf();
                // Text is collected in a new TdrVisualBuf and handed back through buffer whether
                // or not the dump succeeded.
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
            
            // Negative indents go to stItem unchanged. Non-negative ones get one more level, so
            // the item prints under its "[stItem]" label: indent 0 gives 1.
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
                // Checks the array and wraps it, but the outcome depends only on the overload
                // below.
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
                // Unconditionally reports that this type has no indirect size info. sizeInfo is
                // never assigned.
                return TdrError.ErrorType.TDR_ERR_NO_INDIRECT_SIZEINFO_IN_CS;
            }
    }
}
