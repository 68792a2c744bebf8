/*
 * Encodes and decodes one signed 16-bit result code, nResult, with the tsf4g_tdr_csharp buffer
 * types, and can print it as text. Outer overloads validate a byte array and wrap it. They then
 * hand the wrapper to inner overloads, which read or write the field and return an ErrorType
 * instead of throwing. pack and unpack share one two-byte layout, and load reads the same two
 * bytes after disabling the reader's endian handling. The only state is the public nResult field:
 * reads overwrite it and writes leave it intact.
 */
#pragma warning disable 1591


using System;

namespace PkgCS
{
    public class CityHitEasyInfoRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// The accepted version range is BASEVERSION through CURRVERSION, here 1 to 1, so the
        /// version argument never changes the layout.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        #region define properties
                                public Int16 nResult;
        #endregion 
        #region inner function members
        /// <summary>
        /// Only returns TDR_NO_ERROR; nResult stays at its current value, which is 0 for a fresh
        /// instance.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
                                      tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Fails on a null or zero-length array, or on a size beyond the array's length;
            // otherwise the array and size go to the writer together.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's buffer and usedSize change only when packing succeeds; after
                // writing nResult, usedSize is 2.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
                                   tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Clamps cutVer into range: 0 means the current version, and anything above
            // CURRVERSION, say 3, is lowered to 1.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                 // nResult goes out as an Int16, so any value from -32768 to 32767 round-trips; a
                 // write failure is handed back as is.
                 enRet = destBuf.writeInt16(nResult);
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
            // Reports the bytes consumed even on failure, so check the returned error before
            // trusting usedSize.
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
                 // The reader's error, for example on a buffer shorter than two bytes, is returned
                 // directly.
                 enRet = srcBuf.readInt16(ref nResult);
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
            // Disabling endian handling is the one step that sets load apart from unpack; the
            // field order and checks are the same.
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
                 enRet = srcBuf.readInt16(ref nResult);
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
            // Assigned regardless of enRet, so partial text can come back together with an error.
            buffer = destBuf.getVisualBuf();
            return enRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
                                tsf4g_tdr_csharp.TdrError.ErrorType enRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                // Printed in decimal under the label [nResult], so a result of -1 appears as -1
                // rather than in hex.
                enRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nResult]", "{0:d}", nResult);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != enRet)
            {
                return enRet;
            }
            
            return enRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Checks the array length and size, then leaves the answer to the buffer overload.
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
            // Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, without reading srcBuf or setting
            // sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }
}
