/*
 * Serializes a message of one unsigned 64-bit value and four signed 32-bit values through the
 * tsf4g TDR buffer classes, and can render it as text. Each byte-array method (pack, unpack, load,
 * getSizeInfo) checks its arguments, wraps the array in a TdrWriteBuf or TdrReadBuf, and passes it
 * to the buffer overload of the same name, which does the real work. The buffer overloads of pack,
 * unpack and load first clamp cutVer against BASEVERSION and CURRVERSION. They then move the
 * public fields one at a time and stop at the first error code. pack must write, and unpack and
 * load must read, ullVersion, iMoney, iHeart, iTime1, iTime2 in the same order, or values land in
 * the wrong fields.
 */
using System;
using System.Xml.Serialization;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    //package
    public class CSEvaluateNtf : tsf4g_csharp_interface
    {
        public CSEvaluateNtf()
        {
        }

        /// <summary>
        /// Nothing needs setting up, so the result is always TDR_NO_ERROR and the fields keep their
        /// zero defaults.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

       
        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected with
        /// TDR_ERR_INVALID_PARAMETER before anything is written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success; after a failed pack both keep
                // the values the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize=destBuf.getUsedSize();
            }
            return iRet;
        }
        
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. With both
            // constants at 1, a cutVer of 0 or 7 becomes 1 and a cutVer of 1 stays 1, so the
            // BASEVERSION check below passes.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATION;
            }

            // Each write returns at once on error, and any fields already written stay in the
            // buffer.
            iRet = destBuf.writeUInt64((UInt64)ullVersion);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)iMoney);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)iHeart);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)iTime1);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)iTime2);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        /// <summary>
        /// Uses the same argument check as pack, but usedSize is assigned whether or not the read
        /// succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        
       /// <summary>
       /// Mirrors the buffer pack: it applies the same version clamp, then reads into the public
       /// fields in the order pack writes them. On a failure, the fields read so far are
       /// overwritten and the rest keep their old values.
       /// </summary>
       public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATION;
            }

            iRet = srcBuf.readUInt64(ref ullVersion);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iMoney);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iHeart);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iTime1);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iTime2);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
         }
        
        
        
        /// <summary>
        /// Has the same shape as the byte-array unpack, but is routed to the buffer load instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if( null == buffer   || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        
       /// <summary>
       /// Differs from the buffer unpack only in its first step: it calls disableEndian on the
       /// caller's own srcBuf, which is passed by ref, before reading the same field sequence.
       /// </summary>
       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_VIOLATION;
            }

            iRet = srcBuf.readUInt64(ref ullVersion);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iMoney);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iHeart);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iTime1);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref iTime2);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Fills a fresh TdrVisualBuf through the overload below and copies its text into buffer
        /// even when an error code comes back, so a partial listing can be returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field with its bracketed name as label and format "{0:d}", in pack order,
        /// and returns the first error that printVariable reports.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullVersion]", "{0:d}", ullVersion);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iMoney]", "{0:d}", iMoney);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iHeart]", "{0:d}", iHeart);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTime1]", "{0:d}", iTime1);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTime2]", "{0:d}", iTime2);
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Bad arguments give TDR_ERR_INVALID_PARAMETER. Valid input gives
        /// TDR_ERR_UNSUPPORTED_OPERATION from the overload below, and sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref uint sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_UNSUPPORTED_OPERATION;
        }
        
        /// <summary>
        /// These two constants bound the versions that pack, unpack and load accept: cutVer is
        /// first capped at CURRVERSION, then rejected with TDR_ERR_VERSION_VIOLATION if it is below
        /// BASEVERSION.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        
        /// <summary>
        /// These fields are read and written directly by pack, unpack, load and visualize; the wire
        /// order is set by those methods.
        /// </summary>
        public UInt64 ullVersion;
        public Int32 iMoney;
        public Int32 iHeart;
        public Int32 iTime1;
        public Int32 iTime2;
    }
}
