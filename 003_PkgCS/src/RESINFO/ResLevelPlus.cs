/*
 * Serializes a level record made of two zero-terminated byte strings and a 16-bit priority. pack
 * writes each string as a 4-byte length, its bytes and a terminating zero, and then writes the
 * priority. unpack reads that same layout back and checks each length and terminator. load reads a
 * different layout, where each string is a fixed-size block with no length. The byte-array
 * overloads check the caller's array, wrap it in a read or write buffer and call the buffer
 * overloads, and each of those first clamps cutVer the same way. visualize renders the fields as
 * labelled text, and getSizeInfo reports that size info is not supported.
 */
using System;

namespace RESINFO
{
    public class ResLevelPlus : tsf4g_csharp_interface
    {
        /// <summary>
        /// Holds the scene name as bytes up to the first zero. pack refuses 128 or more bytes
        /// before that zero, so a packed name and its terminator fit in the 128-byte array.
        /// </summary>
        public byte[] szSceneName;
        /// <summary>
        /// Follows the same 128-byte, zero-terminated rule as szSceneName and comes straight after
        /// it in every layout.
        /// </summary>
        public byte[] szPrefabName;
        /// <summary>
        /// Written and read as an unsigned 16-bit value after both strings, so it is the last field
        /// in pack, unpack and load.
        /// </summary>
        public ushort wPriority;

        /// <summary>
        /// Allocates both name arrays at 128 bytes. unpack checks incoming counts against these
        /// lengths, and load reads into them, so a different array size changes what input is
        /// accepted.
        /// </summary>
        public ResLevelPlus()
        {
            this.szSceneName = new byte[128];
            this.szPrefabName = new byte[128];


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
        /// Rejects a null array, an empty array, or a size larger than the array before anything is
        /// written. buffer and usedSize are updated only when packing succeeds, so after a failure
        /// the caller's usedSize keeps its old value.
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
        /// Writes the scene name, then the prefab name, then the priority. unpack reads them in
        /// this same order, so a change here must be mirrored there. An error returns at once and
        /// leaves the fields written so far in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

            // A cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION. For
            // example, 0 becomes 1.
            if (0 == cutVer || ResLevelPlus.CURRVERSION < cutVer)
            {
                cutVer = ResLevelPlus.CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNIMPLEMENT_ERR;
            }

            // The length is not known until the string has been written, so 4 bytes are reserved
            // for it now and their position is kept so the length can be filled in later.
            int szSceneName_OldPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (0 != iRet)
            {
                return iRet;
            }

            int szSceneName_CountPos = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. A count of 128 or more would leave
            // no room for the terminator in a 128-byte field.
            int szSceneName_UTF8CharCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSceneName);
            if (szSceneName_UTF8CharCount >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }
            iRet = destBuf.writeCString(this.szSceneName, szSceneName_UTF8CharCount);
            if (0 != iRet)
            {
                return iRet;
            }

            // The terminator is written separately, because writeCString is given only the count
            // of bytes before it.
            iRet = destBuf.writeUInt8(0);
            if (0 != iRet)
            {
                return iRet;
            }

            // The stored count covers the string and its terminator. For "abc", cstrlen is 3, four
            // bytes follow the reserved slot, and 4 is written at szSceneName_OldPos.
            int szSceneName_ElemCount = destBuf.getUsedSize() - szSceneName_CountPos;
            iRet = destBuf.writeUInt32((uint)(szSceneName_ElemCount), szSceneName_OldPos);

            if (0 != iRet)
            {
                return iRet;
            }

            // The prefab name goes through the same steps as the scene name: reserve a slot, write
            // the string, write a zero, then fill in the count.
            int szPrefabName_OldPos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (0 != iRet)
            {
                return iRet;
            }

            int szPrefabName_CountPos = destBuf.getUsedSize();
            int szPrefabName_UTF8CharCount = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPrefabName);
            if (szPrefabName_UTF8CharCount >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }
            iRet = destBuf.writeCString(this.szPrefabName, szPrefabName_UTF8CharCount);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (0 != iRet)
            {
                return iRet;
            }

            int szPrefabName_ElemCount = destBuf.getUsedSize() - szPrefabName_CountPos;
            iRet = destBuf.writeUInt32((uint)(szPrefabName_ElemCount), szPrefabName_OldPos);

