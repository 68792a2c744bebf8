/*
 * Converts a gang-invite record, made of four zero-terminated byte-array strings and six unsigned
 * integers, to and from TDR byte buffers, and renders it as readable text. The pack and unpack
 * pairs use a length-prefixed layout, while load reads a fixed-width layout with no prefixes. Each
 * byte[] overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the
 * buffer overload, which does the field-by-field work. Every method walks the fields in the same
 * order, so the wire formats depend on that order staying identical in pack, unpack, load and
 * visualize. Any failing step returns its error code at once, and fields already read or written
 * are not rolled back.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    /// <summary>
    /// Record type that plugs into the TDR interface; the four string arrays are fixed-capacity C
    /// strings, and their capacities (64, 20, 32, 64) are repeated as literals in pack and load, so
    /// changing one means changing all three places.
    /// </summary>
    public class MAIL_GANG_INVITE : tsf4g_csharp_interface
    {
        public MAIL_GANG_INVITE ()
        {
            // Allocation sets each string's capacity including its terminator, so a string can
            // hold at most capacity minus one characters; for example szInviter holds 63.
            szInviter = new byte[64];
            szGangShortName = new byte[20];
            szGangName = new byte[32];
            szLeaderName = new byte[64];
        }
    
        /// <summary>
        /// Nothing needs initialising beyond the constructor's allocations, so this reports success
        /// without touching any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
    
        //package to local buffer accord to buffer type
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any wrapping
            // happens.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer covers only the first size bytes of the array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Buffer and usedSize are updated only on success; on any error the caller's array
                // reference and usedSize keep their old values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
    
        //pack to mem buffer
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION means "current", so both collapse to CURRVERSION;
            // with both versions equal to 1, any input ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            // Since the normalised cutVer is at least 1 and BASEVERSION is 1, this branch can only
            // return an error if the version constants change.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Each string is written as a 4-byte length followed by its bytes; the position is
            // remembered so the length can be written back once the string is in place.
            Int32 iBegin1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Length counting starts after the reserved 4 bytes, so the prefix counts only the
            // string bytes and terminator.
            Int32 iCalBegin1 = destBuf.getUsedSize();
            int strlen = TdrTypeUtil.cstrlen(szInviter);
    
            // A length equal to the capacity would mean the array has no terminator inside it, so
            // 64 or more characters is rejected; 63 passes and writes a prefix of 64.
            if (strlen >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
    
            iRet = destBuf.writeCString(szInviter,strlen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly because writeCString is given only the
            // characters before it.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Worked example: szInviter holding "abc" gives strlen 3, 3 chars plus the 0 byte
            // advance usedSize by 4, so 4 is patched into the reserved slot and the field occupies
            // 8 bytes in total.
            UInt32 cal1 = (UInt32)(destBuf.getUsedSize() - iCalBegin1);
            iRet = destBuf.writeUInt32(cal1, iBegin1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 iBegin2 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 iCalBegin2 = destBuf.getUsedSize();
            int strlen2 = TdrTypeUtil.cstrlen(szGangShortName);
    
            // Same prefix, limit and terminator steps as szInviter, with a capacity of 20, so at
            // most 19 characters.
            if (strlen2 >= 20)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
    
            iRet = destBuf.writeCString(szGangShortName,strlen2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            UInt32 cal2 = (UInt32)(destBuf.getUsedSize() - iCalBegin2);
            iRet = destBuf.writeUInt32(cal2, iBegin2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 iBegin3 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 iCalBegin3 = destBuf.getUsedSize();
            int strlen3 = TdrTypeUtil.cstrlen(szGangName);
    
            // Capacity is 32 here, so at most 31 characters.
            if (strlen3 >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
    
            iRet = destBuf.writeCString(szGangName,strlen3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            UInt32 cal3 = (UInt32)(destBuf.getUsedSize() - iCalBegin3);
            iRet = destBuf.writeUInt32(cal3, iBegin3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 iBegin4 = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            Int32 iCalBegin4 = destBuf.getUsedSize();
            int strlen4 = TdrTypeUtil.cstrlen(szLeaderName);
    
            // Capacity is 64 here, so at most 63 characters.
            if (strlen4 >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
    
            iRet = destBuf.writeCString(szLeaderName,strlen4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            UInt32 cal4 = (UInt32)(destBuf.getUsedSize() - iCalBegin4);
            iRet = destBuf.writeUInt32(cal4, iBegin4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The six numeric fields follow the strings with no prefixes, 4+4+2+2+2+4 = 18 bytes,
            // in the order unpack and load read them back.
            iRet = destBuf.writeUInt32(dwGangId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwAreaId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wIconIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt16(wMaxMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(dwGangProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
    
            // Reached only when every write succeeded; an earlier failure may leave a partly
            // written record in destBuf.
            return iRet;
        }
    
        //unpackge from local buffer accord to buffer type
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same buffer checks as the pack wrapper.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, so on error it shows how far reading got
            // rather than a full record's length.
            usedSize = srcBuf.getUsedSize();
    
            return iRet;
        }
    
        //from mem
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Version handling mirrors pack, so any cutVer normalises to 1 with the present
            // constants.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // The 4-byte prefix read here is the byte count pack wrote, including the terminator.
            UInt32 elemSize1 = 0;
            iRet = srcBuf.readUInt32(ref elemSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Checking the prefix against the bytes left in the buffer stops a string read from
            // running past the end of the input.
            if ((Int32)elemSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // A prefix larger than the array's capacity could not fit, so it is refused before
            // reading into szInviter.
            if ((Int32)elemSize1 > szInviter.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A zero prefix is refused because even an empty string needs its terminator byte.
            if (1 > elemSize1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // The string is read straight into the existing array; earlier fields have already
            // been overwritten if a later step fails.
            iRet = srcBuf.readCString(ref szInviter, (Int32)elemSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte counted by the prefix must be the terminator.
            if (0 != szInviter[elemSize1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            // The first zero must sit exactly at the end: a prefix of 4 with bytes "ab", 0, 0
            // gives cstrlen 2, so 3 is compared with 4 and the record is rejected.
            int cstrlen1 = TdrTypeUtil.cstrlen(szInviter) + 1;
            if (elemSize1 != cstrlen1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The second string goes through the same five checks against szGangShortName's
            // capacity of 20.
            UInt32 elemSize2 = 0;
            iRet = srcBuf.readUInt32(ref elemSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((Int32)elemSize2 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((Int32)elemSize2 > szGangShortName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > elemSize2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szGangShortName, (Int32)elemSize2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szGangShortName[elemSize2 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            int cstrlen2 = TdrTypeUtil.cstrlen(szGangShortName) + 1;
            if (elemSize2 != cstrlen2)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The third string is checked against szGangName's capacity of 32.
            UInt32 elemSize3 = 0;
            iRet = srcBuf.readUInt32(ref elemSize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((Int32)elemSize3 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((Int32)elemSize3 > szGangName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > elemSize3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szGangName, (Int32)elemSize3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szGangName[elemSize3 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            int cstrlen3 = TdrTypeUtil.cstrlen(szGangName) + 1;
            if (elemSize3 != cstrlen3)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The fourth string is checked against szLeaderName's capacity of 64.
            UInt32 elemSize4 = 0;
            iRet = srcBuf.readUInt32(ref elemSize4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((Int32)elemSize4 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((Int32)elemSize4 > szLeaderName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > elemSize4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szLeaderName, (Int32)elemSize4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 != szLeaderName[elemSize4 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    
            int cstrlen4 = TdrTypeUtil.cstrlen(szLeaderName) + 1;
            if (elemSize4 != cstrlen4)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The numeric fields are read in the same order and widths that pack wrote them, with
            // no extra checks on their values.
            iRet = srcBuf.readUInt32(ref dwGangId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwAreaId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wIconIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref wMaxMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwGangProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
    
            return iRet;
        }
    
        /// <summary>
        /// Wrapper for the fixed-width layout; like unpack it sets usedSize whether or not reading
        /// succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    
    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the caller's buffer before any read, and this method does
            // not restore it afterwards.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
    
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // In this layout each string fills its whole capacity with no prefix, so the four
            // strings take 64+20+32+64 = 180 bytes and the full record 198.
            int cstr1Size = 64;
            // Unlike unpack, nothing here checks for a terminator or compares lengths, so the
            // array contents are taken as read.
            iRet = srcBuf.readCString(ref szInviter, cstr1Size);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int cstr2Size = 20;
            iRet = srcBuf.readCString(ref szGangShortName, cstr2Size);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int cstr3Size = 32;
            iRet = srcBuf.readCString(ref szGangName, cstr3Size);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int cstr4Size = 64;
            iRet = srcBuf.readCString(ref szLeaderName, cstr4Size);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // Numeric fields follow the fixed string block in the same order as pack and unpack.
            iRet = srcBuf.readUInt32(ref dwGangId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = srcBuf.readUInt32(ref dwAreaId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = srcBuf.readUInt16(ref wIconIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = srcBuf.readUInt16(ref wMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = srcBuf.readUInt16(ref wMaxMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = srcBuf.readUInt32(ref dwGangProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
    
            return iRet;
        }
    
        /// <summary>
        /// The text is assigned to buffer even when visualize fails, so a partial rendering can
        /// come back with an error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
    
        //visualize to mem buffer
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each string field is printed under a bracketed name at the given indent and
            // separator, in the record's field order.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szInviter]", szInviter);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangShortName]", szGangShortName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", szGangName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLeaderName]", szLeaderName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // The integers use the "{0:d}" format, which prints them as plain decimal values.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangId]", "{0:d}", dwGangId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAreaId]", "{0:d}", dwAreaId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wIconIndex]", "{0:d}", wIconIndex);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMemberCnt]", "{0:d}", wMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxMemberCnt]", "{0:d}", wMaxMemberCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangProsper]", "{0:d}", dwGangProsper);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
    
            return iRet;
        }
    
        /// <summary>
        /// Checks the array like the other wrappers, then delegates without a usedSize output.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
    
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // No size field is declared for this record, so this always returns this error and
            // leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
        
    
        /// <summary>
        /// The string arrays are public and replaceable, but pack, unpack and load rely on their
        /// lengths matching the capacities set in the constructor.
        /// </summary>
        public byte[] szInviter;
        public byte[] szGangShortName;
        public byte[] szGangName;
        public byte[] szLeaderName;
        public uint dwGangId;
        public uint dwAreaId;
        public ushort wIconIndex;
        public ushort wMemberCnt;
        public ushort wMaxMemberCnt;
        public uint dwGangProsper;
        /// <summary>
        /// Both version bounds are 1, so cutVer normalisation in pack, unpack and load has only one
        /// possible result.
        /// </summary>
        static public readonly uint BASEVERSION = 1;
        static public readonly uint CURRVERSION = 1;
    };
}
