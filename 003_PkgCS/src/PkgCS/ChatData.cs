/*
 * Serializes one chat record to and from byte buffers through the TDR runtime, and can also print
 * it as readable text. pack writes the fields in a fixed order, and each string goes out as a
 * 4-byte length slot, its bytes and a trailing zero. unpack reads the same order back and checks
 * every string length before trusting it. load instead reads each string as a fixed-width block,
 * and visualize prints the fields in the same order. Each byte[] overload checks the array, wraps
 * it in a buffer object and hands off to its buffer overload, and every step stops at the first
 * non-success code and returns it.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    /// <summary>
    /// All fields are public and are changed in place by unpack and load, so one instance should
    /// not be shared across threads while it is being filled or packed.
    /// </summary>
    public class ChatData : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1, so the cutVer handling in pack, unpack and load always works
        /// with version 1: a cutVer of 0 or 7 both become 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Single-byte fields are written with writeUInt8, and visualize shows them as two hex
        /// digits, for example 10 prints as 0x0a.
        /// </summary>
        public byte bChatType;
        /// <summary>
        /// Each byte[] field holds a zero-terminated byte string inside a fixed-size array, and the
        /// array length counts the terminator, so szSenderId carries at most 63 characters.
        /// </summary>
        public byte[] szSenderId;
        public byte[] szSenderNickname;
        public uint dwSenderLevel;
        public byte bSenderVipLevel;
        public byte bIsSpeaker;
        public byte[] szAddresseeId;
        public byte[] szPotraitURL;
        public ulong ullTime;
        public uint dwChatIndex;
        public byte bAudioTime;
        public byte[] szContentMsg;
        public byte[] szAudioFileName;
        /// <summary>
        /// These array sizes are the only store of each string's capacity. unpack compares incoming
        /// counts against GetLength(0), and load reads exactly 64, 128, 64, 512, 256 and 128 bytes,
        /// so a size changed here must also change in pack's limits and load's widths.
        /// </summary>
        public ChatData()
        {
            szSenderId = new byte[64];
            szSenderNickname = new byte[128];
            szAddresseeId = new byte[64];
            szPotraitURL = new byte[512];
            szContentMsg = new byte[256];
            szAudioFileName = new byte[128];
        }

        /// <summary>
        /// Returns success without touching any field, so it does not clear data left from an
        /// earlier unpack or load.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        // packs data into memory in network byte order
        //////////////////////////////////////////////////////////////////////////
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is made. A size of zero with a non-empty array still gets through to
            // the write buffer.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write buffer is built over the caller's array and limited to size bytes, so any
            // field that will not fit comes back as an error from the buffer overload.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // buffer and usedSize are set only on success, so after a failure usedSize keeps
                // whatever value the caller passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        /// <summary>
        /// Writes the fields in one fixed order that unpack must read back in exactly the same
        /// order. With all six strings empty the record takes 50 bytes: 20 bytes of scalars plus 6
        /// times 4 prefix bytes and 1 terminator. With every string at its capacity it takes 1196
        /// bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of zero or above CURRVERSION means the newest layout, so it is clamped to
            // CURRVERSION before the lower bound is checked.
            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Any failed write returns at once, which can leave a partly written record in
            // destBuf.
            ret = destBuf.writeUInt8(bChatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Saves the position of the 4-byte length slot so it can be filled in once the string
            // has been written.
            int szSenderId_curusedsize = destBuf.getUsedSize();
            // Reserves the prefix space before the string length is known. The count is measured
            // from after this slot, so it does not include the 4 prefix bytes.
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int szSenderId_old_usedsize = destBuf.getUsedSize();
            // cstrlen counts bytes up to the first zero. An array with no zero at all gives a
            // length that fails the check below.
            int szSenderId_iter = TdrTypeUtil.cstrlen(szSenderId);
            // The length must leave room for the terminator inside the 64-byte field. For example,
            // 63 characters pass and give a count of 64, which unpack accepts because it equals
            // the array length.
            if (szSenderId_iter >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Only the counted characters are written. The terminator is added separately below,
            // so any bytes after the first zero in the array are never sent.
            ret = destBuf.writeCString(szSenderId, szSenderId_iter);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Writes the terminator that unpack requires as the string's last byte.
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // For the sender id "abc" this is 3 + 1 = 4, so the field takes 8 bytes on the wire: 4
            // for the prefix and 4 for the data.
            int szSenderId_count = destBuf.getUsedSize() - szSenderId_old_usedsize;
            // Goes back and writes the count into the reserved slot at the saved position, leaving
            // the current write position after the string.
            ret = destBuf.writeUInt32((uint)szSenderId_count, szSenderId_curusedsize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The nickname uses the same prefix-and-terminator scheme, with a 128-byte limit.
            int szSenderNickname_curusedsize = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int szSenderNickname_old_usedsize = destBuf.getUsedSize();
            int szSenderNickname_iter = TdrTypeUtil.cstrlen(szSenderNickname);
            if (szSenderNickname_iter >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szSenderNickname, szSenderNickname_iter);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szSenderNickname_count = destBuf.getUsedSize() - szSenderNickname_old_usedsize;
            ret = destBuf.writeUInt32((uint)szSenderNickname_count, szSenderNickname_curusedsize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The scalars between the string groups must stay in this exact order to match unpack,
            // load and visualize.
            ret = destBuf.writeUInt32(dwSenderLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bSenderVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bIsSpeaker);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The addressee id is encoded the same way and has a 64-byte limit.
            int szAddresseeId_curusedsize = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int szAddresseeId_old_usedsize = destBuf.getUsedSize();
            int szAddresseeId_iter = TdrTypeUtil.cstrlen(szAddresseeId);
            if (szAddresseeId_iter >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szAddresseeId, szAddresseeId_iter);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szAddresseeId_count = destBuf.getUsedSize() - szAddresseeId_old_usedsize;
            ret = destBuf.writeUInt32((uint)szAddresseeId_count, szAddresseeId_curusedsize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The portrait URL string has the largest limit, 512, so it can hold at most 511
            // characters.
            int szPotraitURL_curusedsize = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int szPotraitURL_old_usedsize = destBuf.getUsedSize();
            int szPotraitURL_iter = TdrTypeUtil.cstrlen(szPotraitURL);
            if (szPotraitURL_iter >= 512)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szPotraitURL, szPotraitURL_iter);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szPotraitURL_count = destBuf.getUsedSize() - szPotraitURL_old_usedsize;
            ret = destBuf.writeUInt32((uint)szPotraitURL_count, szPotraitURL_curusedsize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The 64-bit time is written as a full 8-byte value.
            ret = destBuf.writeUInt64(ullTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(dwChatIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bAudioTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The message text is limited to 256 bytes, terminator included.
            int szContentMsg_curusedsize = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int szContentMsg_old_usedsize = destBuf.getUsedSize();
            int szContentMsg_iter = TdrTypeUtil.cstrlen(szContentMsg);
            if (szContentMsg_iter >= 256)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szContentMsg, szContentMsg_iter);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szContentMsg_count = destBuf.getUsedSize() - szContentMsg_old_usedsize;
            ret = destBuf.writeUInt32((uint)szContentMsg_count, szContentMsg_curusedsize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The audio file name is the last field. Its prefix is patched in the same way as all
            // the earlier strings.
            int szAudioFileName_curusedsize = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            int szAudioFileName_old_usedsize = destBuf.getUsedSize();
            int szAudioFileName_iter = TdrTypeUtil.cstrlen(szAudioFileName);
            if (szAudioFileName_iter >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szAudioFileName, szAudioFileName_iter);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szAudioFileName_count = destBuf.getUsedSize() - szAudioFileName_old_usedsize;
            ret = destBuf.writeUInt32((uint)szAudioFileName_count, szAudioFileName_curusedsize);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // At this point ret holds the result of the last prefix patch, which is success.
            return ret;
        }

        // unpacks data from memory
        //////////////////////////////////////////////////////////////////////////
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The checks match pack's wrapper. Any non-empty array with size ≤ length reaches the
            // read buffer.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // Fields are written straight into this instance as they are read, so a failure
            // partway leaves the earlier fields updated and the later ones unchanged.
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure, and then it reports how far reading got before the
            // error.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads pack's layout back in the same order. Each string count is checked in this order:
        /// it must fit in the remaining input, fit in the field's array, and be at least 1, because
        /// even an empty string carries its terminator.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read returns its error at once, so a truncated buffer stops at the first field
            // that does not fit.
            ret = srcBuf.readUInt8(ref bChatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The count read here is the prefix that pack wrote, which is the string bytes plus
            // the terminator.
            uint szSenderId_count = 0;
            ret = srcBuf.readUInt32(ref szSenderId_count);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }

            // Checking the remaining input first means a count claiming more bytes than were sent
            // is reported as a short buffer rather than a length error.
            if ( (int)szSenderId_count > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // A count equal to the array length is allowed. A count of 65 for this 64-byte field
            // is rejected.
            if ( (int)szSenderId_count > szSenderId.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A count of zero would leave no terminator and would also make the index count-1
            // below fall outside the array.
            if ( 1 > szSenderId_count )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Reads count bytes into the start of the array. Bytes after them keep their old
            // contents, which is why the terminator is checked next.
            ret = srcBuf.readCString(ref szSenderId, (int)szSenderId_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The last byte read must be the terminator. Otherwise cstrlen could run on into older
            // data in the array.
            if ( 0 != szSenderId[szSenderId_count-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Rejects a zero in the middle: for the count 4 and the bytes "a\0b\0", cstrlen gives
            // 1, so 2 ≠ 4 and the data is refused.
            int szSenderId_strlen = TdrTypeUtil.cstrlen(szSenderId) + 1;
            if ( szSenderId_count != szSenderId_strlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The nickname goes through the same four checks against its 128-byte array.
            uint szSenderNickname_count = 0;
            ret = srcBuf.readUInt32(ref szSenderNickname_count);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }

            if ( (int)szSenderNickname_count > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szSenderNickname_count > szSenderNickname.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szSenderNickname_count )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szSenderNickname, (int)szSenderNickname_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if ( 0 != szSenderNickname[szSenderNickname_count-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szSenderNickname_strlen = TdrTypeUtil.cstrlen(szSenderNickname) + 1;
            if ( szSenderNickname_count != szSenderNickname_strlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The scalar reads must follow pack's order exactly, or every later field would be
            // read from the wrong offset.
            ret = srcBuf.readUInt32(ref dwSenderLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSenderVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsSpeaker);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            uint szAddresseeId_count = 0;
            ret = srcBuf.readUInt32(ref szAddresseeId_count);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }

            if ( (int)szAddresseeId_count > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szAddresseeId_count > szAddresseeId.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szAddresseeId_count )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szAddresseeId, (int)szAddresseeId_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if ( 0 != szAddresseeId[szAddresseeId_count-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szAddresseeId_strlen = TdrTypeUtil.cstrlen(szAddresseeId) + 1;
            if ( szAddresseeId_count != szAddresseeId_strlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            uint szPotraitURL_count = 0;
            ret = srcBuf.readUInt32(ref szPotraitURL_count);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }

            if ( (int)szPotraitURL_count > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szPotraitURL_count > szPotraitURL.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szPotraitURL_count )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szPotraitURL, (int)szPotraitURL_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if ( 0 != szPotraitURL[szPotraitURL_count-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szPotraitURL_strlen = TdrTypeUtil.cstrlen(szPotraitURL) + 1;
            if ( szPotraitURL_count != szPotraitURL_strlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Reads the 8-byte time written by pack's writeUInt64.
            ret = srcBuf.readUInt64(ref ullTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwChatIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAudioTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            uint szContentMsg_count = 0;
            ret = srcBuf.readUInt32(ref szContentMsg_count);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }

            if ( (int)szContentMsg_count > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szContentMsg_count > szContentMsg.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szContentMsg_count )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szContentMsg, (int)szContentMsg_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if ( 0 != szContentMsg[szContentMsg_count-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szContentMsg_strlen = TdrTypeUtil.cstrlen(szContentMsg) + 1;
            if ( szContentMsg_count != szContentMsg_strlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The last string's checks ensure that a record whose final field is malformed is
            // reported as an error rather than returned partly filled.
            uint szAudioFileName_count = 0;
            ret = srcBuf.readUInt32(ref szAudioFileName_count);
            if ( TdrError.ErrorType.TDR_NO_ERROR != ret )
            {
                return ret;
            }

            if ( (int)szAudioFileName_count > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ( (int)szAudioFileName_count > szAudioFileName.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szAudioFileName_count )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            ret = srcBuf.readCString(ref szAudioFileName, (int)szAudioFileName_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if ( 0 != szAudioFileName[szAudioFileName_count-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int szAudioFileName_strlen = TdrTypeUtil.cstrlen(szAudioFileName) + 1;
            if ( szAudioFileName_count != szAudioFileName_strlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // ret is success here. Bytes left after the record are not checked, and usedSize in
            // the wrapper shows how many were consumed.
            return ret;
        }

        // loads data from memory without encoding/decoding in network byte order
        //////////////////////////////////////////////////////////////////////////
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same buffer checks as unpack apply, and usedSize is again set whether or not the
            // load succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads a fixed layout with no length prefixes. Each string takes its field's full array
        /// width, so a loaded record spans 1172 bytes: 20 bytes of scalars plus 1152 bytes of
        /// string blocks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian conversion on the caller's read buffer before any read, and this
            // setting stays on srcBuf after load returns.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt8(ref bChatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // No length or terminator check is made here. The block is taken as-is, so a block
            // with no zero leaves the field without a terminator.
            int szSenderId_count = 64;
            ret = srcBuf.readCString(ref szSenderId, szSenderId_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szSenderNickname_count = 128;
            ret = srcBuf.readCString(ref szSenderNickname, szSenderNickname_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwSenderLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bSenderVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bIsSpeaker);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szAddresseeId_count = 64;
            ret = srcBuf.readCString(ref szAddresseeId, szAddresseeId_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The portrait URL block is 512 bytes wide, matching the array allocated in the
            // constructor.
            int szPotraitURL_count = 512;
            ret = srcBuf.readCString(ref szPotraitURL, szPotraitURL_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref dwChatIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bAudioTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            int szContentMsg_count = 256;
            ret = srcBuf.readCString(ref szContentMsg, szContentMsg_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The final 128-byte block ends the fixed layout, and nothing checks for bytes that
            // remain after it.
            int szAudioFileName_count = 128;
            ret = srcBuf.readCString(ref szAudioFileName, szAudioFileName_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        // visualize data into string
        //////////////////////////////////////////////////////////////////////////
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh text buffer is used on each call, so output does not build up across calls.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            // The text is handed back even when a print step failed, so the caller may get the
            // output only up to the failing field.
            buffer = destBuf.getVisualBuf();   
            return ret;
        }

        /// <summary>
        /// Prints the fields in the same order as pack. Each entry uses a bracketed field name as
        /// its label, together with the given indent and separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Byte fields use the format "0x{0:x2}", so a chat type of 255 prints as 0xff.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bChatType]", "0x{0:x2}", bChatType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // String fields go through printString, which takes the raw byte array rather than a
            // converted string.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderId]", szSenderId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderNickname]", szSenderNickname);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Integer fields use "{0:d}" and print in decimal, for example a level of 30 prints as
            // 30.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSenderLevel]", "{0:d}", dwSenderLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSenderVipLevel]", "0x{0:x2}", bSenderVipLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSpeaker]", "0x{0:x2}", bIsSpeaker);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAddresseeId]", szAddresseeId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotraitURL]", szPotraitURL);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTime]", "{0:d}", ullTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChatIndex]", "{0:d}", dwChatIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAudioTime]", "0x{0:x2}", bAudioTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContentMsg]", szContentMsg);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAudioFileName]", szAudioFileName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Unlike the other wrappers, this one does not test buffer for null before it calls
        /// GetLength.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // An empty array or a size beyond the array length is rejected before the call that
            // always fails below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never writes sizeInfo, so
        /// callers must not rely on this record carrying size information.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
