/*
 * Holds a record made of a counted byte buffer of up to 1024 entries and three zero-terminated
 * byte strings of up to 255 characters, and converts it to and from TDR buffers. The ref-array
 * entry points of pack, unpack and load check the caller's array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand off to the buffer overloads. Those overloads work through the fields in a
 * fixed order: wLen, the szBuff bytes, then szOpenKey, szPf and szPfKey. pack and unpack use a
 * compact form in which only wLen bytes are sent and each string carries a 4-byte length prefix,
 * while load reads a fixed-size layout. visualize renders the same fields as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSAuthenticate : tsf4g_csharp_interface
    {
        
        
        /// <summary>
        /// Count of szBuff entries that pack, unpack and visualize treat as meaningful, and each of
        /// them fails above 1024; load reads it but copies all 1024 entries regardless.
        /// </summary>
        public ushort wLen;
        /// <summary>
        /// Fixed 1024-element storage; only the first wLen entries are written by pack or read by
        /// unpack.
        /// </summary>
        public sbyte[] szBuff;
        /// <summary>
        /// szOpenKey, szPf and szPfKey are 256-byte C-string buffers whose text runs up to the
        /// first zero byte, so at most 255 characters fit alongside the terminator.
        /// </summary>
        public byte[] szOpenKey;
        public byte[] szPf;
        public byte[] szPfKey;
        /// <summary>
        /// With both versions at 1, the clamping in pack, unpack and load turns every cutVer into
        /// 1, so the version-mismatch branch is not reached with these values.
        /// </summary>
        public static readonly uint BASEVERSION = 0x00000001;
        public static readonly uint CURRVERSION = 0x00000001;
        /// <summary>
        /// Allocates every array at full capacity up front so unpack and load can write into them
        /// by index without resizing.
        /// </summary>
        public CSAuthenticate()
        {
            szBuff = new sbyte[1024];
            szOpenKey = new byte[256];
            szPf = new byte[256];
            szPfKey = new byte[256];
        }

        /// <summary>
        /// Leaves every field untouched and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// On success the buffer reference and usedSize are refreshed from the write buffer; on
        /// failure usedSize keeps its old value, so callers must check the return code before
        /// trusting it.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // size is the number of bytes the write buffer may use and may not exceed the array
            // length.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size); 
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 means the current version, and any requested version newer than this type
            // knows is also lowered to CURRVERSION.
            if (0 == cutVer || cutVer > CURRVERSION)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_VERSION_NO_MATCH;

            // wLen goes out as a 16-bit count ahead of the bytes it governs, so the reader knows
            // how many to take.
            iRet = destBuf.writeUInt16(this.wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // Rejects counts beyond szBuff's capacity so the loop below cannot index past the
            // array.
            if (1024 < wLen)
                return TdrError.ErrorType.TDR_ERR_SARRAY_ITEM_COUNT_EXCEED;
            // Writes only the used prefix of szBuff, one signed byte at a time.
            for (int i0 = 0;i0 < this.wLen; ++i0)
            {
                iRet = destBuf.writeInt8( this.szBuff[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                // Each string is length-prefixed: remember where the prefix goes, reserve 4 bytes
                // for it, write the string and its terminator, then backfill the prefix with the
                // byte count written after the reserved slot. Example: szOpenKey holding "abc"
                // gives strLen 3, writes 3 bytes plus a 0, so the prefix becomes 4 and the field
                // takes 8 bytes.
                int tdrPackCurUsedSize0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                int tdrPackVarUsedSize0 = destBuf.getUsedSize();
                int strLen = TdrTypeUtil.cstrlen(this.szOpenKey);
                // Rejects strings of 256 or more characters, which would leave no room in the
                // 256-byte field for the terminator written next.
                if (strLen >= 256)
                    return TdrError.ErrorType.TDR_ERR_CSTR_OVERFLOW;
                iRet = destBuf.writeCString(this.szOpenKey, strLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                // writeCString is given only strLen bytes, so the terminator is added explicitly
                // here; unpack insists on it.
                iRet = destBuf.writeUInt8(0x00);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                int tdrPackOffSize0 = (int)(destBuf.getUsedSize() - tdrPackVarUsedSize0);
                // This overload writes at the saved offset tdrPackCurUsedSize0 instead of
                // appending, filling the 4 bytes reserved above.
                iRet = destBuf.writeUInt32((UInt32)(tdrPackOffSize0), tdrPackCurUsedSize0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                // Same length-prefixed layout as szOpenKey, applied to szPf.
                int tdrPackCurUsedSize1 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                int tdrPackVarUsedSize1 = destBuf.getUsedSize();
                int strLen = TdrTypeUtil.cstrlen(this.szPf);
                if (strLen >= 256)
                    return TdrError.ErrorType.TDR_ERR_CSTR_OVERFLOW;
                iRet = destBuf.writeCString(this.szPf, strLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8(0x00);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                int tdrPackOffSize1 = (int)(destBuf.getUsedSize() - tdrPackVarUsedSize1);
                iRet = destBuf.writeUInt32((UInt32)(tdrPackOffSize1), tdrPackCurUsedSize1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                // Same layout again for szPfKey; it is the last field, so the iRet left here is
                // the overall result.
                int tdrPackCurUsedSize2 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                int tdrPackVarUsedSize2 = destBuf.getUsedSize();
                int strLen = TdrTypeUtil.cstrlen(this.szPfKey);
                if (strLen >= 256)
                    return TdrError.ErrorType.TDR_ERR_CSTR_OVERFLOW;
                iRet = destBuf.writeCString(this.szPfKey, strLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                iRet = destBuf.writeUInt8(0x00);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                int tdrPackOffSize2 = (int)(destBuf.getUsedSize() - tdrPackVarUsedSize2);
                iRet = destBuf.writeUInt32((UInt32)(tdrPackOffSize2), tdrPackCurUsedSize2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, giving the number of bytes
        /// consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrReadBuf ntohBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref ntohBuf, cutVer);
            usedSize = ntohBuf.getUsedSize();
            return iRet;

        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_VERSION_NO_MATCH;

            // Fields come back in the order pack wrote them; the count check below must pass
            // before any szBuff entry is read so the loop stays inside the 1024-element array.
            iRet = srcBuf.readUInt16(ref this.wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            if (1024 < wLen)
                return TdrError.ErrorType.TDR_ERR_SARRAY_ITEM_COUNT_EXCEED;
            // Entries of szBuff at index wLen and above are not touched and keep whatever they
            // held before.
            for (int i0 = 0;i0 < this.wLen; ++i0)
            {
                iRet = srcBuf.readInt8(ref this.szBuff[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            {
                // The 4-byte prefix is checked before any string byte is read: it must fit in the
                // unread bytes, fit in the 256-byte field, and be at least 1 to cover the
                // terminator.
                UInt32 tdrPackVarLen0 = 0 ;
                iRet = srcBuf.readUInt32(ref tdrPackVarLen0);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (tdrPackVarLen0 > srcBuf.getLeftSize())
                    return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
                if (tdrPackVarLen0 > this.szOpenKey.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_CSTR_OVERFLOW;

                if (1 > tdrPackVarLen0)
                    return TdrError.ErrorType.TDR_ERR_BUF_SIZE_LESS_THAN_HOSTSIZE;

                // Reads exactly the prefixed number of bytes, including the zero that pack
                // appended.
                iRet = srcBuf.readCString(ref this.szOpenKey, (int)(tdrPackVarLen0));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                // The last byte read must be the terminator.
                if (0 != this.szOpenKey[tdrPackVarLen0-1])
                    return TdrError.ErrorType.TDR_ERR_INVALID_TERMINATOR_IN_CSTR;

                // The first zero must also be that last byte: a prefix of 4 with bytes 'a','b',0,0
                // gives cstrlen 2 and anchor 3, so it is rejected as a misplaced terminator.
                int tdrPackAnchor0 = TdrTypeUtil.cstrlen(this.szOpenKey) + 1;
                if (tdrPackVarLen0 != tdrPackAnchor0)
                    return TdrError.ErrorType.TDR_ERR_INVALID_TERMINATOR_IN_CSTR;
            }
            {
                // Same checks and read for szPf.
                UInt32 tdrPackVarLen1 = 0 ;
                iRet = srcBuf.readUInt32(ref tdrPackVarLen1);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (tdrPackVarLen1 > srcBuf.getLeftSize())
                    return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
                if (tdrPackVarLen1 > this.szPf.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_CSTR_OVERFLOW;

                if (1 > tdrPackVarLen1)
                    return TdrError.ErrorType.TDR_ERR_BUF_SIZE_LESS_THAN_HOSTSIZE;

                iRet = srcBuf.readCString(ref this.szPf, (int)(tdrPackVarLen1));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                if (0 != this.szPf[tdrPackVarLen1-1])
                    return TdrError.ErrorType.TDR_ERR_INVALID_TERMINATOR_IN_CSTR;

                int tdrPackAnchor1 = TdrTypeUtil.cstrlen(this.szPf) + 1;
                if (tdrPackVarLen1 != tdrPackAnchor1)
                    return TdrError.ErrorType.TDR_ERR_INVALID_TERMINATOR_IN_CSTR;
            }
            {
                // Same checks and read for szPfKey.
                UInt32 tdrPackVarLen2 = 0 ;
                iRet = srcBuf.readUInt32(ref tdrPackVarLen2);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
                if (tdrPackVarLen2 > srcBuf.getLeftSize())
                    return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY;
                if (tdrPackVarLen2 > this.szPfKey.GetLength(0))
                    return TdrError.ErrorType.TDR_ERR_CSTR_OVERFLOW;

                if (1 > tdrPackVarLen2)
                    return TdrError.ErrorType.TDR_ERR_BUF_SIZE_LESS_THAN_HOSTSIZE;

                iRet = srcBuf.readCString(ref this.szPfKey, (int)(tdrPackVarLen2));
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;

                if (0 != this.szPfKey[tdrPackVarLen2-1])
                    return TdrError.ErrorType.TDR_ERR_INVALID_TERMINATOR_IN_CSTR;

                int tdrPackAnchor2 = TdrTypeUtil.cstrlen(this.szPfKey) + 1;
                if (tdrPackVarLen2 != tdrPackAnchor2)
                    return TdrError.ErrorType.TDR_ERR_INVALID_TERMINATOR_IN_CSTR;
            }
            return iRet;
        }

        /// <summary>
        /// Like the unpack entry point, reports the consumed size whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrReadBuf ntohBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref ntohBuf, cutVer); 
            usedSize = ntohBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Reads a fixed layout rather than the packed form, after calling disableEndian on
            // srcBuf.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_VERSION_NO_MATCH;

            // No range check on wLen here, and all 1024 szBuff entries are read whatever the count
            // says.
            iRet = srcBuf.readUInt16(ref this.wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            for (int i0 = 0; i0 < 1024; ++i0)
            {
                iRet = srcBuf.readInt8(ref this.szBuff[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            // Each string is read with a fixed element count of 256; unlike unpack there is no
            // length prefix and no terminator check.
            int tdrHostElmentCount0 = (int)(256);
            iRet = srcBuf.readCString(ref this.szOpenKey, tdrHostElmentCount0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            int tdrHostElmentCount1 = (int)(256);
            iRet = srcBuf.readCString(ref this.szPf, tdrHostElmentCount1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            int tdrHostElmentCount2 = (int)(256);
            iRet = srcBuf.readCString(ref this.szPfKey, tdrHostElmentCount2);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands it back even when rendering stopped on
        /// an error, so the string may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLen]", "{0:d}", this.wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The count has already been printed at this point, so an oversized wLen still shows
            // up in the text before the error is returned.
            if (1024 < wLen)
                return TdrError.ErrorType.TDR_ERR_SARRAY_ITEM_COUNT_EXCEED;
            // Prints the array header with the wLen count, then each used entry as a two-digit hex
            // value, then one separator to close the line.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[szBuff]", (long)this.wLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            for (int i0 = 0; i0 < this.wLen; ++i0)
            {
                iRet = destBuf.sprintf("0x{0:x2}", this.szBuff[i0]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    return iRet;
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The three strings are printed under their field names in the same order they are
            // packed.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenKey]",this.szOpenKey);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]",this.szPf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPfKey]",this.szPfKey);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            return iRet;
        }

        /// <summary>
        /// Checks and wraps the array, but the result comes entirely from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);  
            TdrError.ErrorType iRet = this.getSizeInfo(hostBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_INVALID_VERSION without reading srcBuf or setting sizeInfo,
            // so neither overload ever produces a size.
            return TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
        }
    }
}
