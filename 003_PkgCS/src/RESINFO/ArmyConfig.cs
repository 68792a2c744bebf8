/*
 * Defines an army configuration record and converts it between an object, two binary layouts and
 * readable text. pack writes a compact layout: each string is preceded by a 4-byte length, which
 * is filled in after the string and its terminating zero are written, and Skills carries only
 * bSkillCnt entries. unpack reads that layout back and checks the lengths, terminators and count.
 * load reads a fixed-width layout instead, where every string takes its full array size and all
 * five skill slots are read. Each byte[] entry point checks the array, wraps it in a TDR buffer
 * and passes it to the buffer overload, which returns the first error it meets.
 */
namespace RESINFO
{
    /// 军队配置表
    public class ArmyConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Identifier of the army; it is the first field in both binary layouts, as a 2-byte value,
        /// and visualize prints it in decimal.
        /// </summary>
        public ushort wID;
        /// <summary>
        /// Army name as zero-terminated bytes in a 32-byte array, so it holds at most 31 characters
        /// plus the terminator.
        /// </summary>
        public byte[] szName;
        /// 军队描述
        public byte[] szDesc;
        /// 军队种族类型标识
        public byte bRace;
        /// 军队图标资源名
        public byte[] szIcon;
        /// 军队模型资源名
        public byte[] szMeshName;
        /// 军队规模类型
        public byte bArmySizeType;
        /// 可上阵排数
        public byte bMaxLine;
        /// 每排最多人数
        public byte bArmyNumOneLine;
        /// 前后位置排序(前到后 1-N)
        public ushort wOrder;
        /// 模型尺寸
        public ushort wMeshSize;
        /// <summary>
        /// Number of leading Skills entries that pack, unpack and visualize use; those three reject
        /// any value above 5, the length of Skills.
        /// </summary>
        public byte bSkillCnt;
        /// 士兵技能
        public uint[] Skills;
        /// <summary>
        /// Lowest version that pack, unpack and load accept once cutVer has been normalized; both
        /// this and CURRVERSION are 1.
        /// </summary>
        public static readonly uint BASEVERSION = ((uint)(1));
        /// <summary>
        /// Version that replaces a cutVer of 0, or any cutVer above it, in every serializer here.
        /// </summary>
        public static readonly uint CURRVERSION = ((uint)(1));
        /// <summary>
        /// The array lengths set here are the limits that pack and unpack check and the widths that
        /// load reads, so they must stay in step with the literals 32, 128 and 5 used in those
        /// methods.
        /// </summary>
        public ArmyConfig()
        {
            szName = new byte[32];
            szDesc = new byte[128];
            szIcon = new byte[32];
            szMeshName = new byte[32];
            Skills = new uint[5];
        }

        /// <summary>
        /// Does nothing to the fields and always reports success; field values come from the
        /// constructor or from a later unpack or load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Packs into a caller array. On success buffer is replaced by the wrapper's begin pointer
        /// and usedSize gets the byte count; on failure both are left as they were.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array, before any TDR
            // buffer is built.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf hostBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the fields in a fixed order that unpack mirrors exactly; any field added or moved
        /// here must be changed in unpack, load and visualize too.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt16(wID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The offset is saved and 4 bytes are reserved, because the string's packed length is
            // known only after it is written; the writeUInt32 call with this offset fills it in
            // later.
            int iMetaSzRefLenOff_szName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackStart_szName = destBuf.getUsedSize();

