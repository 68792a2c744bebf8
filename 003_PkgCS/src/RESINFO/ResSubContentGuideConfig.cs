/*
 * Serializes a guide entry made of three unsigned 16-bit levels followed by three zero-terminated
 * byte strings of 32, 32 and 128 bytes. pack writes the levels, then each string as a 4-byte
 * length, its bytes and a terminating zero. unpack reads that layout back and validates every
 * length and terminator. load reads the levels and then each string as a fixed-size block with no
 * length. The byte-array overloads check the array, wrap it in a read or write buffer and call the
 * buffer overloads, each of which clamps cutVer first. visualize prints every field with a label,
 * and getSizeInfo reports that size info is not supported.
 */
using System;

namespace RESINFO
{
    public class ResSubContentGuideConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The three levels are written and read before any string, in the order unlock, start
        /// show, end show.
        /// </summary>
        public ushort wUnlockLevel;
        public ushort wStartShowLevel;
        public ushort wEndShowLevel;
        /// <summary>
        /// Holds up to 31 bytes plus a terminating zero. pack refuses 32 or more bytes before the
        /// zero.
        /// </summary>
        public byte[] szName;
        /// <summary>
        /// Follows the same 32-byte limit as szName and comes right after it in every layout.
        /// </summary>
        public byte[] szIcon;
        /// <summary>
        /// The only string here with a 128-byte limit: up to 127 bytes plus a terminating zero. It
        /// is the last field written and read.
        /// </summary>
        public byte[] szDesc;
        /// <summary>
        /// Sizes each string array to its limit. unpack compares incoming counts with these
        /// lengths, and load reads the same sizes, so changing one of them changes what input is
        /// accepted.
        /// </summary>
        public ResSubContentGuideConfig()
        {
            this.szName = new byte[32];
            this.szIcon = new byte[32];
            this.szDesc = new byte[128];
        }

