/*
 * Holds one record of chapter settings and converts it between object fields and bytes in two wire
 * layouts, plus a text dump. load reads a fixed layout where each string fills its full array
 * width (64, 128 and 64 bytes) with no length field. pack and unpack use a layout where each
 * string is preceded by a 4-byte count covering its text and its terminating zero. The
 * byte[]-taking overloads check the caller's array, wrap it in a TdrReadBuf or TdrWriteBuf, and
 * pass it to the buffer overloads. Those overloads read or write the fields in one fixed order and
 * stop at the first non-zero error code. The three byte arrays are allocated by the constructor
 * and reused as destinations by every later read, so their lengths limit what load and unpack
 * accept.
 */
namespace RESINFO
{
    using System.Runtime.CompilerServices;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// Implements tsf4g_csharp_interface. Every public field is changed in place by load and
    /// unpack, so an instance reused for several reads keeps whatever the last read left, including
    /// fields that a failed read never reached.
    /// </summary>
    public class ResGangDungeonConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the string buffers at the widths the wire code depends on. load reads that
        /// many bytes into each, unpack rejects a size field larger than the array, and pack
        /// rejects text that leaves no room for a terminator. The numeric fields start at zero.
        /// </summary>
        public ResGangDungeonConfig()
        {
            this.szChapterName = new byte[0x40];
            this.szChapterDungeonId = new byte[0x80];
            this.szChapterIcon = new byte[0x40];
        }

