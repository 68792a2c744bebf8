/*
 * Serializes a single 32-bit integer, iValue, to and from a byte stream through the tsf4g TDR
 * buffer types, and renders it as indented text. Each public byte-array entry point checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the buffer-based overload of
 * the same name. That overload clamps the requested version and then moves the field. pack is the
 * writing side; unpack and load read the same single field, and load first calls disableEndian on
 * its buffer. All methods report through a TdrError.ErrorType result and return the first
 * non-success code they meet.
 */
using System;

namespace PkgCS
{
    public class antmoneydata : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the version a caller may request; both are 1, so every
        /// request is handled as version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The only field written and read; pack, unpack and load all move exactly this value.
        /// </summary>
        public Int32 iValue;
        public antmoneydata() 
        {
        }
        
        
        /// <summary>
        /// Does no work on the fields and returns the enum's default zero value, the same value the
        /// pack wrapper tests for as success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = new tsf4g_tdr_csharp.TdrError.ErrorType();
            return tdr_ret_value;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, e.g. an 8-byte
            // array with size 10; a size at or under the length is passed on.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = pack(ref destBuf, cutVer);
            
            if (tdr_ret_code == 0)
            {
                // Only on a zero result are buffer and usedSize written back, so after a failure
                // the caller's usedSize keeps its earlier value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return tdr_ret_code;

        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;

            // A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, so 0 and 5 both
            // become 1, and 1 stays 1.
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
            
            // usedSize is set from the read buffer even when unpacking failed, unlike the pack
            // wrapper, which sets it only on success.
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
            
            // Runs before the version check, so the caller's buffer has disableEndian applied even
            // if an error is returned; apart from this call, load reads exactly what unpack reads.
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
            
            tsf4g_tdr_csharp.TdrVisualBuf vsbufTmp = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            // The text buffer is created here and its contents are copied to buffer whatever the
            // result, so check the returned code before trusting the text.
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = visualize(ref vsbufTmp, indent, separator);

            buffer = vsbufTmp.getVisualBuf();
            
            return tdr_ret_code;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;
            
            // Prints the field under the label [iValue] with format {0:d}, which .NET renders as a
            // plain decimal integer, at the given indent and separator.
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

            // Validation matches the other wrappers; the outcome comes entirely from the
            // buffer-based overload below.
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = getSizeInfo(srcBuf, ref sizeInfo);

            return tdr_ret_code;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_ERROR;
        }
    }
}
