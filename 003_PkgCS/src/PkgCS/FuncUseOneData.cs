/*
 * Holds three unsigned 32-bit fields, dwConsumeId, dwUseCount and dwAddCount, and converts them to
 * and from TDR buffers; FuncUseData packs, unpacks and loads a run of these through one shared
 * buffer. The byte-array overloads wrap the array and delegate to the buffer overloads, which
 * handle the three fields in one fixed order. pack, unpack and load must keep that order matched,
 * or values land in the wrong fields. load differs from unpack only in calling disableEndian
 * first. visualize prints each field as decimal text, and getSizeInfo reports that there is no
 * size field.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class FuncUseOneData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Version bounds for cutVer; with both at 1, every accepted call works at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1; 
        public static readonly uint CURRVERSION = 1; 
        /// <summary>
        /// No constructor sets these, so a new object holds 0 in all three until unpack or load
        /// fills them.
        /// </summary>
        public UInt32 dwConsumeId;
        public UInt32 dwUseCount;
        public UInt32 dwAddCount;
        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// A null or empty array, or a size larger than the array, is rejected before any write;
        /// usedSize and the buffer reference change only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, (int)size);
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
            
            // Example: cutVer 0 or 3 becomes 1 and 1 stays 1, so the BASEVERSION check never fails
            // while both constants are 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            // Each write ends the method at the first error, so a buffer that fills after
            // dwConsumeId leaves only that field written.
            iRet = destBuf.writeUInt32((UInt32)dwConsumeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = destBuf.writeUInt32((UInt32)dwUseCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = destBuf.writeUInt32((UInt32)dwAddCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            return iRet;

        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
	    { 
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Set even when unpack fails, so it reports how much of the buffer had been consumed.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            // Fields read before a failure keep their new values; later fields keep their old
            // ones.
            iRet = srcBuf.readUInt32(ref dwConsumeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readUInt32(ref dwUseCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readUInt32(ref dwAddCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            return iRet;

        }
        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize,uint cutVer)
	    { 
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,(int)size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the caller's buffer before the version check, so it
            // takes effect even when that check returns an error.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_LESS_THAN_VERSION_MIN_VERSION;
            }

            iRet = srcBuf.readUInt32(ref dwConsumeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readUInt32(ref dwUseCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            iRet = srcBuf.readUInt32(ref dwAddCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }
            return iRet;

        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hVisual = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hVisual, indent, separator);
            buffer = hVisual.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the three fields in packing order at the given indent; with no nested types here,
        /// the indent is never changed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConsumeId]", "{0:d}", dwConsumeId );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwUseCount]", "{0:d}", dwUseCount );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAddCount]", "{0:d}", dwAddCount );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

       /// <summary>
       /// Checks only the length and size, then wraps the array and delegates.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
	   {
            //检查输入参数  
            if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER; 
            }
  
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);  
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
		}
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
            // The type has no size field, so this always fails with TDR_ERR_NO_SIZLE_FIELD and
            // leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_NO_SIZLE_FIELD;
		}

    }

}
