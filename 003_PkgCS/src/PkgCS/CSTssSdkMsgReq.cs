/*
 * Carries a length-prefixed byte message of at most 0x8000 bytes between the object and TDR
 * buffers, and prints it as text. The constructor allocates szTssSdkMsg at its full 0x8000 size,
 * and iTssSdkMsgLen tells how many leading bytes are in use. pack and unpack move a 32-bit length
 * followed by that many single bytes, checking that the length lies in 0..0x8000 before the byte
 * loop. load instead reads the length and then a fixed 0x8000 bytes. The byte-array overloads
 * validate and wrap the array before calling the buffer overloads, and getSizeInfo returns a fixed
 * error code.
 */
namespace PkgCS
{
    public class CSTssSdkMsgReq : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Count of leading szTssSdkMsg bytes in use. pack, unpack and visualize accept 0 through
        /// 0x8000 and return the min or max value error outside that range.
        /// </summary>
        public int iTssSdkMsgLen;
        public byte[] szTssSdkMsg;

        public CSTssSdkMsgReq()
        {
            // The array is allocated once at the full capacity, so every index below 0x8000 is
            // valid; unpack and load fill it in place rather than replacing it.
            this.szTssSdkMsg = new byte[0x8000];
        }

        /// <summary>
        /// Does no work and returns TDR_NO_ERROR, so iTssSdkMsgLen stays 0 and the array stays
        /// zeroed on a new object.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return returnValue;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The null test comes before GetLength. A size above the array length returns
            // TDR_ERR_INVALID_PARAMETER; a size equal to it is allowed.
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are assigned only when the inner pack succeeded.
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
            // A cutVer of 0 or above CURRVERSION selects CURRVERSION. With both constants at 1,
            // every input resolves to 1, so the BASEVERSION test passes.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_CUTVERSION_SMALLER_THEN_BASEVERSION;
            }
            // The length is written before it is range-checked, so when a check below fails the
            // length is already in destBuf. The wrapper then returns the error without updating
            // usedSize.
            returnValue = destBuf.writeInt32(this.iTssSdkMsgLen);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != returnValue)
            {
                return returnValue;
            }
            // Worked: iTssSdkMsgLen of -1 fails here and 0x8001 fails at the next test. A length
            // of 0 writes only the length, and a length of 3 writes the length followed by
            // szTssSdkMsg[0], [1] and [2].
            if (0 > this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MIN_VALUE_ERROR;
            }
            if (0x8000 < this.iTssSdkMsgLen)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_INT_VALUE_OVER_MAX_VALUE_ERROR;
            }
            // Bytes are written one at a time; the upper bound checked above keeps i inside the
            // 0x8000-byte array.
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
            // If a range check below fails, iTssSdkMsgLen has already been overwritten with the
            // out-of-range value read from the buffer.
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
            // Only the first iTssSdkMsgLen entries are overwritten; later entries keep whatever an
            // earlier unpack or load left in the array.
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

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called on srcBuf before the length or any byte is read; unpack makes no such
            // call.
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
            // Reads all 0x8000 bytes whatever iTssSdkMsgLen says, so the source must hold the full
            // array after the length. Otherwise the first failed readUInt8 ends load with its
            // error.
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
            // The length is printed before the range checks, so an out-of-range value still
            // appears in the output ahead of the returned error.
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

            // Worked: with iTssSdkMsgLen 2 and bytes 7 and 9, printArray is called with the
            // [szTssSdkMsg] label and count 2, the loop appends " 7 9", and the separator
            // character is appended last.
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

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length and size are tested before the array is wrapped and handed to
            // the overload below.
            if ((buffer.GetLength(0)) == 0 || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType returnValue = this.getSizeInfo(srcBuf, ref sizeInfo);
            return returnValue;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns this fixed code for any srcBuf and leaves sizeInfo as it was.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ENCODE_BUFFER_TOO_SHORT;
        }
    }
}