        /// <summary>
        /// Returns success without touching any field: it neither clears the numeric fields nor
        /// reallocates or zeroes the string arrays.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType type;
            type = 0;
            return type;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then passes a TdrReadBuf over
        /// the first size bytes to the other overload and returns its result unchanged, so sizeInfo
        /// stays as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            TdrReadBuf buf;
            TdrError.ErrorType type;
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            buf = new TdrReadBuf(ref buffer, size);
            type = this.getSizeInfo(buf, ref sizeInfo);
            return type;
        }

        /// <summary>
        /// Always reports that no size-info field is set for this record; srcBuf is not read and
        /// sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Checks that buffer is non-null, non-empty and at least size bytes long before wrapping
        /// it. usedSize is set from the reader's position whether or not the read succeeded, so
        /// after a failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrReadBuf buf;
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            buf = new TdrReadBuf(ref buffer, size);
            type = this.load(ref buf, cutVer);
            usedSize = buf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads the fixed layout in this order: chapter id, 64-byte name, 128-byte dungeon id,
        /// previous chapter id, first dungeon id, 64-byte icon, cooldown, then ten drop item ids.
        /// Because there are no length prefixes, the record spans 4 + 64 + 128 + 4 + 4 + 64 + 4 +
        /// 40 = 312 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            int nameLength;
            int dungeonIdLength;
            int iconLength;
            // Turns off byte-order conversion on srcBuf before any read; unpack leaves the
            // reader's setting as it finds it.
            srcBuf.disableEndian();
            TdrError.ErrorType type = 0;
            // Normalizes the requested version, so 0 or anything above CURRVERSION becomes
            // CURRVERSION. With both constants at 1, cutVer 0 becomes 1 and cutVer 7 becomes 1, so
            // the check below passes for every input. cutVer is not consulted again, because no
            // field depends on it.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read returns at the first non-zero code. Fields read before the failure keep
            // their new values and later ones keep their old values, so a failed load leaves a
            // mixed record.
            type = srcBuf.readUInt32(ref this.dwChapterId);
            if (0 != type)
            {
                return type;
            }
            // Reads the name as a fixed 64-byte block, matching the array width set in the
            // constructor; unlike unpack, no terminator check is made here.
            nameLength = 0x40;
            type = srcBuf.readCString(ref this.szChapterName, nameLength);
            if (0 != type)
            {
                return type;
            }
            dungeonIdLength = 0x80;
            type = srcBuf.readCString(ref this.szChapterDungeonId, dungeonIdLength);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwPreChapterId);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterFirstDungeonId);
            if (0 != type)
            {
                return type;
            }
            iconLength = 0x40;
            type = srcBuf.readCString(ref this.szChapterIcon, iconLength);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterShutdownCooldown);
            if (0 != type)
            {
                return type;
            }
            // The ten drop item ids follow as consecutive 4-byte integers in numeric order, the
            // same order that pack writes them and visualize prints them.
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId1);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId2);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId3);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId4);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId5);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId6);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId7);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId8);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId9);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId10);
            if (0 != type)
            {
                return type;
            }
            // Reaching this line means every read returned 0, so type is 0.
            return type;
        }

        /// <summary>
        /// Checks the destination array the same way load does. Only on success are buffer and
        /// usedSize updated: buffer becomes the writer's backing array and usedSize the number of
        /// bytes written. After a failure both keep the caller's values.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrWriteBuf buf;
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            buf = new TdrWriteBuf(ref buffer, size);
            type = this.pack(ref buf, cutVer);
            if (type == 0)
            {
                buffer = buf.getBeginPtr();
                usedSize = buf.getUsedSize();
            }
            return type;
        }

        /// <summary>
        /// Writes the length-prefixed layout that unpack reads: each integer as 4 bytes, and each
        /// string as a 4-byte size, then its text, then one zero byte. The size is filled in after
        /// the text has been written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            int nameSizePos;
            int nameBeginPos;
            int nameLength;
            int nameSize;
            int dungeonIdSizePos;
            int dungeonIdBeginPos;
            int dungeonIdLength;
            int dungeonIdSize;
            int iconSizePos;
            int iconBeginPos;
            int iconLength;
            int iconSize;
            TdrError.ErrorType type = 0;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = destBuf.writeUInt32(this.dwChapterId);
            if (0 != type)
            {
                return type;
            }
            // Remembers where the size field goes and reserves 4 bytes for it, then records where
            // the text starts so its size can be measured afterward.
            nameSizePos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (0 != type)
            {
                return type;
            }
            nameBeginPos = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. A length of 64 or more is rejected
            // because the text plus its terminator would then exceed the 64-byte width that unpack
            // accepts.
            nameLength = TdrTypeUtil.cstrlen(this.szChapterName);
            if (nameLength >= 0x40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szChapterName, nameLength);
            if (0 != type)
            {
                return type;
            }
            // Writes the terminator explicitly, because writeCString is given only the text
            // length.
            type = destBuf.writeUInt8(0);
            if (0 != type)
            {
                return type;
            }
            // The size covers the text plus the terminator. For a name "abc" the text is 3 bytes
            // and the zero makes 4, so 4 is written into the reserved slot at nameSizePos.
            nameSize = destBuf.getUsedSize() - nameBeginPos;
            type = destBuf.writeUInt32((uint) nameSize, nameSizePos);
            if (0 != type)
            {
                return type;
            }
            // The dungeon id uses the same reserve, write, terminate and fill-in steps as the
            // name, with a 128-byte limit, so its text can be at most 127 bytes.
            dungeonIdSizePos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (0 != type)
            {
                return type;
            }
            dungeonIdBeginPos = destBuf.getUsedSize();
            dungeonIdLength = TdrTypeUtil.cstrlen(this.szChapterDungeonId);
            if (dungeonIdLength >= 0x80)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szChapterDungeonId, dungeonIdLength);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (0 != type)
            {
                return type;
            }
            dungeonIdSize = destBuf.getUsedSize() - dungeonIdBeginPos;
            type = destBuf.writeUInt32((uint) dungeonIdSize, dungeonIdSizePos);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwPreChapterId);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterFirstDungeonId);
            if (0 != type)
            {
                return type;
            }
            // The icon uses the same steps with the 64-byte limit, after the two integer fields
            // that sit between the dungeon id and the icon.
            iconSizePos = destBuf.getUsedSize();
            type = destBuf.reserve(4);
            if (0 != type)
            {
                return type;
            }
            iconBeginPos = destBuf.getUsedSize();
            iconLength = TdrTypeUtil.cstrlen(this.szChapterIcon);
            if (iconLength >= 0x40)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            type = destBuf.writeCString(this.szChapterIcon, iconLength);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt8(0);
            if (0 != type)
            {
                return type;
            }
            iconSize = destBuf.getUsedSize() - iconBeginPos;
            type = destBuf.writeUInt32((uint) iconSize, iconSizePos);
            if (0 != type)
            {
                return type;
            }
            // The remaining fields are fixed 4-byte integers, so the end of the record is always
            // 44 bytes: the cooldown plus ten drop item ids.
            type = destBuf.writeUInt32(this.dwChapterShutdownCooldown);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId1);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId2);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId3);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId4);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId5);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId6);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId7);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId8);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId9);
            if (0 != type)
            {
                return type;
            }
            type = destBuf.writeUInt32(this.dwChapterDropItemId10);
            if (0 != type)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Uses the same checks as pack. As with load, usedSize is taken from the reader even when
        /// unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrReadBuf buf;
            TdrError.ErrorType type;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            buf = new TdrReadBuf(ref buffer, size);
            type = this.unpack(ref buf, cutVer);
            usedSize = buf.getUsedSize();
            return type;
        }

        /// <summary>
        /// Reads the layout that pack writes. Each string's size field is checked before any bytes
        /// are copied: it must fit in what is left of the buffer and in the destination array, and
        /// it must be at least 1 to hold the terminator.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            uint nameSize;
            uint dungeonIdSize;
            uint iconSize;
            TdrError.ErrorType type = 0;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            type = srcBuf.readUInt32(ref this.dwChapterId);
            if (0 != type)
            {
                return type;
            }
            nameSize = 0;
            type = srcBuf.readUInt32(ref nameSize);
            if (0 != type)
            {
                return type;
            }
            // The order of these checks decides which error is reported. A size of 100 with 50
            // bytes left gives TDR_ERR_SHORT_BUF_FOR_READ. A size of 100 with 200 bytes left
            // exceeds the 64-byte array and gives TDR_ERR_STR_LEN_TOO_BIG. A size of 0 gives
            // TDR_ERR_STR_LEN_TOO_SMALL.
            if (((int) nameSize) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) nameSize) > this.szChapterName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > nameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szChapterName, (int) nameSize);
            if (0 != type)
            {
                return type;
            }
            // The last byte read must be the terminator, and no earlier zero may appear. For a
            // size of 4, the bytes "ab\0\0" pass this first test, but cstrlen gives 2 and 2 + 1 is
            // not 4, so the read fails with TDR_ERR_STR_LEN_CONFLICT.
            if (0 != this.szChapterName[((int) nameSize) - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (nameSize != (TdrTypeUtil.cstrlen(this.szChapterName) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Applies the same size, terminator and length checks to the dungeon id, against its
            // 128-byte array.
            dungeonIdSize = 0;
            type = srcBuf.readUInt32(ref dungeonIdSize);
            if (0 != type)
            {
                return type;
            }
            if (((int) dungeonIdSize) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) dungeonIdSize) > this.szChapterDungeonId.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > dungeonIdSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szChapterDungeonId, (int) dungeonIdSize);
            if (0 != type)
            {
                return type;
            }
            if (0 != this.szChapterDungeonId[((int) dungeonIdSize) - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (dungeonIdSize != (TdrTypeUtil.cstrlen(this.szChapterDungeonId) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            type = srcBuf.readUInt32(ref this.dwPreChapterId);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterFirstDungeonId);
            if (0 != type)
            {
                return type;
            }
            // Applies the same checks to the icon, against its 64-byte array.
            iconSize = 0;
            type = srcBuf.readUInt32(ref iconSize);
            if (0 != type)
            {
                return type;
            }
            if (((int) iconSize) > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (((int) iconSize) > this.szChapterIcon.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            if (1 > iconSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            type = srcBuf.readCString(ref this.szChapterIcon, (int) iconSize);
            if (0 != type)
            {
                return type;
            }
            if (0 != this.szChapterIcon[((int) iconSize) - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            if (iconSize != (TdrTypeUtil.cstrlen(this.szChapterIcon) + 1))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The fixed integer fields follow with no version check; if the buffer runs short, the
            // read stops with the error code that readUInt32 returns.
            type = srcBuf.readUInt32(ref this.dwChapterShutdownCooldown);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId1);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId2);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId3);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId4);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId5);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId6);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId7);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId8);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId9);
            if (0 != type)
            {
                return type;
            }
            type = srcBuf.readUInt32(ref this.dwChapterDropItemId10);
            if (0 != type)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Builds a new text buffer, fills it through the other overload, and returns its text even
        /// if a field failed to print; in that case the string holds only the fields printed before
        /// the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf buf;
            TdrError.ErrorType type;
            buf = new TdrVisualBuf();
            type = this.visualize(ref buf, indent, separator);
            buffer = buf.getVisualBuf();
            return type;
        }

        /// <summary>
        /// Prints every field in wire order, each under its bracketed name, using indent and
        /// separator as given. Integers use the decimal format and the byte arrays go through
        /// printString. The first non-zero code stops the output.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType type = 0;
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterId]", "{0:d}", new object[] { this.dwChapterId });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterName]", this.szChapterName);
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterDungeonId]", this.szChapterDungeonId);
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPreChapterId]", "{0:d}", new object[] { this.dwPreChapterId });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterFirstDungeonId]", "{0:d}", new object[] { this.dwChapterFirstDungeonId });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printString(ref destBuf, indent, separator, "[szChapterIcon]", this.szChapterIcon);
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterShutdownCooldown]", "{0:d}", new object[] { this.dwChapterShutdownCooldown });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId1]", "{0:d}", new object[] { this.dwChapterDropItemId1 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId2]", "{0:d}", new object[] { this.dwChapterDropItemId2 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId3]", "{0:d}", new object[] { this.dwChapterDropItemId3 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId4]", "{0:d}", new object[] { this.dwChapterDropItemId4 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId5]", "{0:d}", new object[] { this.dwChapterDropItemId5 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId6]", "{0:d}", new object[] { this.dwChapterDropItemId6 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId7]", "{0:d}", new object[] { this.dwChapterDropItemId7 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId8]", "{0:d}", new object[] { this.dwChapterDropItemId8 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId9]", "{0:d}", new object[] { this.dwChapterDropItemId9 });
            if (0 != type)
            {
                return type;
            }
            type = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChapterDropItemId10]", "{0:d}", new object[] { this.dwChapterDropItemId10 });
            if (0 != type)
            {
                return type;
            }
            return type;
        }

        /// <summary>
        /// Both version bounds are 1, so every cutVer passed to load, pack or unpack is normalized
        /// to 1 and no field depends on the version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwChapterId;
        /// <summary>
        /// Holds 64 bytes of zero-terminated text, so pack allows at most 63 bytes of text.
        /// </summary>
        public byte[] szChapterName;
        /// <summary>
        /// Holds 128 bytes of zero-terminated text, so pack allows at most 127 bytes of text.
        /// </summary>
        public byte[] szChapterDungeonId;
        public uint dwPreChapterId;
        public uint dwChapterFirstDungeonId;
        /// <summary>
        /// Holds 64 bytes of zero-terminated text, with the same 63-byte limit as the name.
        /// </summary>
        public byte[] szChapterIcon;
        public uint dwChapterShutdownCooldown;
        /// <summary>
        /// Ten separate drop item fields rather than an array: load, pack, unpack and visualize
        /// each handle them one by one in numeric order.
        /// </summary>
        public uint dwChapterDropItemId1;
        public uint dwChapterDropItemId2;
        public uint dwChapterDropItemId3;
        public uint dwChapterDropItemId4;
        public uint dwChapterDropItemId5;
        public uint dwChapterDropItemId6;
        public uint dwChapterDropItemId7;
        public uint dwChapterDropItemId8;
        public uint dwChapterDropItemId9;
        public uint dwChapterDropItemId10;
    }
}