            if (0 != iRet)
            {
                return iRet;
            }

            // The priority follows the second string directly, with no length prefix.
            iRet = destBuf.writeUInt16(wPriority);
            if (0 != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same argument checks as pack. usedSize is set from the read buffer whether
        /// or not unpacking succeeded, so after an error it shows how far reading got.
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
        /// Reads the layout that pack writes. Fields are overwritten as they are read, so an error
        /// partway through leaves a mix of new and old values in the object.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

            if (0 == cutVer || ResLevelPlus.CURRVERSION < cutVer)
            {
                cutVer = ResLevelPlus.CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNIMPLEMENT_ERR;
            }

            UInt32 szSceneName_Count = 0;
            iRet = srcBuf.readUInt32(ref szSceneName_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            // The count must fit in the unread input and in the 128-byte array, and it must be at
            // least 1 so there is room for the terminator. A count of 0, or of 200, is rejected
            // before any string bytes are read.
            if (szSceneName_Count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_BUFFER_ERR;
            }

            if (szSceneName_Count > this.szSceneName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }

            if (szSceneName_Count < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_LESS_THEN_DATA_ERR;
            }

            iRet = srcBuf.readCString(ref this.szSceneName, (Int32)szSceneName_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            // The last counted byte must be zero.
            if (0 != this.szSceneName[szSceneName_Count - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            // No earlier zero may appear either. For a count of 4 holding a, b, 0, 0, the previous
            // check passes, but cstrlen gives 2 and 2 + 1 is not 4, so the read fails here.
            int szSceneNamesizeInfo = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szSceneName) + 1);
            if (szSceneName_Count != szSceneNamesizeInfo)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            // The prefab name is checked by the same four rules as the scene name.
            UInt32 szPrefabName_Count = 0;
            iRet = srcBuf.readUInt32(ref szPrefabName_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            if (szPrefabName_Count > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_BUFFER_ERR;
            }

            if (szPrefabName_Count > this.szPrefabName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_GREAT_THEN_DATA_ERR;
            }

            if (szPrefabName_Count < 1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZE_LESS_THEN_DATA_ERR;
            }

            iRet = srcBuf.readCString(ref this.szPrefabName, (Int32)szPrefabName_Count);

            if (0 != iRet)
            {
                return iRet;
            }

            if (0 != this.szPrefabName[szPrefabName_Count - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            int szPrefabNamesizeInfo = (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szPrefabName) + 1);
            if (szPrefabName_Count != szPrefabNamesizeInfo)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VALUE_NOT_EQUAl_ERR;
            }

            iRet = srcBuf.readUInt16(ref this.wPriority);

            if (0 != iRet)
            {
                return iRet;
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
        /// Reads each name as a block of 128 bytes with no length prefix, then reads the priority.
        /// Unlike unpack, it makes no terminator or count checks. Endian handling on the reader is
        /// disabled before the first read.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;

            if (0 == cutVer || ResLevelPlus.CURRVERSION < cutVer)
            {
                cutVer = ResLevelPlus.CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_UNIMPLEMENT_ERR;
            }

            // 128 matches the array length set in the constructor. No count is taken from the
            // input.
            int szSceneNameCount = 128;
            iRet = srcBuf.readCString(ref this.szSceneName, szSceneNameCount);
            if (0 != iRet)
            {
                return iRet;
            }

            int szPrefabNameCount = 128;
            iRet = srcBuf.readCString(ref this.szPrefabName, szPrefabNameCount);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref this.wPriority);

            if (0 != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds a new visual buffer and returns its text through buffer. The text is assigned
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
        /// Prints the scene name, the prefab name, and then the priority in decimal, each with a
        /// bracketed label. It stops at the first print that fails.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = 0;


            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szSceneName]", this.szSceneName);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szPrefabName]", this.szPrefabName);
            if (0 != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPriority]", "{0:d}", this.wPriority);
            if (0 != iRet)
            {
                return iRet;
            }

            return iRet;

        }

        /// <summary>
        /// Checks the array and size, then returns the result of the buffer overload, which is the
        /// not-supported error.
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
        /// Both bounds are 1, so after the clamp in pack, unpack and load, cutVer is 1. For
        /// example, 0 becomes 1 and 7 becomes 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }
}
