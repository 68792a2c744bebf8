/*
 * Serializes a single signed byte result to and from a binary buffer. The byte-array overloads of
 * pack, unpack and load check the array and size, wrap the array in a TdrWriteBuf or TdrReadBuf,
 * and hand off to the buffer overloads. Those overloads clamp the requested version, then write or
 * read chResult as one 8-bit value. load differs from unpack only in calling disableEndian on the
 * read buffer first. visualize renders the field as text, and getSizeInfo returns an error code in
 * place of a size.
 */
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class CSGangLeaveRes : tsf4g_csharp_interface 
    {	
        /// <summary>
        /// The only serialized field; pack, unpack and load each move it as exactly one byte, and
        /// visualize prints it as two hex digits, so a value of -1 shows as 0xff.
        /// </summary>
        public sbyte	chResult;
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
        /// 1, so every accepted request is handled as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
            
        public CSGangLeaveRes() 
        {
        }
        
        /// <summary>
        /// There are no fields needing setup, so this only reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size past the array's end, before building the write
        /// buffer; buffer and usedSize are assigned only when packing succeeds, so on failure
        /// usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means the current version, and any request above it is lowered to it:
            // 0 becomes 1 and 5 becomes 1.
            if (cutVer == 0 || CSGangLeaveRes.CURRVERSION < cutVer)
            	cutVer = CSGangLeaveRes.CURRVERSION;
            
            if (CSGangLeaveRes.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt8(chResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is assigned even when reading fails, so it reports how many
            // bytes the read buffer had consumed at the point of the error.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CSGangLeaveRes.CURRVERSION < cutVer)
            	cutVer = CSGangLeaveRes.CURRVERSION;
            
            if (CSGangLeaveRes.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt8(ref chResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Calling disableEndian on the read buffer before any read is the one step that sets
            // load apart from unpack.
            srcBuf.disableEndian();
            
            if (cutVer == 0 || CSGangLeaveRes.CURRVERSION < cutVer)
            	cutVer = CSGangLeaveRes.CURRVERSION;
            
            if (CSGangLeaveRes.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt8(ref chResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {		
            TdrVisualBuf tstrbuf = new TdrVisualBuf();
            
            // Builds the text in a fresh TdrVisualBuf and copies it out to the caller even when
            // printing stopped with an error.
            TdrError.ErrorType iRet = visualize(ref tstrbuf, indent, separator);
            
            buffer = tstrbuf.getVisualBuf();


            return iRet;
                        
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", chResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
        	  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot learn a message size
            // from this type.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}//namespace PkgCS
