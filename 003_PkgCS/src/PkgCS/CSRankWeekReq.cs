/*
 * Carries a request whose only content is the four-byte iReserve, and converts it to and from TDR
 * bytes and text. pack, unpack and load each normalise cutVer with the same clamp and then write
 * or read that single Int32. The byte-array overloads validate the caller's array and wrap it in a
 * TDR buffer before delegating to the buffer overloads, and visualize prints the one field.
 */
using System;

namespace PkgCS
{
    public class CSRankWeekReq : tsf4g_csharp_interface
    {
        #region == public method ==
        public CSRankWeekReq()
        {
        }

        /// <summary>
        /// Does nothing and always reports TDR_NO_ERROR; iReserve keeps whatever value it already
        /// had.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }
        
        
        
        
        
        /// <summary>
        /// A null or empty array, or a size beyond its length, is refused before packing starts.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            // buffer and usedSize change only when the write succeeded.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // CURRVERSION equals BASEVERSION, so every cutVer ends up as 1: both 0 and any larger
            // value are clamped down to it.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // After the clamp above, cutVer is never below 1, so this guard does not reject any
            // cutVer here.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_LESS_THAN_MARKED_VERSION;
            }

            
            // The whole record is this one Int32, and unpack and load expect exactly this value.
            iRet = destBuf.writeInt32((iReserve));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same array checks as pack, but usedSize is reported even when unpacking
        /// fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Reads back the single Int32 that pack writes and returns the read's error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_LESS_THAN_MARKED_VERSION;
            }

            
            iRet = srcBuf.readInt32(ref iReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        /// <summary>
        /// Because there are no string fields, load reads the same single Int32 that unpack reads.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();   //以平台无关的形式解压缩，关闭字节序
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_LESS_THAN_MARKED_VERSION;
            }

            
            iRet = srcBuf.readInt32(ref iReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// buffer is assigned even when printing fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();

            return iRet;
        }


        /// <summary>
        /// Prints iReserve in decimal under its bracketed label.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            //visualable
            
            
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
                
                return iRet;
        }



        /// <summary>
        /// buffer is not tested for null here, so callers must pass a non-null array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(System.Byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARG_INVALID_BUF_PARAM;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }


        /// <summary>
        /// Always returns TDR_ERR_INFO_OP_FLAG_UNRECOGNIZABLE_ERROR without touching sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INFO_OP_FLAG_UNRECOGNIZABLE_ERROR;
            
        }
        



        #endregion

        #region == public member ==

        /// <summary>
        /// Both versions equal 1, so this request has a single version and no version-gated fields.
        /// </summary>
        static public readonly uint BASEVERSION = 1;
        static public readonly uint CURRVERSION = 1;

        
        /// <summary>
        /// The request's only serialized value, written and read as a four-byte signed integer.
        /// </summary>
        public int iReserve;
        
        #endregion
    }
}
