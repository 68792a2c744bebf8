/*
 * Serializes a two-field request, a uint level id followed by a one-byte difficulty, in the same
 * field order for pack, unpack and load. The byte[] overloads validate buffer and size, wrap the
 * array in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads, which first normalize
 * cutVer and then move the two fields. Because BASEVERSION and CURRVERSION are both 113, an
 * accepted call always runs at version 113, and any cutVer from 1 to 112 is rejected. visualize
 * prints the two fields as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSRaidsStopReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Handled first, as an unsigned 32-bit value; visualize prints it in decimal.
        /// </summary>
        public uint dwLevelID;
        /// <summary>
        /// Handled after dwLevelID as one byte; visualize prints it as two hex digits, so 2 shows
        /// as 0x02.
        /// </summary>
        public byte bDifficulty;

        public CSRaidsStopReq()
        {
        }

        /// <summary>
        /// Returns success and leaves both fields as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }
        
        /// <summary>
        /// On failure buffer and usedSize are left untouched; on success usedSize holds the number
        /// of bytes written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = pack(ref destBuf, cutVer);
            
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Trace: a cutVer of 0 or 500 becomes 113, while a cutVer of 100 is kept and then
            // fails the BASEVERSION test below.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            }
            
            // This field order must match unpack and load, which read dwLevelID before
            // bDifficulty.
            iRet = destBuf.writeUInt32(dwLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bDifficulty);        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            return iRet;
        }
        

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = unpack(ref srcBuf, cutVer);
            
            // usedSize is assigned even after an error, so it shows the bytes consumed before the
            // failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            }
            
            iRet = srcBuf.readUInt32(ref dwLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bDifficulty);        
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            return iRet;
        }


        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load calls disableEndian on the source buffer before reading.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
            
                cutVer = CURRVERSION;
            
            }
            
                
            if (BASEVERSION > cutVer)
            {
            
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_UNSUPPORTED;
            
            }
                
            iRet = srcBuf.readUInt32(ref dwLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                
            // If this read fails, dwLevelID has already been replaced by the value read just
            // above.
            iRet = srcBuf.readUInt8(ref bDifficulty);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
    
            
            return iRet;
        
        }
        



        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            return ret;
        }
    
        /// <summary>
        /// Each field is printed in turn, and the first failure from printVariable stops the output
        /// and is returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelID]", "{0:d}", dwLevelID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDifficulty]", "0x{0:x2}", bDifficulty);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            
    
            return iRet;
        }
        
        /// <summary>
        /// Forwards to the overload below after the length checks, so even a valid buffer yields
        /// TDR_ERR_FAILED_GET_SIZEINFO_PARAM.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }


        /// <summary>
        /// Always reports failure and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_FAILED_GET_SIZEINFO_PARAM;
        }
        
        
    
        /// <summary>
        /// Equal to CURRVERSION, so 113 is the only version this record accepts after clamping.
        /// </summary>
        public readonly static UInt32 BASEVERSION = 113;
        public readonly static UInt32 CURRVERSION = 113;
    
    }
}
