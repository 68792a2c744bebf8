/*
 * Serializes a two-field record, wType as an unsigned 16-bit value followed by dwNum as an
 * unsigned 32-bit value, using the TDR buffer library. The byte-array methods check the array,
 * wrap it in a read or write buffer, and hand it to the buffer-based overload. That overload
 * clamps cutVer into the supported range and then writes or reads both fields in order, stopping
 * at the first error. load repeats unpack after calling disableEndian on the buffer. visualize
 * prints the fields as labelled decimals, and getSizeInfo always reports that no size information
 * is defined.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO{
public class ItemResCost : tsf4g_csharp_interface
{
    /// <summary>
    /// A ushort, so it is written and read with the 16-bit calls while dwNum uses the 32-bit ones;
    /// changing its type means changing pack, unpack and load together.
    /// </summary>
    public ushort wType;
    public uint dwNum;

    public  ItemResCost()
    {
    }

        /// <summary>
        /// Does nothing to the fields and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        
        }
                public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array length, is refused before any
            // buffer is created.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);  
            
            // The caller's buffer and usedSize are only updated on success; a failed pack leaves
            // both untouched.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;

        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 selects the current version, and any higher value is capped to it: with
            // CURRVERSION 1, a cutVer of 3 becomes 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            // Both constants are 1, so after the clamp above cutVer is always 1 and this error
            // cannot occur with the current values.
            if (BASEVERSION > cutVer)
            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                    
            // wType goes first; if this write fails, dwNum is not written and the error is
            // returned.
            iRet = destBuf.writeUInt16(this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };

            iRet = destBuf.writeUInt32(this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };


            return iRet;
            
        }
        
                public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
            
            // usedSize is set whether or not unpacking succeeded, unlike pack.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
             if ((0 == cutVer) || (CURRVERSION < cutVer) )
             {
                 cutVer = CURRVERSION;
             }

            if (BASEVERSION > cutVer)
            {
	             return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                    
              
            // Must mirror pack's order: 16-bit wType before 32-bit dwNum, or every later byte is
            // misread.
            iRet = srcBuf.readUInt16(ref this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };

            iRet = srcBuf.readUInt32(ref this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };


            return iRet;
            
        }


        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // Switched off before reading; the field reads and version handling after it match
            // unpack exactly.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
             if ((0 == cutVer) || (CURRVERSION < cutVer) )
             {
                 cutVer = CURRVERSION;
             }

            if (BASEVERSION > cutVer)
            {
	             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                    
              
            iRet = srcBuf.readUInt16(ref this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };

            iRet = srcBuf.readUInt32(ref this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };


            return iRet;
            
        }

        public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);

            // Assigned even on failure, so the string may hold only the lines printed before the
            // error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        
        public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Prints wType, then dwNum, each with a bracketed label and a decimal format; a
            // failure skips the rest.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}",this.wType); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}",this.dwNum); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }


        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Applies the same length and size limits as pack and unpack before delegating.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            
            return iRet;
        }

        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // This record has no size field, so the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // and sizeInfo is never set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
        }
        /// <summary>
        /// Bounds for cutVer in pack, unpack and load; raising CURRVERSION widens the values
        /// accepted without clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

}
}
