/*
 * Holds a length-prefixed byte message of up to 0x8000 bytes and converts it to and from a TDR
 * byte buffer or a readable text dump. Each operation comes as a pair. The outer overload checks
 * the raw array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and calls the inner
 * overload, which does the field work and stops at the first error code. pack and unpack use a
 * 32-bit count followed by that many bytes, while load reads the count and then the whole fixed
 * 0x8000-byte block. All methods share iTssSdkMsgLen and szTssSdkMsg, so a caller sets both before
 * pack or visualize and reads both after unpack or load.
 */
namespace PkgCS
{
    public class CSTssSdkMsgRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version constants are 1, so every cutVer that the methods accept ends up as 1 after
        /// normalization.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of meaningful bytes at the start of szTssSdkMsg; pack, unpack and visualize
        /// reject values below 0 or above 0x8000 (32768).
        /// </summary>
        public int iTssSdkMsgLen;
        /// <summary>
        /// Fixed-capacity storage; only the first iTssSdkMsgLen bytes are written by pack or shown
        /// by visualize.
        /// </summary>
        public byte[] szTssSdkMsg;

        public CSTssSdkMsgRes()
        {
            // The array is allocated at full capacity once, so unpack and load fill it in place
            // and never resize it.
            this.szTssSdkMsg = new byte[0x8000];
        }

        /// <summary>
        /// There is nothing to set up beyond the constructor, so it reports TDR_NO_ERROR without
        /// touching the fields.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return returnValue;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before building the
        /// write buffer. buffer and usedSize are replaced only when packing succeeds, so on error
        /// the caller's usedSize stays as it was.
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
            // A cutVer of 0 or anything above CURRVERSION selects the newest layout; for example,
            // 0 and 7 both become 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_SMALLER_THEN_BASEVERSION;
            }
            returnValue = destBuf.writeInt32(this.iTssSdkMsgLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }
            if (0 > this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MIN_VALUE_ERROR;
            }
            if (0x8000 < this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MAX_VALUE_ERROR;
            }
            // Writes exactly iTssSdkMsgLen single bytes. For example, a length of 3 yields the
            // 32-bit count plus 3 bytes, and a length of 0 writes the count alone.
            for (int i = 0; i < this.iTssSdkMsgLen; i++)
            {
                returnValue = destBuf.writeUInt8(this.szTssSdkMsg[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when decoding fails, reporting how far the read got.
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
            // Reads straight into the field, so if the range checks below fail, the object is left
            // holding the rejected count.
            returnValue = srcBuf.readInt32(ref this.iTssSdkMsgLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }
            if (0 > this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MIN_VALUE_ERROR;
            }
            if (0x8000 < this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MAX_VALUE_ERROR;
            }
            // Fills szTssSdkMsg in place from index 0; bytes past the new length keep whatever
            // earlier calls left there.
            for (int i = 0; i < this.iTssSdkMsgLen; i++)
            {
                returnValue = srcBuf.readUInt8(ref this.szTssSdkMsg[i]);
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
        /// Differs from unpack in two ways. It disables the read buffer's endian handling first,
        /// and after the count it reads the whole array whatever the count says, so the input must
        /// carry the full fixed-size block.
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
            returnValue = srcBuf.readInt32(ref this.iTssSdkMsgLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }
            // Consumes 0x8000 bytes whatever iTssSdkMsgLen holds; for example, a count of 3 still
            // reads the whole 32768-byte block.
            for (int i = 0; i < 0x8000; i++)
            {
                returnValue = srcBuf.readUInt8(ref this.szTssSdkMsg[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and copies its text into buffer even when the inner call
        /// fails, so a partial dump comes back with the error code.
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
            // The count is printed before it is validated, so an out-of-range count still appears
            // in the output ahead of the error.
            returnValue = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTssSdkMsgLen]", "{0:d}", new object[] { this.iTssSdkMsgLen });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }

            if (0 > this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MIN_VALUE_ERROR;
            }

            if (0x8000 < this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MAX_VALUE_ERROR;
            }

            // printArray writes the array header with the element count. The loop then appends
            // each byte as a space-prefixed decimal, and the separator closes the entry; for
            // example, bytes 1 and 255 give " 1 255" followed by the separator.
            returnValue = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szTssSdkMsg]", this.iTssSdkMsgLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }
            for (int i = 0; i < this.iTssSdkMsgLen; i++)
            {
                returnValue = destBuf.sprintf(" {0:d}", new object[] { this.szTssSdkMsg[i] });
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
                {
                    return returnValue;
                }
            }
            returnValue = destBuf.sprintf("{0}", new object[] { separator });
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// Wraps the array in a read buffer and returns the result of the overload below unchanged.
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
        /// changing sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ENCODE_BUFFER_TOO_SHORT;
        }
    }
}
