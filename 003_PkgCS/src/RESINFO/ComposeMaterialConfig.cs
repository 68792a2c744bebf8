/*
 * Serializes a two-field record, dwID then dwCount, through the TDR buffer library. The pack,
 * unpack and load methods that take a byte array validate it, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the matching overload that takes that buffer. That overload
 * normalizes cutVer and then moves the two fields in a fixed order. load differs from unpack only
 * by calling disableEndian on the read buffer first. visualize renders the fields as labelled
 * text, and getSizeInfo reports that this record defines no size information.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO{
public class ComposeMaterialConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Handled first in every method; pack, unpack and load must keep the same field order, or dwID
    /// and dwCount swap places on a round trip.
    /// </summary>
    public uint dwID;
    public uint dwCount;

    public  ComposeMaterialConfig()
    {
    }

        /// <summary>
        /// Leaves both fields as they are and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        
        }
                public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; a size of 0 on a
            // non-empty array still passes this check.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);  
            
            // buffer and usedSize are only assigned when both fields were written; on an error the
            // caller's values stay unchanged.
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

            // A cutVer of 0, or one above CURRVERSION, means "current": with CURRVERSION at 1,
            // both 0 and 7 become 1 here.
            if ((0 == cutVer) || (CURRVERSION < cutVer) )
            {
                cutVer = CURRVERSION;
            }

            // With BASEVERSION and CURRVERSION both 1, every cutVer arrives here as 1, so this
            // check passes unless BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
	              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                    
            // The first failing write is returned at once, so if the buffer has no room for dwID,
            // dwCount is never attempted.
            iRet = destBuf.writeUInt32(this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };

            iRet = destBuf.writeUInt32(this.dwCount);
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
            
            // Unlike pack, usedSize is assigned even when unpacking failed, so it reports how far
            // the read got.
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
                    
              
            // Reads in the order pack wrote; if reading dwID fails, dwCount keeps its previous
            // value.
            iRet = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };

            iRet = srcBuf.readUInt32(ref this.dwCount);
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

            // This call is the only difference from unpack; the two reads that follow are
            // identical.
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
                    
              
            iRet = srcBuf.readUInt32(ref this.dwID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            };

            iRet = srcBuf.readUInt32(ref this.dwCount);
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

            // The text gathered so far is returned even if a field failed to print, so a failed
            // call can still yield partial output.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
        
        public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each field is printed with a bracketed label in decimal, and printing stops at the
            // first error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}",this.dwID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}",this.dwCount); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }


        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks the array length and size as the other entry points do, then delegates to the
            // overload below.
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
            // Always fails with TDR_ERR_HAVE_NOT_SET_SIZEINFO, whatever the buffer holds.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;  
        }
        /// <summary>
        /// These are the lowest and highest cutVer accepted after normalization by pack, unpack and
        /// load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

}
}