            // cstrlen counts the bytes before the first zero. A count of 32 or more leaves no room
            // for the terminator in a 32-byte field, so it is rejected; for example, 31 characters
            // pass and pack to 32 bytes.
            int iStrLen_szName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
            if (iStrLen_szName >= 32)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szName, iStrLen_szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written on purpose, because unpack requires the last byte of each
            // packed string to be zero.
            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The stored length includes the terminator. Example: the name "abc" packs as 3 bytes
            // plus a zero, so 4 goes into the reserved slot, giving 2 (wID) + 4 + 4 bytes so far.
            int iStrPackSz_szName = ((int)(destBuf.getUsedSize() - iStrPackStart_szName));
            iRet = destBuf.writeUInt32((uint)iStrPackSz_szName, iMetaSzRefLenOff_szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same length-prefix pattern for the description; the limit is 127 characters because
            // szDesc has 128 bytes.
            int iMetaSzRefLenOff_szDesc = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackStart_szDesc = destBuf.getUsedSize();

            int iStrLen_szDesc = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDesc);
            if (iStrLen_szDesc >= 128)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szDesc, iStrLen_szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackSz_szDesc = ((int)(destBuf.getUsedSize() - iStrPackStart_szDesc));
            iRet = destBuf.writeUInt32((uint)iStrPackSz_szDesc, iMetaSzRefLenOff_szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bRace sits between the two string pairs; unpack and load read it at the same point.
            iRet = destBuf.writeUInt8(bRace);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same length-prefix pattern for the icon name, with the 32-byte limit of szIcon.
            int iMetaSzRefLenOff_szIcon = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackStart_szIcon = destBuf.getUsedSize();

            int iStrLen_szIcon = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);
            if (iStrLen_szIcon >= 32)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szIcon, iStrLen_szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackSz_szIcon = ((int)(destBuf.getUsedSize() - iStrPackStart_szIcon));
            iRet = destBuf.writeUInt32((uint)iStrPackSz_szIcon, iMetaSzRefLenOff_szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same length-prefix pattern for the mesh name, with the 32-byte limit of szMeshName.
            int iMetaSzRefLenOff_szMeshName = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackStart_szMeshName = destBuf.getUsedSize();

            int iStrLen_szMeshName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName);
            if (iStrLen_szMeshName >= 32)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szMeshName, iStrLen_szMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iStrPackSz_szMeshName = ((int)(destBuf.getUsedSize() - iStrPackStart_szMeshName));
            iRet = destBuf.writeUInt32((uint)iStrPackSz_szMeshName, iMetaSzRefLenOff_szMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Fixed-width fields: three single bytes followed by two 2-byte values.
            iRet = destBuf.writeUInt8(bArmySizeType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bMaxLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bArmyNumOneLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wOrder);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt16(wMeshSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is written before it is checked, so a count above 5 fails with some bytes
            // already in the buffer.
            iRet = destBuf.writeUInt8(bSkillCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 5 is the length of Skills; a larger count would index past the array in the loop
            // below.
            if(bSkillCnt > 5)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first bSkillCnt entries are written; slots at or after the count are not
            // packed. For example, a count of 2 adds 8 bytes.
            for (int i = 0; i < bSkillCnt; i++)
            {
                iRet = destBuf.writeUInt32(Skills[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Unpacks from a caller array. usedSize is set whatever the result, so after an error it
        /// shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same array checks as pack: null, empty, or size larger than the array.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fields in the order pack writes them and checks each string's prefix before
        /// copying it into the fixed array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref wID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // This is the 4-byte length prefix, which counts the terminator, not an offset.
            uint stLenInfooff_szName = 0;
            iRet = srcBuf.readUInt32(ref stLenInfooff_szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length is checked in three steps: it must fit in the bytes left to read, fit the
            // 32-byte destination, and be at least 1 so that the terminator check below has a byte
            // to look at.
            if (((int)stLenInfooff_szName) > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (((int)stLenInfooff_szName) > szName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (0 >= stLenInfooff_szName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            // Copies exactly the prefixed number of bytes into szName; bytes after them keep
            // whatever the array held before.
            iRet = srcBuf.readCString(ref szName, ((int)stLenInfooff_szName));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last copied byte must be the terminator that pack wrote.
            if (0 != szName[stLenInfooff_szName - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The string length plus 1 must equal the prefix, so a zero earlier in the string is
            // rejected. Example: prefix 4 with bytes 'a',0,'c',0 gives cstrlen 1, so 2 ≠ 4 and the
            // result is a conflict.
            int iCharCount_szName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
            if (stLenInfooff_szName != iCharCount_szName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Same prefix checks for the description, against its 128-byte capacity.
            uint stLenInfooff_szDesc = 0;
            iRet = srcBuf.readUInt32(ref stLenInfooff_szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (((int)stLenInfooff_szDesc) > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (((int)stLenInfooff_szDesc) > szDesc.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (0 >= stLenInfooff_szDesc)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szDesc, ((int)stLenInfooff_szDesc));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != szDesc[stLenInfooff_szDesc - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iCharCount_szDesc = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDesc) + 1;
            if (stLenInfooff_szDesc != iCharCount_szDesc)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Read at the same point where pack wrote it, between the description and the icon
            // name.
            iRet = srcBuf.readUInt8(ref bRace);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same prefix checks for the icon name, against 32 bytes.
            uint stLenInfooff_szIcon = 0;
            iRet = srcBuf.readUInt32(ref stLenInfooff_szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (((int)stLenInfooff_szIcon) > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (((int)stLenInfooff_szIcon) > szIcon.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (0 >= stLenInfooff_szIcon)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szIcon, ((int)stLenInfooff_szIcon));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != szIcon[stLenInfooff_szIcon - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iCharCount_szIcon = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;
            if (stLenInfooff_szIcon != iCharCount_szIcon)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Same prefix checks for the mesh name, against 32 bytes.
            uint stLenInfooff_szMeshName = 0;
            iRet = srcBuf.readUInt32(ref stLenInfooff_szMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (((int)stLenInfooff_szMeshName) > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (((int)stLenInfooff_szMeshName) > szMeshName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            if (0 >= stLenInfooff_szMeshName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref szMeshName, ((int)stLenInfooff_szMeshName));
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != szMeshName[stLenInfooff_szMeshName - 1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iCharCount_szMeshName = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szMeshName) + 1;
            if (stLenInfooff_szMeshName != iCharCount_szMeshName)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The fixed-width fields follow in pack's order: three bytes, then two 2-byte values.
            iRet = srcBuf.readUInt8(ref bArmySizeType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bMaxLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bArmyNumOneLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wOrder);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wMeshSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is read before any skill, and the check below bounds it by the 5 slots of
            // Skills before the loop indexes the array.
            iRet = srcBuf.readUInt8(ref bSkillCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if(bSkillCnt > 5)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first bSkillCnt slots are overwritten; the rest keep their earlier values.
            for (int i = 0; i < bSkillCnt; i++)
            {
                iRet = srcBuf.readUInt32(ref Skills[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        /// <summary>
        /// Loads the fixed-width layout from a caller array; like unpack, it reports usedSize even
        /// when an error is returned.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Same array checks as pack and unpack.
            if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf hostBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a layout with no length prefixes. Each string takes its full array width and all
        /// five skill slots are read, so the byte order of the fields is the same as in pack, but
        /// the widths are different.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on srcBuf before any field is read, so it applies to every
            // read that follows in this method.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Same cutVer normalization as pack and unpack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref wID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reads a fixed 32-byte name field, with no length prefix and no terminator or length
            // checks like those in unpack.
            int staticBufLen_szName = 32;
            iRet = srcBuf.readCString(ref szName, staticBufLen_szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The description field is a fixed 128 bytes.
            int staticBufLen_szDesc = 128;
            iRet = srcBuf.readCString(ref szDesc, staticBufLen_szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bRace);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The icon field is a fixed 32 bytes.
            int staticBufLen_szIcon = 32;
            iRet = srcBuf.readCString(ref szIcon, staticBufLen_szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The mesh name field is a fixed 32 bytes.
            int staticBufLen_szMeshName = 32;
            iRet = srcBuf.readCString(ref szMeshName, staticBufLen_szMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The fixed-width fields are read in the same order as pack and unpack use.
            iRet = srcBuf.readUInt8(ref bArmySizeType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bMaxLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bArmyNumOneLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wOrder);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt16(ref wMeshSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is stored as read; it does not limit how many skill slots are read below.
            iRet = srcBuf.readUInt8(ref bSkillCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All 5 slots are read whatever bSkillCnt says. If each read takes exactly its stated
            // width, one record spans 2+32+128+1+32+32+1+1+1+2+2+1+20 = 255 bytes.
            for (int i = 0; i < 5; i++)
            {
                iRet = srcBuf.readUInt32(ref Skills[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Renders the record as text. buffer is replaced by whatever text was built, even if an
        /// error stopped it partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf hostBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one entry per field in declaration order. Byte fields use two-digit hex
        /// ("0x{0:x2}"), and 2-byte fields use decimal.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Example: wID 12 prints with value "12", and a bRace of 10 later prints as "0x0a".
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wID]", "{0:d}", wID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The name bytes are passed whole to printString.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRace]", "0x{0:x2}", bRace);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szMeshName]", szMeshName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmySizeType]", "0x{0:x2}", bArmySizeType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMaxLine]", "0x{0:x2}", bMaxLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bArmyNumOneLine]", "0x{0:x2}", bArmyNumOneLine);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wOrder]", "{0:d}", wOrder);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMeshSize]", "{0:d}", wMeshSize);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is printed in hex like the other byte fields, before it is checked against
            // 5.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillCnt]", "0x{0:x2}", bSkillCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same bound as pack and unpack, so the loop below never indexes past the five Skills
            // slots.
            if (bSkillCnt>5)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // printArray writes the Skills header with the count; the loop below then appends each
            // value.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[Skills]", bSkillCnt);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Each skill is written in decimal after a leading space. Example: count 2 with skills
            // 7 and 9 appends " 7 9".
            for (int i = 0; i < bSkillCnt; i++)
            {
                iRet = destBuf.sprintf(" {0:d}", Skills[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The separator closes the Skills line, since the values were appended one at a time
            // without one.
            iRet = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the array like the other wrappers, except that there is no null test before
        /// GetLength, then forwards to the buffer overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf ctrlBuff = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(ctrlBuff, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo,
        /// so callers get no size from this record type.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
