/*
 * Converts a gang dungeon info response between its public fields and a byte buffer, and renders
 * it as text. pack writes the fields in a fixed order and puts a 4-byte length before each of the
 * three string fields. unpack reads that same order and rejects malformed lengths and strings.
 * load reads a fixed-width layout with no length prefixes. Each monster entry is written, read or
 * printed by its own GangDungeonMonsterInfo object, so pack and unpack must keep the same field
 * order.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
   public class CSGangDungeonInfoRes : tsf4g_csharp_interface
{
    public sbyte chResult;
    public uint dwDungeonId;
    public uint dwLevelId;
    public byte bCurTimes;
    public byte bTotalTimes;
    /// <summary>
    /// Byte arrays that hold zero-terminated strings of fixed capacity. The capacity counts the
    /// terminator, so pack accepts at most 63 text bytes here, 127 for szNickName and 512 minus one
    /// for szPotrait.
    /// </summary>
    public byte[] szOpenId = new byte[64];
    public byte[] szNickName = new byte[128];
    public byte[] szPotrait = new byte[512];
    public ushort wLevel;
    /// <summary>
    /// Number of leading astMonInfo entries that pack, unpack and visualize use. Each of them
    /// rejects values above 50, the array's length.
    /// </summary>
    public byte bMonCnt;
    /// <summary>
    /// All 50 slots are filled by the constructor, so the loops below can call into any entry
    /// without a null check.
    /// </summary>
    public GangDungeonMonsterInfo[] astMonInfo = new GangDungeonMonsterInfo[50];
    
    /// <summary>
    /// Both are 1, so after the normalization in pack, unpack and load, cutVer is always 1 and the
    /// base-version check never fails.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    
    /// <summary>
    /// Fills every monster slot with a fresh object, so that unpack and load can read into existing
    /// entries instead of allocating them.
    /// </summary>
    public CSGangDungeonInfoRes()
    {
        for( int i = 0; i < astMonInfo.GetLength(0); ++i )
        {
            astMonInfo[i] = new GangDungeonMonsterInfo();
        }
    }
    
    /// <summary>
    /// Returns TDR_NO_ERROR and leaves every field unchanged.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
        return ret;
    }
    
    /// <summary>
    /// Byte-array entry point for pack. It rejects a null or empty buffer, or a size larger than
    /// the array, before any byte is written.
    /// </summary>
    public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,UInt32 cutVer=0)
    {
        if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        // The write buffer is limited to size bytes, so writes past that limit come back as errors
        // from destBuf instead of overrunning the array.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    
        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
            // buffer and usedSize are written back only on success. After a failure, usedSize
            // keeps the value the caller passed in.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    
        return ret;
    }
    
    /// <summary>
    /// Writes chResult, dwDungeonId, dwLevelId, bCurTimes, bTotalTimes, the three length-prefixed
    /// strings, wLevel, bMonCnt and then bMonCnt monster entries. It stops at the first error, so
    /// destBuf may then hold a partial record.
    /// </summary>
    public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer=0 )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // 0 means current, and any value above CURRVERSION is clamped down to it. For example, 0
        // becomes 1 and 5 becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
        }
    
        ret = destBuf.writeInt8(chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = destBuf.writeUInt32(dwDungeonId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = destBuf.writeUInt32(dwLevelId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = destBuf.writeUInt8(bCurTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = destBuf.writeUInt8(bTotalTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        // Records where the 4-byte length slot starts and reserves it. The slot is filled in once
        // the string's real packed size is known.
        Int32 szOpenIdHiTideUsedSize = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        Int32 szOpenIdPackLen = destBuf.getUsedSize();
        // Counts bytes up to the first zero. A string that fills all 64 bytes with no zero gives
        // 64 and is refused below, because the terminator would not fit.
        int szOpenIdCount = TdrTypeUtil.cstrlen(szOpenId);
        if (szOpenIdCount >= 64)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        ret = destBuf.writeCString(szOpenId, szOpenIdCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // A single zero byte is written after the text, so every packed string carries its
        // terminator and its length is never less than 1.
        ret = destBuf.writeUInt8((Byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // Length is the byte count since the slot. For "abc" this is 3 text bytes plus the
        // terminator, 4, so the field takes 8 bytes including the prefix.
        UInt32 szOpenIdLenByte = (UInt32)(destBuf.getUsedSize() - szOpenIdPackLen);
        // Writes the length at the position saved before the reserve, not at the current end of
        // the buffer.
        ret = destBuf.writeUInt32(szOpenIdLenByte, szOpenIdHiTideUsedSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        Int32 szNickNameHiTideUsedSize = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        Int32 szNickNamePackLen = destBuf.getUsedSize();
        int szNickNameCount = TdrTypeUtil.cstrlen(szNickName);
        if (szNickNameCount >= 128)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        ret = destBuf.writeCString(szNickName, szNickNameCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt8((Byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        UInt32 szNickNameLenByte = (UInt32)(destBuf.getUsedSize() - szNickNamePackLen);
        ret = destBuf.writeUInt32(szNickNameLenByte, szNickNameHiTideUsedSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        Int32 szPotraitHiTideUsedSize = destBuf.getUsedSize();
        ret = destBuf.reserve(sizeof(UInt32));
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        Int32 szPotraitPackLen = destBuf.getUsedSize();
        int szPotraitCount = TdrTypeUtil.cstrlen(szPotrait);
        if (szPotraitCount >= 512)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        ret = destBuf.writeCString(szPotrait, szPotraitCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        ret = destBuf.writeUInt8((Byte)0);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        UInt32 szPotraitLenByte = (UInt32)(destBuf.getUsedSize() - szPotraitPackLen);
        ret = destBuf.writeUInt32(szPotraitLenByte, szPotraitHiTideUsedSize);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = destBuf.writeUInt16(wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = destBuf.writeUInt8(bMonCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        // bMonCnt has already been written at this point, so on this error the buffer ends with
        // the count byte.
        if (50 < bMonCnt)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        // Only the first bMonCnt entries are packed; the rest of the 50 slots are not written.
        for (int i = 0; i < bMonCnt; i++)
        {
            ret = astMonInfo[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
    
        return ret;
    }
    
    /// <summary>
    /// Byte-array entry point for unpack. usedSize is set even on failure and then shows how many
    /// bytes had been read before the error.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer=0)
    {
        if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    
    /// <summary>
    /// Reads fields in exactly the order pack writes them. Fields already read stay overwritten
    /// when a later step fails, so the object may then hold a mix of old and new values.
    /// </summary>
    public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer=0 )
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
        }
    
        ret = srcBuf.readInt8(ref chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt32(ref dwDungeonId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt32(ref dwLevelId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt8(ref bCurTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt8(ref bTotalTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        
        // Each string starts with the 4-byte length that pack backfilled, which counts the text
        // plus its terminator.
        UInt32 szOpenIdLenByte = 0;
        ret = srcBuf.readUInt32(ref szOpenIdLenByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // The declared length must fit in the unread part of the buffer before any string byte is
        // copied.
        if (szOpenIdLenByte > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_READ;
        }
        // It must also fit the destination array; for example, a length of 65 for szOpenId is
        // refused.
        if (szOpenIdLenByte > szOpenId.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        // A length of 0 is refused, since even an empty string packs as one zero byte. This also
        // keeps the index szOpenIdLenByte-1 below from being negative.
        if (1 > szOpenIdLenByte)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_UNDER_MINNUM;
        }
        
        ret = srcBuf.readCString(ref szOpenId, (Int32)szOpenIdLenByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // The last byte covered by the length must be the terminator.
        if (0 != szOpenId[szOpenIdLenByte-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_END_WITH_ZERO;
        }
        
        // The first zero must also be that last byte. For example, length 4 with bytes "ab",0,0
        // passes the check above, but cstrlen gives 2, so 2+1=3 does not equal 4 and the record is
        // refused.
        int szOpenIdCstrLen = TdrTypeUtil.cstrlen(szOpenId)+1;
        if (szOpenIdLenByte != szOpenIdCstrLen)
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_LEN_MARK_INVALID;
        }
    
        UInt32 szNickNameLenByte = 0;
        ret = srcBuf.readUInt32(ref szNickNameLenByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (szNickNameLenByte > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_READ;
        }
        if (szNickNameLenByte > szNickName.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        if (1 > szNickNameLenByte)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_UNDER_MINNUM;
        }
        
        ret = srcBuf.readCString(ref szNickName, (Int32)szNickNameLenByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (0 != szNickName[szNickNameLenByte-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_END_WITH_ZERO;
        }
        
        int szNickNameCstrLen = TdrTypeUtil.cstrlen(szNickName)+1;
        if (szNickNameLenByte != szNickNameCstrLen)
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_LEN_MARK_INVALID;
        }
    
        UInt32 szPotraitLenByte = 0;
        ret = srcBuf.readUInt32(ref szPotraitLenByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (szPotraitLenByte > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_BUFF_4_READ;
        }
        if (szPotraitLenByte > szPotrait.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        if (1 > szPotraitLenByte)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_UNDER_MINNUM;
        }
        
        ret = srcBuf.readCString(ref szPotrait, (Int32)szPotraitLenByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        if (0 != szPotrait[szPotraitLenByte-1])
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_NOT_END_WITH_ZERO;
        }
        
        int szPotraitCstrLen = TdrTypeUtil.cstrlen(szPotrait)+1;
        if (szPotraitLenByte != szPotraitCstrLen)
        {
            return TdrError.ErrorType.TDR_ERR_CSTR_LEN_MARK_INVALID;
        }
    
        ret = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt8(ref bMonCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        // bMonCnt is stored in the field before this check, so a refused record leaves a count
        // above 50 in it.
        if (50 < bMonCnt)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        // Reads only bMonCnt entries. Slots beyond that keep whatever they held before.
        for (int i = 0; i < bMonCnt; i++)
        {
                ret = astMonInfo[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
    
        return ret;
    }
    
    /// <summary>
    /// Byte-array entry point for load, with the same parameter checks as unpack. usedSize is set
    /// whether or not the read succeeds.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer=0)
    {
        if (null == buffer || 0 == buffer.GetLength(0)||size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    
    /// <summary>
    /// Reads the same scalar fields as unpack, but takes each string as a fixed-size block with no
    /// length prefix or terminator checks. It then loads all 50 monster slots whatever bMonCnt
    /// holds, and it does not check bMonCnt against 50.
    /// </summary>
    public TdrError.ErrorType load( ref TdrReadBuf srcBuf, UInt32 cutVer=0 )
    {
        // Called before the first read, so every read in this call, including the nested monster
        // loads, uses the buffer in that mode.
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_BASEVERSION;
        }
    
        ret = srcBuf.readInt8(ref chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt32(ref dwDungeonId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt32(ref dwLevelId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt8(ref bCurTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt8(ref bTotalTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Always consumes the full 64 bytes for this field, so the layout offsets do not depend on
        // the string's content.
        Int32 szOpenIdByte = 64;
        ret = srcBuf.readCString(ref szOpenId, (Int32)szOpenIdByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        Int32 szNickNameByte = 128;
        ret = srcBuf.readCString(ref szNickName, (Int32)szNickNameByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        Int32 szPotraitByte = 512;
        ret = srcBuf.readCString(ref szPotrait, (Int32)szPotraitByte);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt16(ref wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        ret = srcBuf.readUInt8(ref bMonCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        // Loops over the array length rather than bMonCnt, so a fixed-width record always holds 50
        // entries.
        for( int i = 0; i < astMonInfo.GetLength(0); ++i )
        {
                ret = astMonInfo[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }
    
        return ret;
    }
    
    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and hands the string back even when an error stopped
    /// the output partway.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }
    
    /// <summary>
    /// Prints each scalar on its own entry in declaration order. The byte-sized fields and chResult
    /// are shown as two-digit hex, and the wider integers as decimal.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chResult]", "0x{0:x2}", this.chResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDungeonId]", "{0:d}", this.dwDungeonId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLevelId]", "{0:d}", this.dwLevelId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurTimes]", "0x{0:x2}", this.bCurTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalTimes]", "0x{0:x2}", this.bTotalTimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenId]", szOpenId);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", szNickName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPotrait]", szPotrait);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}", this.wLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMonCnt]", "0x{0:x2}", this.bMonCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    
        // Output stops here when bMonCnt is above 50. The scalar and string lines written before
        // this point stay in destBuf.
        if (50 < bMonCnt)
        {
            return TdrError.ErrorType.TDR_ERR_ARR_OVER_MAXNUM;
        }
        for (int i = 0; i < bMonCnt; i++)
        {
                // Null slots are skipped without a header line. The constructor fills every slot,
                // so this applies only when a slot was set to null afterwards.
                if (null == astMonInfo[i])
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMonInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent is passed through unchanged. Otherwise nested entries are
                // printed one level deeper than this record.
                if (0 > indent)
                {
                    ret = astMonInfo[i].visualize(ref destBuf,
                        indent, separator);
                }else{
                    ret = astMonInfo[i].visualize(ref destBuf,
                        indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
        }
        return ret;
    }    
    
    /// <summary>
    /// Checks the array length and size, wraps the bytes in a read buffer and passes the result on
    /// from the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        if (0 == buffer.GetLength(0)||size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
    }
    
    /// <summary>
    /// Returns TDR_ERR_INVALID_PARAMETER for every input and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
    
        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
    }
}
}
