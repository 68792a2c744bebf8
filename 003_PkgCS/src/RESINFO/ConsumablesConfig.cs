/*
 * Holds one consumable record and converts it between these fields and three other forms: a
 * length-prefixed binary stream (pack and unpack), a fixed-width binary layout (load), and
 * indented text (visualize). Each byte-array overload checks the array, wraps it in a TDR read or
 * write buffer, and delegates to the buffer overload. Fields are written and read in one fixed
 * order, and every step returns the first error code it meets. The four strings are NUL-terminated
 * byte arrays whose capacities, set in the constructor, bound the lengths that pack accepts and
 * that unpack and load read.
 */
using tsf4g_tdr_csharp;
namespace RESINFO{
    public class ConsumablesConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// Both version bounds are 1. The cutVer clamping in pack, unpack and load therefore turns
        /// 0, 1 and any larger value into 1, so the too-small error cannot arise while the two
        /// constants stay equal.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwConsumableID;
        public byte bType;
        /// <summary>
        /// Capacity is 32 bytes including the terminator. Pack rejects a name of 32 or more
        /// characters, so at most 31 characters plus the NUL are sent, and that is exactly the size
        /// unpack's capacity check lets back in.
        /// </summary>
        public byte[] szName;
        public byte bLevel;
        /// <summary>
        /// A 64-byte NUL-terminated buffer that follows the same rule as szName, so it holds at
        /// most 63 characters on pack.
        /// </summary>
        public byte[] szIconType;
        /// <summary>
        /// A 128-byte NUL-terminated buffer that holds at most 127 characters on pack; szInfoDesc
        /// below uses the same width.
        /// </summary>
        public byte[] szFuncDesc;
        public byte[] szInfoDesc;
        public uint dwSellPrice;
        public uint dwExp;
        public uint dwWayToGetMask;
        /// <summary>
        /// Always three entries. Pack, unpack, load and visualize each loop over a literal 3 rather
        /// than Params.Length, so the allocation and those loops must agree.
        /// </summary>
        public uint[] Params;
        /// <summary>
        /// Allocates the fixed-capacity arrays. Unpack compares each incoming string size against
        /// these lengths, while load reads 32, 64, 128 and 128 bytes into them regardless of
        /// content.
        /// </summary>
        public ConsumablesConfig ()
        {
            szName = new byte[32];
            szIconType = new byte[64];
            szFuncDesc = new byte[128];
            szInfoDesc = new byte[128];
            Params = new uint[3];
        }
        /// <summary>
        /// Does no initialization and always reports success; the constructor has already allocated
        /// the arrays.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then packs into the
        /// first size bytes. Buffer and usedSize are assigned by this method only on success;
        /// usedSize then holds the number of bytes written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the fields in declaration order. Integers go out directly, while each string goes
        /// out as a 4-byte length followed by its characters and a NUL. The length is only known
        /// after the string is written, so a placeholder is reserved first and patched afterwards.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version: 0 means the current version, and any number newer
            // than this type knows is lowered to the current one.
            if (( 0 == cutVer ) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt32(this.dwConsumableID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Remembers where the 4-byte length will live and reserves it. The next position noted
            // marks where the string bytes start, so the length can be measured as the distance
            // written past that point.
            int szNameSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof (uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szNameEndPos = destBuf.getUsedSize();
            // Cstrlen counts characters up to the first NUL. A count of 32 or more is rejected so
            // that the characters plus the terminator fit in 32 bytes.
            int szNameCurVersionCount =  (int) TdrTypeUtil.cstrlen(this.szName);
            if ( szNameCurVersionCount >= 32 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szName, szNameCurVersionCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written separately because writeCString was given only the
            // character count.
            iRet = destBuf.writeUInt8(0x00);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Worked example: for "Potion", the six characters plus the NUL leave the position 7
            // bytes past szNameEndPos. The value 7 is written into the reserved slot at
            // szNameSizePos, and the whole field takes 11 bytes.
            uint szNameSize = (uint)(destBuf.getUsedSize() - szNameEndPos);
            iRet = destBuf.writeUInt32(szNameSize, szNameSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same reserve, write, terminate and patch sequence as szName, but with a 64-byte
            // capacity, so at most 63 characters.
            int szIconTypeSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof (uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szIconTypeEndPos = destBuf.getUsedSize();
            int szIconTypeCurVersionCount =  (int) TdrTypeUtil.cstrlen(this.szIconType);
            if ( szIconTypeCurVersionCount >= 64 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szIconType, szIconTypeCurVersionCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0x00);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint szIconTypeSize = (uint)(destBuf.getUsedSize() - szIconTypeEndPos);
            iRet = destBuf.writeUInt32(szIconTypeSize, szIconTypeSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same sequence as szName, with a limit of 127 characters.
            int szFuncDescSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof (uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szFuncDescEndPos = destBuf.getUsedSize();
            int szFuncDescCurVersionCount =  (int) TdrTypeUtil.cstrlen(this.szFuncDesc);
            if ( szFuncDescCurVersionCount >= 128 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szFuncDesc, szFuncDescCurVersionCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0x00);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint szFuncDescSize = (uint)(destBuf.getUsedSize() - szFuncDescEndPos);
            iRet = destBuf.writeUInt32(szFuncDescSize, szFuncDescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Same sequence again for szInfoDesc, with at most 127 characters.
            int szInfoDescSizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof (uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szInfoDescEndPos = destBuf.getUsedSize();
            int szInfoDescCurVersionCount =  (int) TdrTypeUtil.cstrlen(this.szInfoDesc);
            if ( szInfoDescCurVersionCount >= 128 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szInfoDesc, szInfoDescCurVersionCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0x00);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint szInfoDescSize = (uint)(destBuf.getUsedSize() - szInfoDescEndPos);
            iRet = destBuf.writeUInt32(szInfoDescSize, szInfoDescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The trailing integers have fixed widths, so they need no length prefix.
            iRet = destBuf.writeUInt32(this.dwSellPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt32(this.dwWayToGetMask);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Each of the three parameters is written as 4 bytes, in index order.
            for (int i = 0; i < 3; i++)
            {
                iRet = destBuf.writeUInt32(this.Params[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Mirrors the pack wrapper for reading, except that usedSize is set whether or not
        /// unpacking succeeded. On an error it reports how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads what pack writes, straight into this object's fields, so a failure partway leaves
        /// earlier fields updated and later ones unchanged. Each string's length prefix is
        /// validated before its bytes are read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (( 0 == cutVer ) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref this.dwConsumableID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            uint szNameSize = 0;
            iRet = srcBuf.readUInt32(ref szNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The declared size is checked in order: it must fit in the remaining input, fit in
            // the 32-byte array, and be at least 1 so that a terminator is present.
            if ((int) szNameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)szNameSize > this.szName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szNameSize )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szName, (int) szNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last declared byte must be the NUL, and the first NUL must sit exactly there. A
            // prefix of 7 for "Potion" passes. A 7-byte payload "Pot", NUL, "io", NUL also ends in
            // NUL but gives cstrlen 3 + 1 = 4, so it fails with a length conflict.
            if ( 0 != this.szName[szNameSize - 1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szNameCurVerRealCount = (int)TdrTypeUtil.cstrlen(this.szName) + 1;
            if (szNameSize != szNameCurVerRealCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // BLevel sits between szName and szIconType in the stream, matching the order pack
            // uses.
            iRet = srcBuf.readUInt8(ref this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // SzIconType goes through the same prefix, capacity, minimum and terminator checks,
            // against its 64-byte array.
            uint szIconTypeSize = 0;
            iRet = srcBuf.readUInt32(ref szIconTypeSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int) szIconTypeSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)szIconTypeSize > this.szIconType.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szIconTypeSize )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szIconType, (int) szIconTypeSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ( 0 != this.szIconType[szIconTypeSize - 1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szIconTypeCurVerRealCount = (int)TdrTypeUtil.cstrlen(this.szIconType) + 1;
            if (szIconTypeSize != szIconTypeCurVerRealCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks as the other strings, against the 128-byte capacity.
            uint szFuncDescSize = 0;
            iRet = srcBuf.readUInt32(ref szFuncDescSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int) szFuncDescSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)szFuncDescSize > this.szFuncDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szFuncDescSize )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szFuncDesc, (int) szFuncDescSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ( 0 != this.szFuncDesc[szFuncDescSize - 1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szFuncDescCurVerRealCount = (int)TdrTypeUtil.cstrlen(this.szFuncDesc) + 1;
            if (szFuncDescSize != szFuncDescCurVerRealCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks for szInfoDesc, against 128 bytes.
            uint szInfoDescSize = 0;
            iRet = srcBuf.readUInt32(ref szInfoDescSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ((int) szInfoDescSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)szInfoDescSize > this.szInfoDesc.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if ( 1 > szInfoDescSize )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szInfoDesc, (int) szInfoDescSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if ( 0 != this.szInfoDesc[szInfoDescSize - 1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szInfoDescCurVerRealCount = (int)TdrTypeUtil.cstrlen(this.szInfoDesc) + 1;
            if (szInfoDescSize != szInfoDescCurVerRealCount)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            iRet = srcBuf.readUInt32(ref this.dwSellPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwWayToGetMask);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads three fixed 4-byte values, matching the pack loop.
            for (int i = 0; i < 3; i++)
            {
                iRet = srcBuf.readUInt32(ref this.Params[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same wrapper as the unpack one, but over the fixed-width load path; usedSize again
        /// reflects progress even on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (( null == buffer ) || ( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed-width layout with no length prefixes. Each string takes its full capacity,
        /// and no terminator or length checks are made, so this input is not interchangeable with
        /// pack's output.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the buffer before any field is read. Pack and unpack never call it, so
            // this read path and theirs leave the buffer in different settings.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (( 0 == cutVer ) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt32(ref this.dwConsumableID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Always reads the full 32 bytes whatever the name's length. The record is therefore 4
            // bytes of ID, 1 type, 32 name, 1 level, 64 icon, 128 and 128 for the descriptions,
            // then six 4-byte integers: 382 bytes in all.
            int szNameSize = 32;
            iRet = srcBuf.readCString(ref this.szName, szNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt8(ref this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szIconTypeSize = 64;
            iRet = srcBuf.readCString(ref this.szIconType, szIconTypeSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szFuncDescSize = 128;
            iRet = srcBuf.readCString(ref this.szFuncDesc, szFuncDescSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int szInfoDescSize = 128;
            iRet = srcBuf.readCString(ref this.szInfoDesc, szInfoDescSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwSellPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref this.dwWayToGetMask);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i = 0; i < 3; i++)
            {
                iRet = srcBuf.readUInt32(ref this.Params[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Renders into a new text buffer and copies the result out even when a field failed, so a
        /// partial rendering comes back alongside the error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints one labeled entry per field in declaration order, all with the same indent and
        /// separator, and stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConsumableID]", "{0:d}", this.dwConsumableID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Byte fields print as two-digit hex, so a bType of 5 shows as 0x05 and a bLevel of 10
            // as 0x0a; the 32-bit fields print in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLevel]", "0x{0:x2}", this.bLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconType]", this.szIconType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFuncDesc]", this.szFuncDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szInfoDesc]", this.szInfoDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSellPrice]", "{0:d}", this.dwSellPrice);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", this.dwExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The mask prints in decimal rather than hex, so a mask with bits 0 and 2 set shows as
            // 5.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWayToGetMask]", "{0:d}", this.dwWayToGetMask);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The array header carries the element count; the three values follow, each after a
            // space, then a single separator ends the field.
            iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[Params]", 3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i = 0; i < 3; i++)
            {
                iRet = destBuf.sprintf(" {0:d}", this.Params[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Checks only that the array is non-empty and at least size long, then wraps it and
        /// returns whatever the buffer overload reports.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (( 0 == buffer.GetLength(0) ) || ( size > buffer.GetLength(0) ))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,  size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
}
