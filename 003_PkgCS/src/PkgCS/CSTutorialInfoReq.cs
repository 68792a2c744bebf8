/*
 * Carries a fixed block of ten 32-bit unsigned values and converts it to and from a TDR byte
 * buffer or a text dump. Outer overloads validate the raw array and wrap it in a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf. They then call the inner overload, which walks all ten entries and
 * returns the first error code it meets. The encoded form has no count: pack, unpack and load
 * always move exactly ten values, and load differs only in disabling the read buffer's endian
 * handling first. The Tutorial array is the only state and is filled in place.
 */
namespace PkgCS
{
    public class CSTutorialInfoReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Always length 10 from the constructor. Every method indexes 0 through 9, so a shorter
        /// array put here would make them throw IndexOutOfRangeException.
        /// </summary>
        public uint[] Tutorial;

        public CSTutorialInfoReq()
        {
            this.Tutorial = new uint[10];
        }

        /// <summary>
        /// No field needs setup beyond the constructor, so it reports TDR_NO_ERROR and changes
        /// nothing.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return returnValue;
        }

        /// <summary>
        /// Rejects a null or empty array or a size past its end, and updates buffer and usedSize
        /// only when every value was written.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.pack(ref destBuf, cutVer);
            if (returnValue == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return returnValue;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer: 0 or any value above CURRVERSION selects version 1; for example,
            // 4 becomes 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_SMALLER_THEN_BASEVERSION;
            }
            // Writes all ten entries in index order, zeros included, so the output is always ten
            // 32-bit values, or 40 bytes.
            for (int i = 0; i < 10; i++)
            {
                returnValue = destBuf.writeUInt32(this.Tutorial[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// usedSize is set after the inner call whether or not it succeeded.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return returnValue;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_SMALLER_THEN_BASEVERSION;
            }
            // Overwrites Tutorial in place. If a read fails partway, the earlier entries already
            // hold new values and the rest keep their old ones.
            for (int i = 0; i < 10; i++)
            {
                returnValue = srcBuf.readUInt32(ref this.Tutorial[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return returnValue;
        }

        /// <summary>
        /// Uses the same ten-value layout as unpack, but the read buffer's endian handling is
        /// disabled before any value is read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_SMALLER_THEN_BASEVERSION;
            }
            for (int i = 0; i < 10; i++)
            {
                returnValue = srcBuf.readUInt32(ref this.Tutorial[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the text gathered so far even when the inner call reports an error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return returnValue;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the header with the fixed count 10, then each entry as a space-prefixed
            // decimal. For example, entries 1, 0, ..., 0 give " 1 0 0 0 0 0 0 0 0 0" before the
            // separator.
            returnValue = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[Tutorial]", 10);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }
            for (int i = 0; i < 10; i++)
            {
                returnValue = destBuf.sprintf(" {0:d}", new object[] { this.Tutorial[i] });
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            // The trailing separator closes this entry, so anything printed next into the same
            // TdrVisualBuf follows it.
            returnValue = destBuf.sprintf("{0}", new object[] { separator });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// Wraps the array in a read buffer and passes the inner overload's result through
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0)) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.getSizeInfo(srcBuf, ref sizeInfo);
            return returnValue;
        }

        /// <summary>
        /// Returns TDR_ERR_ENCODE_BUFFER_TOO_SHORT for every input, without reading srcBuf or
        /// setting sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ENCODE_BUFFER_TOO_SHORT;
        }
    }
}
