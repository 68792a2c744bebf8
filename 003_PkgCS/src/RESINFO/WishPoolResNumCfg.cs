/*
 * Holds two values, a 16-bit wType and a 32-bit dwNum, and converts them to and from the TDR byte
 * format. Each byte-array overload checks its arguments, wraps the array in a TdrWriteBuf or
 * TdrReadBuf and defers to the matching buffer overload. That overload clamps the version and then
 * handles wType before dwNum. The record contains no nested records, so pack, unpack and load each
 * touch exactly two fields. visualize prints both values as decimal numbers.
 */
using System;
using tsf4g_tdr_csharp;


namespace RESINFO
{
    public class WishPoolResNumCfg : tsf4g_csharp_interface
    {
        /// <summary>
        /// wType is written as a UInt16, so its values run from 0 to 65535, and it comes before
        /// dwNum in the encoding.
        /// </summary>
        public UInt16 wType;
        /// <summary>
        /// dwNum is written as a UInt32 with range 0 to 4294967295, and it is the second and last
        /// field of the record.
        /// </summary>
        public UInt32 dwNum;
        /// <summary>
        /// No allocation is needed, because both fields are value types that start at 0.
        /// </summary>
        public WishPoolResNumCfg()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            // This succeeds without touching either field.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, returns the
            // invalid-parameter code before any buffer is made.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrWriteBuf hsOutBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.pack(ref hsOutBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's buffer and usedSize change only when packing succeeds. If each
                // value takes its natural width, usedSize is 2 + 4 = 6.
                buffer = hsOutBuf.getBeginPtr();
                usedSize = hsOutBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION, so cutVer 0 and cutVer
            // 9 both become 1. Only a value below BASEVERSION is rejected.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            // wType is written first because unpack and load read in this same order; swapping
            // these writes would misread every stored record.
            iRet = destBuf.writeUInt16(this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // If this write fails after wType succeeded, the error is returned with wType's bytes
            // already in destBuf.
            iRet = destBuf.writeUInt32(this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            

            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf hsInBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.unpack(ref hsInBuf, cutVer);
            // usedSize is set whether or not unpacking succeeded.
            usedSize = hsInBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            // wType must be read first to match pack, and if this read fails, dwNum keeps its
            // previous value.
            iRet = srcBuf.readUInt16(ref this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // If this read fails, wType has already been overwritten with the newly read value.
            iRet = srcBuf.readUInt32(ref this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf hsInBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.load(ref hsInBuf, cutVer);
            usedSize = hsInBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is the only difference from unpack; the two reads that follow are the
            // same.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_BAD_VERSION;
            }
            
            iRet = srcBuf.readUInt16(ref this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt32(ref this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
        
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hsVisualBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref hsVisualBuf, indent, separator);
            // buffer receives the text even if visualize returned an error.
            buffer = hsVisualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields print as decimals with the {0:d} format, wType first, at the same indent
            // because there are no nested records.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", this.wType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            // This line is not reached if printing wType fails.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNum]", "{0:d}", this.dwNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length is checked against size, and the result comes from the
            // overload below.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf hsInBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.getSizeInfo(hsInBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type gives no size information: srcBuf is never read and sizeInfo keeps its
            // value.
            return TdrError.ErrorType.TDR_ERR_UNSUPPORT_TAGSETCUTSAMETYPE_ERROR;
        }

    }
}
