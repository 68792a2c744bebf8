/*
 * Holds a single 16-bit result code and converts it to and from TDR byte buffers and a readable
 * text dump. Each byte[] entry point (pack, unpack, load, getSizeInfo) checks the array against
 * size, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the overload of the same name,
 * which does the field work. Every field-level path first clamps cutVer between BASEVERSION and
 * CURRVERSION, both 1, so the wire layout has one shape: nResult alone.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSPVPBtlGMSaveMapRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// The only member that is serialized, read back or printed.
        /// </summary>
        public short nResult;

        public CSPVPBtlGMSaveMapRes()
        {
        }

        /// <summary>
        /// Does no initialisation: nResult keeps whatever value it already holds, and the call
        /// always reports TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
                   ref byte[] buffer, 
                   int size, 
                   ref int usedSize,
                   uint cutVer)
        {
        TdrWriteBuf destBuf;

            // Rejects a null or empty array, or a size larger than the array, before any buffer is
            // built; in those cases buffer and usedSize are left untouched.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            destBuf = new TdrWriteBuf(ref buffer,size);
            
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            // buffer and usedSize are written back only on success, so a failed pack leaves the
            // caller's usedSize as it was.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr(); 
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(
                    ref TdrWriteBuf destBuf, 
                    uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION; with both bounds
            // at 1, a request for version 7 is packed as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }


	
            // Written as a signed 16-bit value; a write error is returned at once.
            iRet = destBuf.writeInt16(this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


            return iRet;

        }

        public TdrError.ErrorType unpack(
                   ref byte[] buffer, 
                   int size, 
                   ref int usedSize,
                   uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
        TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            // usedSize is set whether or not unpack succeeded, so after a failure it shows how far
            // reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(
                   ref TdrReadBuf srcBuf, 
                   uint cutVer)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }


	
            // Reads back the single 16-bit value that pack writes, so pack and unpack must stay in
            // step if fields are added.
            iRet = srcBuf.readInt16(ref this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }


            return iRet;

        }

        public TdrError.ErrorType load(
                   ref byte[] buffer, 
                   int size, 
                   ref int usedSize,
                   uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType load(
                   ref TdrReadBuf srcBuf, 
                   uint cutVer)
        {
            // load differs from unpack only in calling disableEndian on the read buffer first; the
            // version rules and field order are the same.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                   return TdrError.ErrorType.TDR_ERR_UN_SUPPORTED_VERSION;
            }



            iRet = srcBuf.readInt16(ref this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                   return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(
                    ref string buffer, 
                    int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            // The text is handed back even when visualize fails, so buffer may hold a partial
            // dump.
            buffer = destBuf.getVisualBuf();
            return iRet;
        
        }


        public TdrError.ErrorType visualize(
                    ref TdrVisualBuf destBuf, 
                    int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            

            // Prints nResult in decimal under the label [nResult], so a value of -3 appears as -3.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,
                "[nResult]","{0:d}",
                this.nResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;


        }

        public TdrError.ErrorType getSizeInfo(
                    byte[] buffer, 
                    int size,
                    ref uint sizeInfo)
        {
            // There is no null test here, unlike the other byte[] wrappers, so a null buffer makes
            // GetLength throw NullReferenceException.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
                    TdrReadBuf srcBuf, 
                    ref uint sizeInfo)
        {
            // Always returns TDR_ERR_NO_CUTVER_INFO_IN_METALIB and never sets sizeInfo, so the
            // byte[] overload yields that error once its bounds check passes.
            return TdrError.ErrorType.TDR_ERR_NO_CUTVER_INFO_IN_METALIB;
        }

        /// <summary>
        /// BASEVERSION is the lowest effective cutVer accepted and CURRVERSION the highest;
        /// incoming cutVer values are clamped into this range.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
