/*
 * Encodes, decodes and prints a message whose only field is the byte bReserve. The byte[]
 * overloads of pack, unpack, load and getSizeInfo check their arguments, wrap the array in a TDR
 * write or read buffer and call the buffer-based overload. Those overloads normalise cutVer and
 * then move the single field. load differs from unpack only by disabling endian handling on the
 * read buffer first. The decoders overwrite bReserve in place.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSDotaPVPBtlInfoReq : tsf4g_csharp_interface
    {
        public CSDotaPVPBtlInfoReq()
        {
        }

        /// <summary>
        /// Does no initialisation: it returns TDR_NO_ERROR and leaves bReserve unchanged, so a
        /// reused instance keeps its old value until the next decode.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, for example size 8
            // against a 4-byte array; a size smaller than the array is accepted.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
            // buffer and usedSize are written back only on success, so after a failed pack both
            // keep the caller's earlier values.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means the latest layout; with BASEVERSION and
            // CURRVERSION both 1, a cutVer of 0, 1 or 7 ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_NOT_MATCH;
            }
            iRet = destBuf.writeUInt8(bReserve); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref  byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            // usedSize is set whether or not unpacking succeeded, taking whatever count the read
            // buffer holds where it stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_NOT_MATCH;
            }

            iRet = srcBuf.readUInt8(ref bReserve); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref  byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf,uint cutVer)
        {
            // Switching off the buffer's endian handling before reading is the only step that sets
            // load apart from unpack; the version check and the field read are the same.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERINFO_NOT_MATCH;
            }

            iRet = srcBuf.readUInt8(ref bReserve); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The rendered text is handed back even when printing fails, so buffer may hold
            // partial output alongside an error code.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent,char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Under .NET composite formatting, 0x{0:x2} shows the byte as two hex digits, so a
            // value of 10 prints as 0x0a.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bReserve]", "0x{0:x2}", bReserve); 
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet ) {return iRet;}

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_UNKOWN_ERROR for every input and never assigns sizeInfo; once its
            // checks pass, the byte[] overload above returns the same result.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNKOWN_ERROR;
        }

        /// <summary>
        /// The message's only field; pack, unpack and load each move it as one unsigned byte.
        /// </summary>
        public byte bReserve;

        /// <summary>
        /// Lowest and highest cutVer this layout accepts, used by the normalisation step in pack,
        /// unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)(1);
        public static readonly uint CURRVERSION = (uint)(1);
    }
}
