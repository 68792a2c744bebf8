/*
 * Serializes a CSLandBlock followed by a signed 32-bit iResType through the TDR buffer classes.
 * The byte-array overloads validate the caller's array, wrap it in a read or write buffer and
 * delegate to overloads that clamp cutVer and then process the land block before the integer,
 * returning the first non-success code. load is unpack preceded by a disableEndian call on the
 * read buffer, and it uses the nested load. visualize prints the nested block one indent level
 * deeper, then the integer.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSTreviData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so callers' cutVer values are normalised to 1 before any field is handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 

        public CSLandBlock stLandBlock; 

        /// <summary>
        /// Handled as a signed Int32 in every path: writeInt32, readInt32 and a "{0:d}" print.
        /// </summary>
        public Int32 iResType; 

        public CSTreviData()
        {
            // Only stLandBlock needs allocation; iResType starts at 0 as any Int32 field does.
            stLandBlock = new CSLandBlock();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
    
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for null, an empty array, or size past
            // its end, e.g. size 9 on an 8-byte array.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            iRet = this.pack(ref destBuf, cutVer);
            // On failure neither buffer nor usedSize is reassigned here.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            {
                // 0 and anything above CURRVERSION are replaced by CURRVERSION, so 0 and 4 both
                // become 1.
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                // Only possible if BASEVERSION were above the clamped cutVer; with both constants
                // at 1 it does not return here.
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
                // The land block goes first and iResType second, the reverse of CSForgingData's
                // scalar-then-block layout; unpack and load read in exactly this order.
                iRet = stLandBlock.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = destBuf.writeInt32(this.iResType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;    
        }
    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
            iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is written whether unpack succeeded or not.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            {
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }

                iRet = stLandBlock.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Reached only after stLandBlock decoded without error; iResType is read into this
                // instance directly.
                iRet = srcBuf.readInt32( ref this.iResType);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            
            return iRet;    
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
              
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
            iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on srcBuf before the land block and iResType are read, and
            // that same srcBuf is used for both reads.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            {
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }

                iRet = stLandBlock.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = srcBuf.readInt32( ref this.iResType);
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
            TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator);
            // Text gathered so far is returned in buffer even if visualize reported an error.
            buffer = destBuf.getVisualBuf();	           

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLandBlock]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A non-negative indent goes up by one for the nested block (0 becomes 1); a negative
            // indent is passed through as is.
            if (indent < 0)
            {
                iRet = stLandBlock.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stLandBlock.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iResType is printed at the caller's indent, after the nested block, matching the
            // wire order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResType]", "{0:d}", this.iResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;    
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            TdrReadBuf srcBuf  = new TdrReadBuf(ref buffer, size);
            // The delegated overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is
            // never set through this path.
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {    
            // Fixed error code; srcBuf and sizeInfo are ignored.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