        /// <summary>
        /// Does nothing and reports success. The fields keep the values the constructor gave them.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;
            return iRet;
        }

        /// <summary>
        /// Rejects a null array, an empty array, or a size beyond the array's length. buffer and
        /// usedSize change only when packing succeeds, so a failed call leaves usedSize as the
        /// caller passed it.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the three levels, then name, icon and description. unpack reads in exactly this
        /// order, so any reordering must be made in both. The first failing write ends the call,
        /// leaving a partial record in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION. For example,
            // cutVer 0 is packed as version 1.
            if (0 == cutVer || ResSubContentGuideConfig.CURRVERSION < cutVer)
            {
                cutVer = ResSubContentGuideConfig.CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNIMPLEMENT_ERR;
            }

            // The levels are written as plain 16-bit values with no length prefix or padding
            // between them.
            iRet = destBuf.writeUInt16(wUnlockLevel);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wStartShowLevel);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wEndShowLevel);
            if (0 != iRet)
            {
                return iRet;
            }

            // The 4-byte length slot is reserved before the name is written, and its position is
            // kept so it can be filled in once the size is known.
            int szName_OldPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (0 != iRet)
            {
                return iRet;
            }

            int szName_CountPos = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. 32 or more would leave no space for
            // the terminator in the 32-byte array, so it is rejected.
            int szName_UTF8CharCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName);
            if (szName_UTF8CharCount >= 32)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }
            iRet = destBuf.writeCString(this.szName, szName_UTF8CharCount);
            if (0 != iRet)
            {
                return iRet;
            }

            // The terminator is written on its own, because writeCString is given only the bytes
            // before it.
            iRet = destBuf.writeUInt8(0);
            if (0 != iRet)
            {
                return iRet;
            }

            // The count covers the text plus the terminator. For a name "Hero", cstrlen is 4, five
            // bytes are written, and 5 goes into the slot at szName_OldPos.
            int szName_ElemCount = destBuf.getUsedSize() - szName_CountPos;
            iRet = destBuf.writeUInt32((uint)(szName_ElemCount), szName_OldPos);

            if (0 != iRet)
            {
                return iRet;
            }

            // The icon goes through the same reserve, write, terminate and fill-in sequence, with
            // the same 32-byte limit.
            int szIcon_OldPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (0 != iRet)
            {
                return iRet;
            }

            int szIcon_CountPos = destBuf.getUsedSize();
            int szIcon_UTF8CharCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon);
            if (szIcon_UTF8CharCount >= 32)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }
            iRet = destBuf.writeCString(this.szIcon, szIcon_UTF8CharCount);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (0 != iRet)
            {
                return iRet;
            }

            int szIcon_ElemCount = destBuf.getUsedSize() - szIcon_CountPos;
            iRet = destBuf.writeUInt32((uint)(szIcon_ElemCount), szIcon_OldPos);

            if (0 != iRet)
            {
                return iRet;
            }

            // The description follows the same sequence as the name and icon.
            int szDesc_OldPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (0 != iRet)
            {
                return iRet;
            }

            int szDesc_CountPos = destBuf.getUsedSize();
            int szDesc_UTF8CharCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc);
            // The limit here is 128. A 127-byte description is accepted and stored with a count of
            // 128, while a 128-byte one is rejected.
            if (szDesc_UTF8CharCount >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }
            iRet = destBuf.writeCString(this.szDesc, szDesc_UTF8CharCount);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (0 != iRet)
            {
                return iRet;
            }

            int szDesc_ElemCount = destBuf.getUsedSize() - szDesc_CountPos;
            iRet = destBuf.writeUInt32((uint)(szDesc_ElemCount), szDesc_OldPos);

            if (0 != iRet)
            {
                return iRet;
            }

            // Reaching this point means every write succeeded, so iRet holds the success value.
            return iRet;
        }

        /// <summary>
        /// Applies the same argument checks as pack. usedSize is always set from the read buffer,
        /// even on error, so it shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes. Each field is overwritten as it is read, so an error
        /// partway through leaves the levels and any earlier strings already replaced.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

            if (0 == cutVer || ResSubContentGuideConfig.CURRVERSION < cutVer)
            {
                cutVer = ResSubContentGuideConfig.CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNIMPLEMENT_ERR;
            }

            // The levels come first and have no validation of their own beyond a successful read.
            iRet = srcBuf.readUInt16(ref this.wUnlockLevel);

            if (0 != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wStartShowLevel);

            if (0 != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wEndShowLevel);

            if (0 != iRet)
            {
                return iRet;
            }

            UInt32 szName_Count = 0;
            iRet = srcBuf.readUInt32(ref szName_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            // The count must fit in the unread input and in the 32-byte szName, and it must be at
            // least 1 for the terminator. A count of 33 is rejected here even when the input holds
            // that many bytes.
            if (szName_Count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_BUFFER_ERR;
            }

            if (szName_Count > this.szName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }

            if (szName_Count < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_LESS_THEN_DATA_ERR;
            }

            iRet = srcBuf.readCString(ref this.szName, (Int32)szName_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            // The last counted byte must be zero, and cstrlen plus 1 must equal the count. A count
            // of 5 holding H, i, 0, 0, 0 fails the second test, because 2 + 1 is not 5.
            if (0 != this.szName[szName_Count - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            int szNamesizeInfo = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szName) + 1);
            if (szName_Count != szNamesizeInfo)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            // The icon is checked by the same rules as szName, against its own 32-byte array.
            UInt32 szIcon_Count = 0;
            iRet = srcBuf.readUInt32(ref szIcon_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            if (szIcon_Count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_BUFFER_ERR;
            }

            if (szIcon_Count > this.szIcon.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }

            if (szIcon_Count < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_LESS_THEN_DATA_ERR;
            }

            iRet = srcBuf.readCString(ref this.szIcon, (Int32)szIcon_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            if (0 != this.szIcon[szIcon_Count - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            int szIconsizeInfo = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szIcon) + 1);
            if (szIcon_Count != szIconsizeInfo)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            // The description is checked by the same rules, but the array-size limit here is 128.
            UInt32 szDesc_Count = 0;
            iRet = srcBuf.readUInt32(ref szDesc_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            if (szDesc_Count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_BUFFER_ERR;
            }

            if (szDesc_Count > this.szDesc.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }

            if (szDesc_Count < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_LESS_THEN_DATA_ERR;
            }

            iRet = srcBuf.readCString(ref this.szDesc, (Int32)szDesc_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            if (0 != this.szDesc[szDesc_Count - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            int szDescsizeInfo = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szDesc) + 1);
            if (szDesc_Count != szDescsizeInfo)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same checks and usedSize handling as the unpack wrapper, but reads through
        /// load's fixed layout.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (buffer == null || buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the three levels, then each string as a fixed block with no length prefix. Unlike
        /// unpack, it does not check terminators or counts. Endian handling on the reader is
        /// disabled before the first read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

            if (0 == cutVer || ResSubContentGuideConfig.CURRVERSION < cutVer)
            {
                cutVer = ResSubContentGuideConfig.CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNIMPLEMENT_ERR;
            }

            iRet = srcBuf.readUInt16(ref this.wUnlockLevel);

            if (0 != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wStartShowLevel);

            if (0 != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readUInt16(ref this.wEndShowLevel);

            if (0 != iRet)
            {
                return iRet;
            }

            // 32 matches the length of szName set in the constructor. No count is taken from the
            // input.
            int szNameCount = 32;
            iRet = srcBuf.readCString(ref this.szName, szNameCount);
            if (0 != iRet)
            {
                return iRet;
            }

            int szIconCount = 32;
            iRet = srcBuf.readCString(ref this.szIcon, szIconCount);
            if (0 != iRet)
            {
                return iRet;
            }

            // 128 matches the length of szDesc, the last field in this layout.
            int szDescCount = 128;
            iRet = srcBuf.readCString(ref this.szDesc, szDescCount);
            if (0 != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Creates a new visual buffer and returns its text through buffer. The text is returned
        /// even when printing failed, so it may hold only the fields printed before the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;

        }

        /// <summary>
        /// Prints the three levels in decimal and then the three strings, each with a bracketed
        /// label, in the same order as pack. It stops at the first print that fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;


            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wUnlockLevel]", "{0:d}", this.wUnlockLevel);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStartShowLevel]", "{0:d}", this.wStartShowLevel);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wEndShowLevel]", "{0:d}", this.wEndShowLevel);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", this.szName);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", this.szDesc);
            if (0 != iRet)
            {
                return iRet;
            }

            return iRet;

        }

        /// <summary>
        /// Checks the array and size, then returns whatever the buffer overload returns, which is
        /// the not-supported error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_NOT_SUP_SIZEINFO_ERR every time and leaves sizeInfo untouched.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_SUP_SIZEINFO_ERR;
        }

        /// <summary>
        /// Both bounds are 1, so the clamp in pack, unpack and load leaves cutVer at 1 for any
        /// input. For example, 0 becomes 1 and 9 becomes 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }
}
