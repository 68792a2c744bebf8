/*
 * Serializes a record of a 32-bit target ID followed by a nested CSLandBlock through the TDR
 * buffer types. Each byte-array entry point (pack, unpack, load, getSizeInfo) validates the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload that works on that
 * buffer; visualize likewise wraps a TdrVisualBuf. The buffer overloads clamp cutVer, then handle
 * dwTargetID before stLandBlock, passing the same buffer and cutVer down, and stop at the first
 * non-success code. pack, unpack and load must keep this field order in step for round trips to
 * work.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSForgingData : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
        /// 1, so every accepted call ends up working at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 

        public uint dwTargetID; 

        /// <summary>
        /// Allocated by the constructor, so the serialization and visualize methods call into it
        /// without a null check; setting this public field to null would make those calls throw.
        /// </summary>
        public CSLandBlock stLandBlock; 

        public CSForgingData()
        {
            stLandBlock = new CSLandBlock();
        }

        /// <summary>
        /// Performs no initialisation and always returns TDR_NO_ERROR; field setup happens in the
        /// constructor instead.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
    
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, e.g. size 16 with a
            // 10-byte array, before any buffer is built.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            iRet = this.pack(ref destBuf, cutVer);
            // This method reassigns buffer and usedSize only when the nested pack succeeds; on
            // error it leaves usedSize untouched.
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
                // cutVer 0 and any value above CURRVERSION are replaced by CURRVERSION; e.g.
                // cutVer 0 or 7 both become 1.
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }
                // After clamping, cutVer lies between 1 and CURRVERSION, so this returns only when
                // BASEVERSION exceeds that value; with both constants at 1 it is not reached.
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
                // dwTargetID is written first and stLandBlock second; unpack and load read in the
                // same order, so reordering one side shifts every later field.
                iRet = destBuf.writeUInt32(this.dwTargetID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // The same destBuf and the clamped cutVer are passed down, so the nested block
                // continues where the ID left off.
                iRet = stLandBlock.pack(ref destBuf, cutVer);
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
            // usedSize is taken from srcBuf whether or not the read succeeded, unlike pack, which
            // leaves usedSize unchanged on error.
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

                // Values are read straight into this instance's fields, so an error from
                // stLandBlock comes after dwTargetID has already been read into this object.
                iRet = srcBuf.readUInt32( ref this.dwTargetID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = stLandBlock.unpack(ref srcBuf, cutVer);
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
            // Calls disableEndian on srcBuf before reading anything; this is the only step that
            // differs from unpack, and the same srcBuf is then passed to stLandBlock.load.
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

                iRet = srcBuf.readUInt32( ref this.dwTargetID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                iRet = stLandBlock.load(ref srcBuf, cutVer);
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
            // The text is copied out even when visualize fails, so buffer may hold a partial dump.
            buffer = destBuf.getVisualBuf();	           

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         
            // Prints the ID with the "{0:d}" format, then a header line for the nested block
            // before its own contents.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTargetID]", "{0:d}", this.dwTargetID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLandBlock]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A negative indent is passed to the nested block unchanged, while a non-negative one
            // grows by one level: indent 2 prints stLandBlock's fields at 3, indent -1 stays -1.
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
            // The delegated overload never reads srcBuf and never assigns sizeInfo, so this method
            // returns either TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {    
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching srcBuf or sizeInfo, so
            // callers get no size from this type.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
