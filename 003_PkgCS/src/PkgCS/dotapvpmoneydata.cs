/*
 * Carries one signed 32-bit value, iValue, and converts it between that field and a TDR byte
 * stream, plus a text dump for inspection. The byte-array overloads of pack, unpack, load and
 * getSizeInfo validate the array, wrap it in a write or read buffer and call the buffer overload,
 * which alone decides the outcome. pack, unpack and load each normalize cutVer to CURRVERSION
 * before touching iValue. load differs from unpack only in switching off endian handling on the
 * buffer first. Errors come back as TdrError.ErrorType codes, and each method returns the first
 * non-success code it meets.
 */
using System;

namespace PkgCS
{
    public class dotapvpmoneydata : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so the accepted range is exactly version 1 and the clamp
        /// below always lands on it.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Sole serialized field; it makes up the whole record on the wire.
        /// </summary>
        public Int32 iValue;
        /// <summary>
        /// Leaves iValue at 0; construct does not set it either.
        /// </summary>
        public dotapvpmoneydata() 
        {
        }
        
        
        /// <summary>
        /// Touches no field and returns the enum's zero value, which the pack wrapper treats as
        /// success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = new tsf4g_tdr_csharp.TdrError.ErrorType();
            return tdr_ret_value;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null array, a zero-length array, or a size past the array end (size 12 on a 4-byte
            // array) yields TDR_ERR_INVALID_PARAMETE before any buffer is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = pack(ref destBuf, cutVer);
            
            // Success is tested as the zero enum value; only then is buffer reassigned to the
            // write buffer's start array and usedSize set.
            if (tdr_ret_code == 0)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return tdr_ret_code;

        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;

            // Normalizes the version: 0 means current, and anything newer than CURRVERSION is cut
            // down to it, so 0, 1 and 7 all become 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TYPE_VERSION_MISMATCH;
            }
            
            tdr_ret_value = destBuf.writeInt32(this.iValue);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            return tdr_ret_value;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = unpack(ref srcBuf, cutVer);
            
            // Set unconditionally, so after a read failure usedSize reflects whatever getUsedSize
            // reports at the point the read stopped.
            usedSize = srcBuf.getUsedSize();
            
            return tdr_ret_code;
            
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TYPE_VERSION_MISMATCH;
            }
            
            tdr_ret_value = srcBuf.readInt32(ref this.iValue);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            return tdr_ret_value;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return tdr_ret_code;

        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            
            // Called on the caller's buffer before any checks, so the change persists after return
            // whether or not the read succeeds.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TYPE_VERSION_MISMATCH;
            }
            
            tdr_ret_value = srcBuf.readInt32(ref this.iValue);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            return tdr_ret_value;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            // A fresh text buffer for each call; indent and separator pass through unchanged to
            // the overload.
            tsf4g_tdr_csharp.TdrVisualBuf vsbufTmp = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = visualize(ref vsbufTmp, indent, separator);

            // Copied out even on failure, so callers should check the returned code before
            // trusting the text.
            buffer = vsbufTmp.getVisualBuf();
            
            return tdr_ret_code;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;
            
            // Label [iValue] with format {0:d}, which .NET renders as a decimal integer such as
            // -42.
            tdr_ret_value = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iValue]", "{0:d}", this.iValue);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {

                return tdr_ret_value;
            }
            
            return tdr_ret_value;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            // Returns whatever the buffer overload below returns.
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = getSizeInfo(srcBuf, ref sizeInfo);

            return tdr_ret_code;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_ERROR;
        }
    }
}
