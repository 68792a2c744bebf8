/*
 * Holds an invite-online counter and two unsigned 64-bit values, ullActStartTime and
 * ullActEndTime, and moves them to and from a TDR byte stream or renders them as labelled text.
 * Byte-array entry points check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and defer to
 * the buffer overloads. Those overloads clamp the version and then process the three fields in
 * declaration order. pack writes that order and unpack and load read it back, so the order is the
 * wire layout and must match on both sides. Each method stops and returns at the first failing
 * field.
 */
using System;

namespace PkgCS
{
    public class friendinviteonlinedata : tsf4g_csharp_interface
    {
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, any cutVer given to pack, unpack or load is
        /// treated as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// First on the wire, written and read as a signed 32-bit integer.
        /// </summary>
        public Int32 iInviteOnlineCount;
        /// <summary>
        /// Second on the wire, as an unsigned 64-bit value; it is printed as a decimal number, and
        /// no time conversion is done here.
        /// </summary>
        public UInt64 ullActStartTime;
        /// <summary>
        /// Third and last on the wire, with the same width and handling as ullActStartTime.
        /// </summary>
        public UInt64 ullActEndTime;
        public friendinviteonlinedata() 
        {
        }
        
        
        /// <summary>
        /// Sets no field and returns the enum's zero value, the value the pack wrapper checks for
        /// success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = new tsf4g_tdr_csharp.TdrError.ErrorType();
            return tdr_ret_value;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejected cases are a null array, a zero length, or a size over the array length,
            // e.g. size 24 against a 20-byte array.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETE;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = pack(ref destBuf, cutVer);
            
            // Only a zero result copies the buffer start back into buffer and sets usedSize; after
            // a failure at, say, the second field, usedSize is left as the caller passed it.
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

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 3 turn into 1
            // before the base-version check.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TYPE_VERSION_MISMATCH;
            }
            
            // The order here fixes the layout: count, then start time, then end time. Reordering
            // these writes without changing unpack and load would swap values on read.
            tdr_ret_value = destBuf.writeInt32(this.iInviteOnlineCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            // On a failure here the count has already been written, but the pack wrapper will not
            // report a usedSize for it.
            tdr_ret_value = destBuf.writeUInt64(this.ullActStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            tdr_ret_value = destBuf.writeUInt64(this.ullActEndTime);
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
            
            // Assigned whether or not unpack succeeded, so a failure at the end-time read still
            // reports what getUsedSize gives after the earlier fields.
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
            
            // A failed read returns immediately, so later fields are not read while earlier ones
            // already hold new values.
            tdr_ret_value = srcBuf.readInt32(ref this.iInviteOnlineCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            tdr_ret_value = srcBuf.readUInt64(ref this.ullActStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            tdr_ret_value = srcBuf.readUInt64(ref this.ullActEndTime);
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
            
            // Applied to the caller's buffer before the version check and the reads, and it stays
            // applied afterwards; apart from this call, the reads mirror unpack.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_TYPE_VERSION_MISMATCH;
            }
            
            // Same three reads in the same order as unpack, so the data must be laid out as count,
            // start time, end time.
            tdr_ret_value = srcBuf.readInt32(ref this.iInviteOnlineCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            tdr_ret_value = srcBuf.readUInt64(ref this.ullActStartTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            tdr_ret_value = srcBuf.readUInt64(ref this.ullActEndTime);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
                

            return tdr_ret_value;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            tsf4g_tdr_csharp.TdrVisualBuf vsbufTmp = new tsf4g_tdr_csharp.TdrVisualBuf();
            
            // Temporary text buffer; its contents are copied to buffer even if one of the prints
            // failed.
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = visualize(ref vsbufTmp, indent, separator);

            buffer = vsbufTmp.getVisualBuf();
            
            return tdr_ret_code;
        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_value = 0;
            
            // Each field is printed under its own bracketed name with {0:d}, so a count of 3
            // prints as 3 and the times as plain decimal integers; printing stops at the first
            // failure.
            tdr_ret_value = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInviteOnlineCount]", "{0:d}", this.iInviteOnlineCount);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
            
            tdr_ret_value = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullActStartTime]", "{0:d}", this.ullActStartTime);
            
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != tdr_ret_value)
            {
                return tdr_ret_value;
            }
            
            tdr_ret_value = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullActEndTime]", "{0:d}", this.ullActEndTime);
            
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

            // The result comes only from the buffer overload below, after the same array checks as
            // the other wrappers.
            tsf4g_tdr_csharp.TdrError.ErrorType tdr_ret_code = getSizeInfo(srcBuf, ref sizeInfo);

            return tdr_ret_code;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_ERROR;
        }
    }
}
