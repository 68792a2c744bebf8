/*
 * Serializes one notice record (a nested NoticeTag, timing and priority integers, three byte-array
 * C strings and two single-byte settings) through the TDR buffer types in three forms. pack and
 * unpack use a compact layout in which each string is preceded by a 32-bit byte count that
 * includes its zero terminator. load reads a fixed-width layout in which each string fills its
 * whole array capacity and has no prefix. Each byte-array overload checks its arguments, wraps the
 * array in a TdrWriteBuf or TdrReadBuf and forwards to the buffer overload. Those overloads visit
 * the fields in the one order that pack, unpack, load and visualize share, and return the first
 * error at once, so a failed call can leave the buffer partly written or the fields partly
 * overwritten.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS 
{ 
    /// <summary>
    /// Implements tsf4g_csharp_interface so a Notice can be handled like other TDR records; the
    /// nested stNoticeTag is packed, unpacked, loaded and visualized by calling the same-named
    /// method on it before any of this record's own fields.
    /// </summary>
    public class Notice : tsf4g_csharp_interface
    { 
        public Notice ()
        { 
            // Allocating here makes every field non-null before any call. The lengths 256, 1024
            // and 1024 are relied on by pack and load as literals and by unpack through GetLength,
            // so changing one here means changing the matching constants below.
            stNoticeTag = new NoticeTag();
            szTitle = new byte[256]; 
            szContent = new byte[1024]; 
            szUrl = new byte[1024]; 
        } 

        /// <summary>
        /// Does no initialisation of its own and always reports success; the arrays are already
        /// allocated by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;


            return eRet;
        }
        /// <summary>
        /// size bounds how much of buffer the write buffer may use; cutVer is passed through
        /// unchanged and normalised in the buffer overload.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array, so the write buffer
            // never covers bytes outside it.
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);
            // Only on success are buffer and usedSize updated; after a failure they keep the
            // caller's values even though some fields may already have gone into the write buffer.
            if (TdrError.ErrorType.TDR_NO_ERROR == eRet)
            {
                // Assigned back because buffer is passed by ref; usedSize becomes the number of
                // bytes the record took.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return eRet;
        } 

        /// <summary>
        /// Writes the fields in the layout unpack expects; cutVer only gates the version check and
        /// is forwarded to the nested tag.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;


            // Normalises the requested version: 0 or anything above CURRVERSION means CURRVERSION.
            // With both constants at 1, inputs 0, 1 and 5 all become 1, so the check below cannot
            // fail with the current values.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_CUT_NOT_SURPPORT;
            } 

            // The nested tag goes first, then the fixed-size integers in declaration order; unpack
            // and load read in this same order, so reordering any write here breaks both.
            eRet = stNoticeTag.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeInt32(iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeUInt64(ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeUInt64(ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeInt32(iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeInt32(iInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeInt32(iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // Reserves a 4-byte slot for the title's byte count and remembers its offset so the
            // real count can be filled in once the string is out.
            int CUR_ENTRY_SIZE_POS_0 = destBuf.getUsedSize();
            eRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // Offset just past the slot; the count is measured from here, so it covers the string
            // bytes plus the terminator but not the slot itself.
            int STRING_COUNTER_POS_0 = destBuf.getUsedSize();
            int iStrLen_szTitle = TdrTypeUtil.cstrlen(szTitle);
            // A length of 256 or more leaves no room for the terminator within the 256-byte field,
            // which unpack on the reading side would reject; it is refused here instead.
            if ( 256 <= iStrLen_szTitle)
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MAX_GREAT_VALUE;
            }
            eRet = destBuf.writeCString(szTitle, iStrLen_szTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // The terminator is written separately because writeCString is given only the counted
            // characters.
            byte szTitle_EndChar = 0;
            eRet = destBuf.writeUInt8(szTitle_EndChar);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // Example: title "Hi" has length 2, so 'H', 'i' and 0 follow the slot and 3 is stored
            // in it, making 7 bytes for the whole entry.
            int CUR_ENTRY_ACTUAL_SIZE_0 = destBuf.getUsedSize() - STRING_COUNTER_POS_0;
            // Writes into the slot reserved earlier by passing its saved offset, filling the count
            // in after the fact.
            eRet = destBuf.writeUInt32((uint)CUR_ENTRY_ACTUAL_SIZE_0, CUR_ENTRY_SIZE_POS_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            eRet = destBuf.writeInt32(iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The content string goes through the same reserve, write, terminate and back-fill
            // steps as the title, with a 1024-byte limit.
            int CUR_ENTRY_SIZE_POS_1 = destBuf.getUsedSize();
            eRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            int STRING_COUNTER_POS_1 = destBuf.getUsedSize();
            int iStrLen_szContent = TdrTypeUtil.cstrlen(szContent);
            if ( 1024 <= iStrLen_szContent)
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MAX_GREAT_VALUE;
            }
            eRet = destBuf.writeCString(szContent, iStrLen_szContent);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            byte szContent_EndChar = 0;
            eRet = destBuf.writeUInt8(szContent_EndChar);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            int CUR_ENTRY_ACTUAL_SIZE_1 = destBuf.getUsedSize() - STRING_COUNTER_POS_1;
            eRet = destBuf.writeUInt32((uint)CUR_ENTRY_ACTUAL_SIZE_1, CUR_ENTRY_SIZE_POS_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The URL follows the same steps again, also limited to 1024 bytes.
            int CUR_ENTRY_SIZE_POS_2 = destBuf.getUsedSize();
            eRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            int STRING_COUNTER_POS_2 = destBuf.getUsedSize();
            int iStrLen_szUrl = TdrTypeUtil.cstrlen(szUrl);
            if ( 1024 <= iStrLen_szUrl)
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MAX_GREAT_VALUE;
            }
            eRet = destBuf.writeCString(szUrl, iStrLen_szUrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            byte szUrl_EndChar = 0;
            eRet = destBuf.writeUInt8(szUrl_EndChar);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            int CUR_ENTRY_ACTUAL_SIZE_2 = destBuf.getUsedSize() - STRING_COUNTER_POS_2;
            eRet = destBuf.writeUInt32((uint)CUR_ENTRY_ACTUAL_SIZE_2, CUR_ENTRY_SIZE_POS_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The two single-byte fields close the record; neither has a range check.
            eRet = destBuf.writeUInt8(bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = destBuf.writeUInt8(bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            return eRet;
        } 

        /// <summary>
        /// Same argument checks as the pack wrapper; the array is read, not replaced.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, then telling how far reading got before
            // the error.
            usedSize = srcBuf.getUsedSize();
            return eRet;
        }

        /// <summary>
        /// Reads the layout pack writes, validating each string's byte count against the bytes
        /// left, the target array's length and its own terminator.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version normalisation as pack; with both constants at 1 every accepted cutVer
            // ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_CUT_NOT_SURPPORT;
            } 

            // Each value is read straight into this object's fields, so an error partway leaves
            // earlier fields holding new values and later ones their old.
            eRet = stNoticeTag.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt64(ref ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt64(ref ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The title's byte count written by pack includes the terminator, so a valid value
            // lies between 1 and the 256-byte array length and must not exceed the bytes still
            // unread.
            uint CUR_ENTRY_ACTUAL_SIZE_0 = 0;
            eRet = srcBuf.readUInt32(ref CUR_ENTRY_ACTUAL_SIZE_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            if (CUR_ENTRY_ACTUAL_SIZE_0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_USED_BUF_NOT_ENOUGH;
            }
            if (CUR_ENTRY_ACTUAL_SIZE_0 > szTitle.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MAX_GREAT_VALUE;
            }
            // The lower bound must be checked before the indexing below: with a count of 0,
            // CUR_ENTRY_ACTUAL_SIZE_0 - 1 would wrap around as an unsigned value and index far
            // outside the array.
            if (sizeof(byte) > CUR_ENTRY_ACTUAL_SIZE_0)
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MIN_LESS_VALUE;
            }
            // Copies exactly the counted bytes into szTitle.
            eRet = srcBuf.readCString(ref szTitle, (int)CUR_ENTRY_ACTUAL_SIZE_0);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // The last counted byte must be the terminator pack appended.
            if( 0 != szTitle[CUR_ENTRY_ACTUAL_SIZE_0 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_SPACE_NOT_ENOUGH_FOR_EOF;
            }
            // The first zero must also be that last byte: a count of 4 over 'H', 0, 'i', 0 passes
            // the check above, but cstrlen gives 1, so 2 differs from 4 and the entry is rejected.
            int szTitle_StrLen = TdrTypeUtil.cstrlen(szTitle) + 1;
            if( CUR_ENTRY_ACTUAL_SIZE_0 != szTitle_StrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_SPACE_NOT_ENOUGH_FOR_EOF;
            } 

            eRet = srcBuf.readInt32(ref iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }

            // The content entry is validated exactly like the title, against its own 1024-byte
            // array.
            uint CUR_ENTRY_ACTUAL_SIZE_1 = 0;
            eRet = srcBuf.readUInt32(ref CUR_ENTRY_ACTUAL_SIZE_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            if (CUR_ENTRY_ACTUAL_SIZE_1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_USED_BUF_NOT_ENOUGH;
            }
            if (CUR_ENTRY_ACTUAL_SIZE_1 > szContent.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MAX_GREAT_VALUE;
            }
            if (sizeof(byte) > CUR_ENTRY_ACTUAL_SIZE_1)
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MIN_LESS_VALUE;
            }
            eRet = srcBuf.readCString(ref szContent, (int)CUR_ENTRY_ACTUAL_SIZE_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            if( 0 != szContent[CUR_ENTRY_ACTUAL_SIZE_1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_SPACE_NOT_ENOUGH_FOR_EOF;
            }
            int szContent_StrLen = TdrTypeUtil.cstrlen(szContent) + 1;
            if( CUR_ENTRY_ACTUAL_SIZE_1 != szContent_StrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_SPACE_NOT_ENOUGH_FOR_EOF;
            } 

            // The URL entry gets the same checks against its 1024-byte array.
            uint CUR_ENTRY_ACTUAL_SIZE_2 = 0;
            eRet = srcBuf.readUInt32(ref CUR_ENTRY_ACTUAL_SIZE_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            if (CUR_ENTRY_ACTUAL_SIZE_2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_USED_BUF_NOT_ENOUGH;
            }
            if (CUR_ENTRY_ACTUAL_SIZE_2 > szUrl.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MAX_GREAT_VALUE;
            }
            if (sizeof(byte) > CUR_ENTRY_ACTUAL_SIZE_2)
            {
                return TdrError.ErrorType.TDR_ERR_RANGE_MIN_LESS_VALUE;
            }
            eRet = srcBuf.readCString(ref szUrl, (int)CUR_ENTRY_ACTUAL_SIZE_2);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            if( 0 != szUrl[CUR_ENTRY_ACTUAL_SIZE_2 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_SPACE_NOT_ENOUGH_FOR_EOF;
            }
            int szUrl_StrLen = TdrTypeUtil.cstrlen(szUrl) + 1;
            if( CUR_ENTRY_ACTUAL_SIZE_2 != szUrl_StrLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_SPACE_NOT_ENOUGH_FOR_EOF;
            } 

            // The closing bytes are taken as they come, with no range check.
            eRet = srcBuf.readUInt8(ref bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt8(ref bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            return eRet;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            // Same argument checks and usedSize reporting as the unpack wrapper, but forwarding to
            // the fixed-width read.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return eRet;
        }

        /// <summary>
        /// Reads the same field order as unpack but with no string count prefixes, so this layout
        /// does not match pack's output.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian handling on the read buffer before anything is read, the nested tag
            // included; nothing here turns it back on, so the caller's TdrReadBuf keeps that
            // setting afterwards.
            srcBuf.disableEndian();
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version normalisation and lower-bound check as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if ( cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_CUT_NOT_SURPPORT;
            } 

            eRet = stNoticeTag.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt64(ref ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt64(ref ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // No count precedes the title: readCString is asked for the whole 256-byte field, so
            // the source must carry fixed-width string blocks, and no terminator or embedded-zero
            // checks follow.
            int szTitle_StrLen = 256;
            eRet = srcBuf.readCString(ref szTitle, szTitle_StrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readInt32(ref iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // Content and URL are likewise read as full 1024-byte blocks, matching the
            // constructor's allocations.
            int szContent_StrLen = 1024;
            eRet = srcBuf.readCString(ref szContent, szContent_StrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            int szUrl_StrLen = 1024;
            eRet = srcBuf.readCString(ref szUrl, szUrl_StrLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt8(ref bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = srcBuf.readUInt8(ref bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            return eRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh visual buffer is used and its text is copied out whether or not visualize
            // succeeded, so buffer can hold partial output after an error.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return eRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints a header line for the nested tag before its fields.
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNoticeTag]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // A negative indent is passed through unchanged instead of being incremented, so the
            // nested fields keep the same negative indent; otherwise they go one level in, e.g.
            // indent 2 gives 3.
            if ( 0 > indent)
            {
                eRet = stNoticeTag.visualize(ref destBuf, indent, separator);
            }
            else
            {
                eRet = stNoticeTag.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            // Integers print in decimal with {0:d}, the strings through printString from their
            // byte arrays, and the two byte fields as two-digit hex, e.g. 0x0a for 10.
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlatId]", "{0:d}", iPlatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullStartTime]", "{0:d}", ullStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEndTime]", "{0:d}", ullEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayTime]", "{0:d}", iPlayTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInterval]", "{0:d}", iInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriority]", "{0:d}", iPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTitle]", szTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iContentType]", "{0:d}", iContentType);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szContent]", szContent);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl]", szUrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLanguage]", "0x{0:x2}", bLanguage);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRollSpeed]", "0x{0:x2}", bRollSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != eRet)
            {
                return eRet;
            }
            return eRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
        {
            // Only an empty array or a size beyond it is rejected here; otherwise the array is
            // wrapped and the overload below decides the result.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_ARG_BUF_NOT_ENOUGH;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eRet= getSizeInfo(srcBuf,ref sizeInfo);
            return eRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            // Returns TDR_ERR_VERISON_LESS_REQUEST for any input without reading srcBuf, so
            // sizeInfo is never written and either overload yields this error whenever its
            // argument check passes.
            return TdrError.ErrorType.TDR_ERR_VERISON_LESS_REQUEST;
        }
        /// <summary>
        /// Lowest and highest versions this record can be cut to; both are 1, so every accepted
        /// cutVer is normalised to 1 by pack, unpack and load.
        /// </summary>
        public readonly static uint BASEVERSION = 1;
        public readonly static uint CURRVERSION = 1;

        /// <summary>
        /// Serialized first in every form, before iPlatId.
        /// </summary>
        public NoticeTag stNoticeTag;
        public Int32 iPlatId;
        public UInt64 ullStartTime;
        public UInt64 ullEndTime;
        public Int32 iPlayTime;
        public Int32 iInterval;
        public Int32 iPriority;
        /// <summary>
        /// Zero-terminated bytes; pack requires the text before the first zero to be shorter than
        /// 256, and unpack accepts a count of at most 256 including the terminator.
        /// </summary>
        public byte[] szTitle; // size = 256
        public Int32 iContentType;
        /// <summary>
        /// Same rules as szTitle with a 1024-byte bound.
        /// </summary>
        public byte[] szContent; // size = 1024
        /// <summary>
        /// Same rules as szTitle with a 1024-byte bound.
        /// </summary>
        public byte[] szUrl; // size = 1024
        /// <summary>
        /// Stored as a raw byte with no range check and printed in hex by visualize.
        /// </summary>
        public byte bLanguage;
        public byte bRollSpeed;
    } 
} 
