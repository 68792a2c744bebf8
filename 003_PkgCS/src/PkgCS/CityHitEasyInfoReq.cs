/*
 * Converts the single 64-bit field ullNewsId to and from bytes with the tsf4g_tdr_csharp buffer
 * classes, and can also render it as text. Each operation comes as a pair of overloads. The outer
 * one checks a raw byte array and wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf. The inner
 * one then does the field work on that buffer and reports an ErrorType rather than throwing. pack
 * writes the field and unpack reads it back. load reads the same eight bytes after turning off the
 * reader's endian handling. The public field is the only state, so calls may come in any order.
 */
#pragma warning disable 1591


using System;

namespace PkgCS
{
    public class CityHitEasyInfoReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION is the lowest version the codecs accept and CURRVERSION the highest; with
        /// both at 1, every call ends up working at version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        #region define properties
                                public UInt64 ullNewsId;
        #endregion 
        #region inner function members
        /// <summary>
        /// Does no initialization and always reports TDR_NO_ERROR; ullNewsId keeps whatever value
        /// it already holds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
                                      tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built; size is handed to the writer together with the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success, from the writer's begin
                // pointer and used count (8 after ullNewsId); on failure the caller's values stay
                // as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION is clamped, so 0 and 7 both become 1; the
            // BASEVERSION check after it can only fail if BASEVERSION is raised above the clamped
            // value.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 // The whole payload is the eight bytes of ullNewsId; any writer error, such as
                 // too little room, is returned unchanged.
                 enRet = destBuf.writeUInt64(ullNewsId);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref  buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not reading succeeded, so after a failure it shows how
            // far the reader got.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 enRet = srcBuf.readUInt64(ref ullNewsId);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size >  buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref  buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Endian handling is switched off before anything is read; apart from that, load
            // follows the same steps as unpack.
            srcBuf.disableEndian();
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 enRet = srcBuf.readUInt64(ref ullNewsId);
                        if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
                {
                    return enRet;
                }
            
            return enRet;
        }





        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
                           tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType enRet = this.visualize(ref destBuf, indent, separator);
            // The text is copied out even when rendering failed, so the caller may receive partial
            // output along with the error.
            buffer = destBuf.getVisualBuf();
            return enRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
                                tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                // ullNewsId is printed in decimal under the label [ullNewsId], using the given
                // indent and separator.
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewsId]", "{0:d}", ullNewsId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
            return enRet;
        }

        /// <summary>
        /// After checking the array, defers to the buffer overload, which has no size information
        /// to give.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size >  buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref  buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, without reading srcBuf or
            // setting sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
