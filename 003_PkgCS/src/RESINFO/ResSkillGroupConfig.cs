/*
 * Converts a record of two UInt32 values and seventeen fixed-capacity zero-terminated byte strings
 * to and from TDR buffers, and renders it as labelled text. pack writes each string behind a
 * 4-byte length that is back-patched once its bytes and terminator are in place. unpack reads that
 * layout back with bound, count and terminator checks, while load reads a fixed-width layout in
 * which each string fills its full capacity. pack, unpack, load and visualize walk the fields in
 * one shared order, so a field change must touch all four. The byte[] overloads check their
 * arguments, wrap the array and delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface. The instance state is the public fields at the end of the
/// class, which the serializers read and overwrite directly, so callers fill or inspect those
/// fields with no accessors in between.
/// </summary>
public class ResSkillGroupConfig: tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates each string array at the capacity the serializers assume: 32 for szIconName, 256
    /// for szSkillDesc, and 64, 64 and 32 for each effect's Desc, Tips and Factor, 1088 bytes of
    /// string storage in all. The same numbers appear as literals in pack's length limits and
    /// load's read widths, so resizing a field means editing all three places. unpack instead takes
    /// each limit from the array's current length.
    /// </summary>
    public ResSkillGroupConfig ()
    {
        szIconName = new byte[32];
        szSkillDesc = new byte[256];
        szEffect1Desc = new byte[64];
        szEffect1Tips = new byte[64];
        szEffect1Factor = new byte[32];
        szEffect2Desc = new byte[64];
        szEffect2Tips = new byte[64];
        szEffect2Factor = new byte[32];
        szEffect3Desc = new byte[64];
        szEffect3Tips = new byte[64];
        szEffect3Factor = new byte[32];
        szEffect4Desc = new byte[64];
        szEffect4Tips = new byte[64];
        szEffect4Factor = new byte[32];
        szEffect5Desc = new byte[64];
        szEffect5Tips = new byte[64];
        szEffect5Factor = new byte[32];
    }
    
    /// <summary>
    /// Returns TDR_NO_ERROR without touching any field. It does not reset a reused instance, so
    /// strings left from an earlier unpack or load stay until something overwrites them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    /// <summary>
    /// Packs into a caller-supplied array, using only its first size bytes. On success, buffer is
    /// replaced by the write buffer's begin pointer and usedSize receives the number of bytes
    /// written. On a failure both are left exactly as the caller passed them, so usedSize carries
    /// no meaning after an error.
    /// </summary>
    public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Rejects a null or empty array and a size larger than the array, for example size 2000
        // with a 1024-byte array, before any buffer object is built.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        // The write buffer is given size rather than the array length, so size is what caps the
        // space the field writes below may use.
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    
        // All field work happens in the buffer overload; this wrapper only adds the argument
        // checks and copies the results back.
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
        // Results are copied back only when every write succeeded; an error code is returned with
        // the caller's reference and usedSize untouched.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer   = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    
        return iRet;
    }
    
    /// <summary>
    /// Appends the record to destBuf at its current used size, so it can follow other data in the
    /// same buffer. Each string goes out as a 4-byte length, its bytes and a zero byte, and the
    /// length counts the bytes plus the zero. Example: szIconName "ab" and the sixteen other
    /// strings one byte each give 4 + (4+3) + 4 + 16×(4+2) = 111 bytes.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, so 0 and 9 both pack
        // as version 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
    
        // A request below BASEVERSION returns TDR_ERR_CUTVER_ERROR before anything is written,
        // which leaves destBuf as it was.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
        }
    
        /* pack元素dwGroupId */
        iRet = destBuf.writeUInt32(this.dwGroupId);
        // Each write below follows this pattern: the first non-success code is returned at once,
        // the bytes already written stay in destBuf, and the rest of the record is not written.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        {
            /* pack 变长数组元素szIconName的大小计数字段 */
            int iSzIconNameSizePos = destBuf.getUsedSize();
            // Reserves the 4-byte length slot whose offset was just recorded. Its value is unknown
            // until the string has been written, so the positioned writeUInt32 at the end of this
            // block fills it in.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // The string's start is taken after the reservation, so the later difference counts
            // only string bytes and excludes the 4-byte slot itself.
            int iSzIconNameUsedSize = destBuf.getUsedSize();
            // The count from cstrlen is what writeCString copies; the zero byte is added
            // separately by writeUInt8 below.
            int iSzIconNameCount = TdrTypeUtil.cstrlen(this.szIconName);
            // A count of 32 or more is refused because the string plus its zero byte must fit the
            // 32-byte array that unpack checks against. The longest accepted count, 31, yields a
            // length field of 32.
            if (iSzIconNameCount >= 32)
            {
                // This return comes after the 4-byte slot was reserved, so destBuf already
                // includes an unfilled slot; the caller should discard the buffer on this error.
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szIconName */
            iRet = destBuf.writeCString(this.szIconName, iSzIconNameCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            // Writes the terminator that unpack requires as the last counted byte. Without it,
            // unpack fails this string with TDR_ERR_STRING_NOT_END_WITH_ZERO.
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzIconNameUsedSizeNow = destBuf.getUsedSize();
            // Bytes written since the slot: the count plus the terminator, so a 4-byte name gives
            // 5. This is the exact number unpack reads first for this string.
            UInt32 iSizeInfo            = (UInt32)(iSzIconNameUsedSizeNow - iSzIconNameUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzIconNameSizePos);
            // The positioned write back-patches the slot at iSzIconNameSizePos. The string bytes
            // are already in place, so only the length slot changes here.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
    
        /* pack元素dwMainSkillId */
        iRet = destBuf.writeUInt32(this.dwMainSkillId);
        // dwMainSkillId sits between the two leading strings, matching the read order in unpack
        // and load. Moving it in one method alone would shift every later field.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        {
            /* pack 变长数组元素szSkillDesc的大小计数字段 */
            int iSzSkillDescSizePos = destBuf.getUsedSize();
            // szSkillDesc uses the same length-prefix layout as szIconName. The slot is reserved
            // before the string so that its offset is known when the count is back-patched.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzSkillDescUsedSize = destBuf.getUsedSize();
            // For the largest field the count can reach 255, which is still accepted by the check
            // below.
            int iSzSkillDescCount = TdrTypeUtil.cstrlen(this.szSkillDesc);
            // A count of 256 or more is refused. The largest accepted count, 255, gives a length
            // field of 256, equal to szSkillDesc's capacity.
            if (iSzSkillDescCount >= 256)
            {
                // Rejected before any string byte is written, so destBuf ends with this field's
                // unfilled 4-byte slot.
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szSkillDesc */
            iRet = destBuf.writeCString(this.szSkillDesc, iSzSkillDescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzSkillDescUsedSizeNow = destBuf.getUsedSize();
            // A 100-byte description makes this 101.
            UInt32 iSizeInfo            = (UInt32)(iSzSkillDescUsedSizeNow - iSzSkillDescUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzSkillDescSizePos);
            // Back-patches szSkillDesc's slot. Nothing after this point depends on the length
            // value, but unpack reads it to size the next copy.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect1Desc的大小计数字段 */
            int iSzEffect1DescSizePos = destBuf.getUsedSize();
            // The fifteen effect strings follow as five Desc, Tips, Factor triples. Each block
            // below repeats the reserve, length check, write, terminator and back-patch steps with
            // its own capacity.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect1DescUsedSize = destBuf.getUsedSize();
            int iSzEffect1DescCount = TdrTypeUtil.cstrlen(this.szEffect1Desc);
            // The Desc limit is 64: counts 0 to 63 pass, so the length field written for this
            // string ranges from 1 to 64.
            if (iSzEffect1DescCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect1Desc */
            iRet = destBuf.writeCString(this.szEffect1Desc, iSzEffect1DescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect1DescUsedSizeNow = destBuf.getUsedSize();
            // A 10-byte description yields 11 here, the bytes plus the zero.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect1DescUsedSizeNow - iSzEffect1DescUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect1DescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect1Tips的大小计数字段 */
            int iSzEffect1TipsSizePos = destBuf.getUsedSize();
            // Tips blocks share the Desc capacity of 64 bytes and the same layout.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect1TipsUsedSize = destBuf.getUsedSize();
            int iSzEffect1TipsCount = TdrTypeUtil.cstrlen(this.szEffect1Tips);
            // A tip of 64 bytes or more fails here, before any of its bytes reach destBuf.
            if (iSzEffect1TipsCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect1Tips */
            iRet = destBuf.writeCString(this.szEffect1Tips, iSzEffect1TipsCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect1TipsUsedSizeNow = destBuf.getUsedSize();
            // Taken from used sizes rather than from the count, so it includes the zero byte: a
            // 20-byte tip gives 21.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect1TipsUsedSizeNow - iSzEffect1TipsUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect1TipsSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect1Factor的大小计数字段 */
            int iSzEffect1FactorSizePos = destBuf.getUsedSize();
            // Factor blocks use the smaller 32-byte capacity, the same as szIconName.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect1FactorUsedSize = destBuf.getUsedSize();
            int iSzEffect1FactorCount = TdrTypeUtil.cstrlen(this.szEffect1Factor);
            // The longest factor that packs is 31 bytes, which gives a length field of 32.
            if (iSzEffect1FactorCount >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect1Factor */
            iRet = destBuf.writeCString(this.szEffect1Factor, iSzEffect1FactorCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect1FactorUsedSizeNow = destBuf.getUsedSize();
            // A 5-byte factor gives 6 here, and the whole block takes 4 + 6 = 10 bytes of destBuf.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect1FactorUsedSizeNow - iSzEffect1FactorUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect1FactorSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect2Desc的大小计数字段 */
            int iSzEffect2DescSizePos = destBuf.getUsedSize();
            // Effect 2's triple starts at destBuf's used size, right after effect 1's Factor
            // terminator.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect2DescUsedSize = destBuf.getUsedSize();
            int iSzEffect2DescCount = TdrTypeUtil.cstrlen(this.szEffect2Desc);
            // A count of 70 stops the pack here with TDR_ERR_TOO_MANY_ELEMENTS_ERROR, after this
            // field's 4-byte slot was reserved but before any of its bytes.
            if (iSzEffect2DescCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect2Desc */
            iRet = destBuf.writeCString(this.szEffect2Desc, iSzEffect2DescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect2DescUsedSizeNow = destBuf.getUsedSize();
            // This is the length value for effect 2's Desc; unpack compares it with both the bytes
            // left and the 64-byte array.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect2DescUsedSizeNow - iSzEffect2DescUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect2DescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect2Tips的大小计数字段 */
            int iSzEffect2TipsSizePos = destBuf.getUsedSize();
            // Effect 2 Tips reserves its slot first, because its size is known only after the
            // string has been written.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect2TipsUsedSize = destBuf.getUsedSize();
            int iSzEffect2TipsCount = TdrTypeUtil.cstrlen(this.szEffect2Tips);
            // The same 63-byte ceiling applies here as for every Desc and Tips field.
            if (iSzEffect2TipsCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect2Tips */
            iRet = destBuf.writeCString(this.szEffect2Tips, iSzEffect2TipsCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect2TipsUsedSizeNow = destBuf.getUsedSize();
            // A 63-byte tip gives the maximum of 64.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect2TipsUsedSizeNow - iSzEffect2TipsUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect2TipsSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect2Factor的大小计数字段 */
            int iSzEffect2FactorSizePos = destBuf.getUsedSize();
            // Effect 2 Factor uses the 32-byte capacity.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect2FactorUsedSize = destBuf.getUsedSize();
            int iSzEffect2FactorCount = TdrTypeUtil.cstrlen(this.szEffect2Factor);
            // Refuses 32 and above; a factor of exactly 31 bytes is the largest that fits.
            if (iSzEffect2FactorCount >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect2Factor */
            iRet = destBuf.writeCString(this.szEffect2Factor, iSzEffect2FactorCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect2FactorUsedSizeNow = destBuf.getUsedSize();
            // The value here is at most 32, given the check above.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect2FactorUsedSizeNow - iSzEffect2FactorUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect2FactorSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect3Desc的大小计数字段 */
            int iSzEffect3DescSizePos = destBuf.getUsedSize();
            // Effect 3's triple differs from effect 2's only in the fields it reads.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect3DescUsedSize = destBuf.getUsedSize();
            int iSzEffect3DescCount = TdrTypeUtil.cstrlen(this.szEffect3Desc);
            // The 64-byte Desc limit again: a count of 64 is refused even though the array holds
            // 64 bytes, because the zero byte also needs a place.
            if (iSzEffect3DescCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect3Desc */
            iRet = destBuf.writeCString(this.szEffect3Desc, iSzEffect3DescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect3DescUsedSizeNow = destBuf.getUsedSize();
            // The back-patched value for effect 3 Desc lies between 1 and 64.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect3DescUsedSizeNow - iSzEffect3DescUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect3DescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect3Tips的大小计数字段 */
            int iSzEffect3TipsSizePos = destBuf.getUsedSize();
            // Effect 3 Tips. As in every block, the slot offset is recorded before reserve, so the
            // back-patch lands on this string's slot even though the size is not yet known.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect3TipsUsedSize = destBuf.getUsedSize();
            int iSzEffect3TipsCount = TdrTypeUtil.cstrlen(this.szEffect3Tips);
            // Tips counts of 64 or more are refused here.
            if (iSzEffect3TipsCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect3Tips */
            iRet = destBuf.writeCString(this.szEffect3Tips, iSzEffect3TipsCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect3TipsUsedSizeNow = destBuf.getUsedSize();
            // A 30-byte tip yields 31.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect3TipsUsedSizeNow - iSzEffect3TipsUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect3TipsSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect3Factor的大小计数字段 */
            int iSzEffect3FactorSizePos = destBuf.getUsedSize();
            // Effect 3 Factor, with the 32-byte capacity.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect3FactorUsedSize = destBuf.getUsedSize();
            int iSzEffect3FactorCount = TdrTypeUtil.cstrlen(this.szEffect3Factor);
            // Count 31 is accepted, 32 is not.
            if (iSzEffect3FactorCount >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect3Factor */
            iRet = destBuf.writeCString(this.szEffect3Factor, iSzEffect3FactorCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect3FactorUsedSizeNow = destBuf.getUsedSize();
            // Ranges from 1 to 32 for a Factor field.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect3FactorUsedSizeNow - iSzEffect3FactorUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect3FactorSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect4Desc的大小计数字段 */
            int iSzEffect4DescSizePos = destBuf.getUsedSize();
            // Effect 4's triple starts here and keeps the same Desc, Tips, Factor order as unpack
            // and load expect.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect4DescUsedSize = destBuf.getUsedSize();
            int iSzEffect4DescCount = TdrTypeUtil.cstrlen(this.szEffect4Desc);
            // Desc limit of 64; a count of 63 gives the largest length field, 64.
            if (iSzEffect4DescCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect4Desc */
            iRet = destBuf.writeCString(this.szEffect4Desc, iSzEffect4DescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect4DescUsedSizeNow = destBuf.getUsedSize();
            // A 40-byte description yields 41.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect4DescUsedSizeNow - iSzEffect4DescUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect4DescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect4Tips的大小计数字段 */
            int iSzEffect4TipsSizePos = destBuf.getUsedSize();
            // Effect 4 Tips, with 64 bytes of capacity.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect4TipsUsedSize = destBuf.getUsedSize();
            int iSzEffect4TipsCount = TdrTypeUtil.cstrlen(this.szEffect4Tips);
            // Rejects tips of 64 bytes or more.
            if (iSzEffect4TipsCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect4Tips */
            iRet = destBuf.writeCString(this.szEffect4Tips, iSzEffect4TipsCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect4TipsUsedSizeNow = destBuf.getUsedSize();
            // This difference is the value unpack checks against szEffect4Tips' length.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect4TipsUsedSizeNow - iSzEffect4TipsUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect4TipsSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect4Factor的大小计数字段 */
            int iSzEffect4FactorSizePos = destBuf.getUsedSize();
            // Effect 4 Factor, the last 32-byte field before effect 5.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect4FactorUsedSize = destBuf.getUsedSize();
            int iSzEffect4FactorCount = TdrTypeUtil.cstrlen(this.szEffect4Factor);
            // The largest factor accepted here is 31 bytes.
            if (iSzEffect4FactorCount >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect4Factor */
            iRet = destBuf.writeCString(this.szEffect4Factor, iSzEffect4FactorCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect4FactorUsedSizeNow = destBuf.getUsedSize();
            // A 12-byte factor yields 13.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect4FactorUsedSizeNow - iSzEffect4FactorUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect4FactorSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect5Desc的大小计数字段 */
            int iSzEffect5DescSizePos = destBuf.getUsedSize();
            // Effect 5 is the last triple; its Factor is the final field pack writes.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect5DescUsedSize = destBuf.getUsedSize();
            int iSzEffect5DescCount = TdrTypeUtil.cstrlen(this.szEffect5Desc);
            // Same 64-byte Desc limit as effects 1 to 4.
            if (iSzEffect5DescCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect5Desc */
            iRet = destBuf.writeCString(this.szEffect5Desc, iSzEffect5DescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect5DescUsedSizeNow = destBuf.getUsedSize();
            // A 63-byte description produces the maximum of 64.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect5DescUsedSizeNow - iSzEffect5DescUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect5DescSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect5Tips的大小计数字段 */
            int iSzEffect5TipsSizePos = destBuf.getUsedSize();
            // Effect 5 Tips, with 64 bytes of capacity.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect5TipsUsedSize = destBuf.getUsedSize();
            int iSzEffect5TipsCount = TdrTypeUtil.cstrlen(this.szEffect5Tips);
            // Counts of 64 or more are refused with TDR_ERR_TOO_MANY_ELEMENTS_ERROR.
            if (iSzEffect5TipsCount >= 64)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect5Tips */
            iRet = destBuf.writeCString(this.szEffect5Tips, iSzEffect5TipsCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect5TipsUsedSizeNow = destBuf.getUsedSize();
            // The value here matches what unpack expects to read for szEffect5Tips.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect5TipsUsedSizeNow - iSzEffect5TipsUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect5TipsSizePos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        {
            /* pack 变长数组元素szEffect5Factor的大小计数字段 */
            int iSzEffect5FactorSizePos = destBuf.getUsedSize();
            // This is the final block. After szEffect5Factor is back-patched, destBuf's used size
            // marks the end of the record.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            int iSzEffect5FactorUsedSize = destBuf.getUsedSize();
            int iSzEffect5FactorCount = TdrTypeUtil.cstrlen(this.szEffect5Factor);
            // Counts of 32 or more are refused; at most 31 bytes of factor are written.
            if (iSzEffect5FactorCount >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* pack字符串szEffect5Factor */
            iRet = destBuf.writeCString(this.szEffect5Factor, iSzEffect5FactorCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            iRet = destBuf.writeUInt8((byte)'\0');
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
            
            /* pack 变长数组元素 */
            int iSzEffect5FactorUsedSizeNow = destBuf.getUsedSize();
            // A 31-byte factor gives 32, the largest value for this field.
            UInt32 iSizeInfo            = (UInt32)(iSzEffect5FactorUsedSizeNow - iSzEffect5FactorUsedSize);
    
            /* 在actualPos处pack当前变长数组实际占用BUF大小 */
            iRet = destBuf.writeUInt32(iSizeInfo, iSzEffect5FactorSizePos);
            // If this last back-patch fails, the method returns that error instead of
            // TDR_NO_ERROR.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    
        // Reaching this line means every write returned TDR_NO_ERROR, so iRet holds that value.
        return iRet;
    }
    
    /// <summary>
    /// Unpacks from the first size bytes of buffer. Unlike pack, usedSize is assigned whether or
    /// not unpacking succeeds, so after a failure it shows how far reading had got. This method
    /// does not reassign buffer itself.
    /// </summary>
    public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Same argument rule as pack: the array must be non-null and non-empty, and size no larger
        // than the array.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        // The read buffer is given size, so size is what bounds the bytes the checks in the buffer
        // overload see as available.
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
        /* 计算buf中实际占用的字节数 */
        usedSize = srcBuf.getUsedSize();
    
        // The delegate's code is returned unchanged; check it before trusting usedSize or the
        // fields.
        return iRet;
    }
    
    /// <summary>
    /// Reads the pack layout back into this instance's fields, in the order pack wrote them. For
    /// each string it checks the length against the bytes left and the array's capacity and
    /// requires it to be at least 1. It then copies that many bytes and requires the last one to be
    /// zero, with no earlier zero cutting the string short. A failure returns at once, so fields
    /// before the bad one hold new data and later fields keep their old values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer is clamped exactly as in pack, so both sides agree on the version: 0, or a value
        // above CURRVERSION, becomes CURRVERSION.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
    
        if (BASEVERSION > cutVer)
        {
            // Returned before any read, so srcBuf's position and all fields are unchanged.
            return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
        }
    
        /* unpack元素dwGroupId */
        iRet = srcBuf.readUInt32(ref this.dwGroupId);
        // If dwGroupId cannot be read, the method returns before any string is touched.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        {
            // The declared count is overwritten by the read. The checks below treat it as the
            // total number of string bytes including the terminator.
            UInt32 iSzIconNameCount = 0;
    
            /* unpack 变长数组szIconName的大小 */
            iRet = srcBuf.readUInt32(ref iSzIconNameCount);
            // A failed count read returns before szIconName is touched.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szIconName */
            if (iSzIconNameCount > (UInt32)srcBuf.getLeftSize())
            {
                // A count larger than the bytes remaining, for example 40 when 30 are left, is
                // caught before readCString, so no partial copy is made.
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // The capacity bound uses the array's current length rather than a literal, so it
            // follows whatever array the field holds. For the default szIconName, count 33 fails
            // here and 32 passes.
            if (iSzIconNameCount > szIconName.GetLength(0))
            {
                /* szIconName变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzIconNameCount)
            {
                // A count of 0 has to be refused: the terminator test below indexes count - 1,
                // which for a UInt32 0 wraps to 4294967295 and falls outside the array.
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szIconName */
            iRet = srcBuf.readCString(ref this.szIconName, (int)iSzIconNameCount);
            // Once readCString succeeds, the two checks below inspect szIconName itself, so a
            // terminator error leaves this record's bytes in the field.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szIconName[iSzIconNameCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szIconName) + 1;
            // cstrlen plus one must equal the declared count, which rules out an earlier zero.
            // Count 4 with bytes 'a', 0, 'b', 0 passes the last-byte test but gives 1 + 1 = 2 here
            // and is rejected.
            if (iSzIconNameCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        /* unpack元素dwMainSkillId */
        iRet = srcBuf.readUInt32(ref this.dwMainSkillId);
        // dwMainSkillId is read after szIconName's variable-length block, so its offset in the
        // buffer depends on that string's length.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        {
            // szSkillDesc goes through the same five checks; its default capacity of 256 is the
            // largest of the seventeen strings.
            UInt32 iSzSkillDescCount = 0;
    
            /* unpack 变长数组szSkillDesc的大小 */
            iRet = srcBuf.readUInt32(ref iSzSkillDescCount);
            // A read failure here leaves szSkillDesc with its previous contents.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szSkillDesc */
            if (iSzSkillDescCount > (UInt32)srcBuf.getLeftSize())
            {
                // A declared count beyond the bytes left, as in a record truncated inside the
                // description, ends the unpack with TDR_ERR_NO_ENOUGH_BUF_ERROR.
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // With the default array, counts up to 256 pass and 257 is refused.
            if (iSzSkillDescCount > szSkillDesc.GetLength(0))
            {
                /* szSkillDesc变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzSkillDescCount)
            {
                // Count 0 is refused for the same indexing reason as szIconName.
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szSkillDesc */
            iRet = srcBuf.readCString(ref this.szSkillDesc, (int)iSzSkillDescCount);
            // Copies exactly the declared number of bytes, which the checks above have bounded by
            // both the bytes left and the capacity.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szSkillDesc[iSzSkillDescCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szSkillDesc) + 1;
            // Count 101 for a 100-byte description and its zero passes, since cstrlen 100 plus 1
            // equals 101.
            if (iSzSkillDescCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // The effect strings are checked in the Desc, Tips, Factor order pack wrote them.
            // Reading them in another order would pair each length with the wrong field.
            UInt32 iSzEffect1DescCount = 0;
    
            /* unpack 变长数组szEffect1Desc的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect1DescCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect1Desc */
            if (iSzEffect1DescCount > (UInt32)srcBuf.getLeftSize())
            {
                // Returned when the declared count exceeds the bytes left, such as a record cut
                // off in the middle of this description.
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Checks against szEffect1Desc's length, 64 by default, so count 65 fails here.
            if (iSzEffect1DescCount > szEffect1Desc.GetLength(0))
            {
                /* szEffect1Desc变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect1DescCount)
            {
                // Count 0 cannot describe even a lone terminator, so it is refused with
                // TDR_ERR_INVALID_ELEMENT_COUNT.
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect1Desc */
            iRet = srcBuf.readCString(ref this.szEffect1Desc, (int)iSzEffect1DescCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect1Desc[iSzEffect1DescCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect1Desc) + 1;
            // Count 11 for a 10-byte description passes. If a zero sat at byte 3, the computed
            // value would be 4 and the record would be rejected.
            if (iSzEffect1DescCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 1 Tips is read under the same rules, starting right after the Desc's
            // terminator.
            UInt32 iSzEffect1TipsCount = 0;
    
            /* unpack 变长数组szEffect1Tips的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect1TipsCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect1Tips */
            if (iSzEffect1TipsCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // The default capacity is 64, so the declared count may be up to 64.
            if (iSzEffect1TipsCount > szEffect1Tips.GetLength(0))
            {
                /* szEffect1Tips变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect1TipsCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect1Tips */
            iRet = srcBuf.readCString(ref this.szEffect1Tips, (int)iSzEffect1TipsCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect1Tips[iSzEffect1TipsCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect1Tips) + 1;
            // A tip whose first zero is its last counted byte passes; any earlier zero fails with
            // the same code as a missing terminator.
            if (iSzEffect1TipsCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 1 Factor has a default capacity of 32.
            UInt32 iSzEffect1FactorCount = 0;
    
            /* unpack 变长数组szEffect1Factor的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect1FactorCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect1Factor */
            if (iSzEffect1FactorCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // With the default array, count 33 fails here and 32 passes, that is at most 31 bytes
            // plus the zero.
            if (iSzEffect1FactorCount > szEffect1Factor.GetLength(0))
            {
                /* szEffect1Factor变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect1FactorCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect1Factor */
            iRet = srcBuf.readCString(ref this.szEffect1Factor, (int)iSzEffect1FactorCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect1Factor[iSzEffect1FactorCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect1Factor) + 1;
            // For a factor, count 6 needs cstrlen to return 5.
            if (iSzEffect1FactorCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 2 Desc starts wherever effect 1's Factor ended, since every block's size
            // comes from its own count.
            UInt32 iSzEffect2DescCount = 0;
    
            /* unpack 变长数组szEffect2Desc的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect2DescCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect2Desc */
            if (iSzEffect2DescCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Bounded by szEffect2Desc's length, 64 by default.
            if (iSzEffect2DescCount > szEffect2Desc.GetLength(0))
            {
                /* szEffect2Desc变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect2DescCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect2Desc */
            iRet = srcBuf.readCString(ref this.szEffect2Desc, (int)iSzEffect2DescCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect2Desc[iSzEffect2DescCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect2Desc) + 1;
            // The same two-part terminator test as the blocks above: the last byte must be zero
            // and the first zero must be that byte.
            if (iSzEffect2DescCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 2 Tips, with the same checks.
            UInt32 iSzEffect2TipsCount = 0;
    
            /* unpack 变长数组szEffect2Tips的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect2TipsCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect2Tips */
            if (iSzEffect2TipsCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Counts above the array length, 64 by default, end the unpack here.
            if (iSzEffect2TipsCount > szEffect2Tips.GetLength(0))
            {
                /* szEffect2Tips变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect2TipsCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect2Tips */
            iRet = srcBuf.readCString(ref this.szEffect2Tips, (int)iSzEffect2TipsCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect2Tips[iSzEffect2TipsCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect2Tips) + 1;
            // A count of 64 passes only if the first 63 bytes contain no zero and byte 63 is zero.
            if (iSzEffect2TipsCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 2 Factor is checked against a 32-byte default array.
            UInt32 iSzEffect2FactorCount = 0;
    
            /* unpack 变长数组szEffect2Factor的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect2FactorCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect2Factor */
            if (iSzEffect2FactorCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Count 40 would fail here, since it exceeds szEffect2Factor's default length of 32.
            if (iSzEffect2FactorCount > szEffect2Factor.GetLength(0))
            {
                /* szEffect2Factor变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect2FactorCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect2Factor */
            iRet = srcBuf.readCString(ref this.szEffect2Factor, (int)iSzEffect2FactorCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect2Factor[iSzEffect2FactorCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect2Factor) + 1;
            // Any mismatch returns TDR_ERR_STRING_NOT_END_WITH_ZERO and leaves the remaining
            // effect fields with their previous values.
            if (iSzEffect2FactorCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 3's triple starts here.
            UInt32 iSzEffect3DescCount = 0;
    
            /* unpack 变长数组szEffect3Desc的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect3DescCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect3Desc */
            if (iSzEffect3DescCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // With the default 64-byte array, counts from 1 to 64 get past this check and the one
            // below.
            if (iSzEffect3DescCount > szEffect3Desc.GetLength(0))
            {
                /* szEffect3Desc变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect3DescCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect3Desc */
            iRet = srcBuf.readCString(ref this.szEffect3Desc, (int)iSzEffect3DescCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect3Desc[iSzEffect3DescCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect3Desc) + 1;
            // If this passes, szEffect3Desc holds a terminated string of count - 1 bytes.
            if (iSzEffect3DescCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 3 Tips, with the same checks.
            UInt32 iSzEffect3TipsCount = 0;
    
            /* unpack 变长数组szEffect3Tips的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect3TipsCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect3Tips */
            if (iSzEffect3TipsCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Bounded by szEffect3Tips' current length.
            if (iSzEffect3TipsCount > szEffect3Tips.GetLength(0))
            {
                /* szEffect3Tips变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect3TipsCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect3Tips */
            iRet = srcBuf.readCString(ref this.szEffect3Tips, (int)iSzEffect3TipsCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect3Tips[iSzEffect3TipsCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect3Tips) + 1;
            // Count 21 for a 20-byte tip passes: cstrlen 20 plus 1.
            if (iSzEffect3TipsCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 3 Factor, with a default capacity of 32.
            UInt32 iSzEffect3FactorCount = 0;
    
            /* unpack 变长数组szEffect3Factor的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect3FactorCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect3Factor */
            if (iSzEffect3FactorCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // A count of 32 passes here, and the terminator tests then require byte 31 to be zero.
            if (iSzEffect3FactorCount > szEffect3Factor.GetLength(0))
            {
                /* szEffect3Factor变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect3FactorCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect3Factor */
            iRet = srcBuf.readCString(ref this.szEffect3Factor, (int)iSzEffect3FactorCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect3Factor[iSzEffect3FactorCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect3Factor) + 1;
            // Same terminator and length agreement check as the other Factor fields.
            if (iSzEffect3FactorCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 4's triple starts here.
            UInt32 iSzEffect4DescCount = 0;
    
            /* unpack 变长数组szEffect4Desc的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect4DescCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect4Desc */
            if (iSzEffect4DescCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // A count of 65 fails here with the default array.
            if (iSzEffect4DescCount > szEffect4Desc.GetLength(0))
            {
                /* szEffect4Desc变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect4DescCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect4Desc */
            iRet = srcBuf.readCString(ref this.szEffect4Desc, (int)iSzEffect4DescCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect4Desc[iSzEffect4DescCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect4Desc) + 1;
            // Rejects a description whose declared count runs past its first zero.
            if (iSzEffect4DescCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 4 Tips, with the same checks.
            UInt32 iSzEffect4TipsCount = 0;
    
            /* unpack 变长数组szEffect4Tips的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect4TipsCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect4Tips */
            if (iSzEffect4TipsCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Bounded by szEffect4Tips' length, 64 by default.
            if (iSzEffect4TipsCount > szEffect4Tips.GetLength(0))
            {
                /* szEffect4Tips变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect4TipsCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect4Tips */
            iRet = srcBuf.readCString(ref this.szEffect4Tips, (int)iSzEffect4TipsCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect4Tips[iSzEffect4TipsCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect4Tips) + 1;
            // Count 1 passes only when byte 0 is zero, since cstrlen must then be 0.
            if (iSzEffect4TipsCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 4 Factor.
            UInt32 iSzEffect4FactorCount = 0;
    
            /* unpack 变长数组szEffect4Factor的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect4FactorCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect4Factor */
            if (iSzEffect4FactorCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Counts above 32 are refused with the default array.
            if (iSzEffect4FactorCount > szEffect4Factor.GetLength(0))
            {
                /* szEffect4Factor变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect4FactorCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect4Factor */
            iRet = srcBuf.readCString(ref this.szEffect4Factor, (int)iSzEffect4FactorCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect4Factor[iSzEffect4FactorCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect4Factor) + 1;
            // A 31-byte factor with its zero has count 32 and passes here.
            if (iSzEffect4FactorCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 5's triple is the last part of the record.
            UInt32 iSzEffect5DescCount = 0;
    
            /* unpack 变长数组szEffect5Desc的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect5DescCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect5Desc */
            if (iSzEffect5DescCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Bounded by szEffect5Desc's length, 64 by default.
            if (iSzEffect5DescCount > szEffect5Desc.GetLength(0))
            {
                /* szEffect5Desc变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect5DescCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect5Desc */
            iRet = srcBuf.readCString(ref this.szEffect5Desc, (int)iSzEffect5DescCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect5Desc[iSzEffect5DescCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect5Desc) + 1;
            // A description of 63 bytes plus the zero, count 64, is the largest that passes.
            if (iSzEffect5DescCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // Effect 5 Tips, with the same checks.
            UInt32 iSzEffect5TipsCount = 0;
    
            /* unpack 变长数组szEffect5Tips的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect5TipsCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect5Tips */
            if (iSzEffect5TipsCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Counts above the 64-byte default fail here.
            if (iSzEffect5TipsCount > szEffect5Tips.GetLength(0))
            {
                /* szEffect5Tips变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect5TipsCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect5Tips */
            iRet = srcBuf.readCString(ref this.szEffect5Tips, (int)iSzEffect5TipsCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect5Tips[iSzEffect5TipsCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect5Tips) + 1;
            // A mismatch here stops the unpack with only szEffect5Factor left unread.
            if (iSzEffect5TipsCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        {
            // szEffect5Factor is the last field; after it the record ends.
            UInt32 iSzEffect5FactorCount = 0;
    
            /* unpack 变长数组szEffect5Factor的大小 */
            iRet = srcBuf.readUInt32(ref iSzEffect5FactorCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
    
            /* 检查剩余buff中是否有足够的空间来unpack szEffect5Factor */
            if (iSzEffect5FactorCount > (UInt32)srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_NO_ENOUGH_BUF_ERROR;
            }
    
            // Count 33 or more fails with the default 32-byte array.
            if (iSzEffect5FactorCount > szEffect5Factor.GetLength(0))
            {
                /* szEffect5Factor变长数组的大小超出协议死数组上限 */
                return TdrError.ErrorType.TDR_ERR_TOO_MANY_ELEMENTS_ERROR;
            }
    
            /* 检查变长数组实际元素的位数是否合法 */
            if (1 > iSzEffect5FactorCount)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_ELEMENT_COUNT;
            }
    
            /* unpack 变长字符串szEffect5Factor */
            iRet = srcBuf.readCString(ref this.szEffect5Factor, (int)iSzEffect5FactorCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
               return iRet;
            }
    
            /* 检查字符串是否以'\0'结尾 */
            if ('\0' != szEffect5Factor[iSzEffect5FactorCount - 1])
            {
                /* 定长字符串必须以'\0'结尾 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
            /* 检查字符串是否与声明的计数一致 */
            int iActualCount = TdrTypeUtil.cstrlen(this.szEffect5Factor) + 1;
            // This is the last check; passing it means every field was replaced from the buffer.
            if (iSzEffect5FactorCount != iActualCount)
            {
                /* 字符串实际长度与变长数组个数不一致 */
                return TdrError.ErrorType.TDR_ERR_STRING_NOT_END_WITH_ZERO;
            }
            
        }
    
        // On success every field holds the record's data, and srcBuf has consumed the record
        // through szEffect5Factor's terminator.
        return iRet;
    }
    
    /// <summary>
    /// Loads the fixed-width image from the first size bytes. Like unpack, it sets usedSize even
    /// after a failure.
    /// </summary>
    public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        // Same argument checks as pack and unpack.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
    
        /* 计算buf中实际占用的字节数 */
        usedSize = srcBuf.getUsedSize();
    
        // The caller gets the delegate's code and should check it before using the fields.
        return iRet;
    }
    
    /// <summary>
    /// Reads the fixed-width layout: dwGroupId, 32 bytes of szIconName, dwMainSkillId, 256 bytes of
    /// szSkillDesc, then 64, 64 and 32 bytes for each effect, 1096 bytes in all. It reads no length
    /// prefixes and makes no terminator or count checks, so load and unpack cannot read each
    /// other's data.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        // Turns off endian conversion on srcBuf before the first read. Because srcBuf is passed by
        // ref, the setting stays on the caller's buffer after load returns; unpack makes no such
        // call.
        srcBuf.disableEndian();
    
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        // cutVer is clamped in the same way as in pack and unpack.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
    
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_ERROR;
        }
    
        /* load元素dwGroupId */
        iRet = srcBuf.readUInt32(ref this.dwGroupId);
        // A short read here returns before any string is loaded.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        /* load字符串szIconName */
        int iSzIconNameCount = 32;
    
        // The full 32-byte width is read whatever the string's length, which keeps the following
        // dwMainSkillId at offset 36.
        iRet = srcBuf.readCString(ref this.szIconName, iSzIconNameCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load元素dwMainSkillId */
        iRet = srcBuf.readUInt32(ref this.dwMainSkillId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    
        /* load字符串szSkillDesc */
        int iSzSkillDescCount = 256;
    
        // Reads 256 bytes for szSkillDesc, so the first effect string starts at offset 296.
        iRet = srcBuf.readCString(ref this.szSkillDesc, iSzSkillDescCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect1Desc */
        int iSzEffect1DescCount = 64;
    
        // Effect 1 Desc occupies offsets 296 to 359.
        iRet = srcBuf.readCString(ref this.szEffect1Desc, iSzEffect1DescCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect1Tips */
        int iSzEffect1TipsCount = 64;
    
        // Effect 1 Tips occupies offsets 360 to 423.
        iRet = srcBuf.readCString(ref this.szEffect1Tips, iSzEffect1TipsCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect1Factor */
        int iSzEffect1FactorCount = 32;
    
        // Effect 1 Factor takes 32 bytes at offsets 424 to 455, so each effect triple spans 160
        // bytes.
        iRet = srcBuf.readCString(ref this.szEffect1Factor, iSzEffect1FactorCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect2Desc */
        int iSzEffect2DescCount = 64;
    
        // Effect 2 Desc starts at 456, one 160-byte triple after effect 1's start at 296.
        iRet = srcBuf.readCString(ref this.szEffect2Desc, iSzEffect2DescCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect2Tips */
        int iSzEffect2TipsCount = 64;
    
        // Effect 2 Tips occupies offsets 520 to 583.
        iRet = srcBuf.readCString(ref this.szEffect2Tips, iSzEffect2TipsCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect2Factor */
        int iSzEffect2FactorCount = 32;
    
        // Effect 2 Factor occupies offsets 584 to 615.
        iRet = srcBuf.readCString(ref this.szEffect2Factor, iSzEffect2FactorCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect3Desc */
        int iSzEffect3DescCount = 64;
    
        // Effect 3 Desc occupies offsets 616 to 679.
        iRet = srcBuf.readCString(ref this.szEffect3Desc, iSzEffect3DescCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect3Tips */
        int iSzEffect3TipsCount = 64;
    
        // Effect 3 Tips occupies offsets 680 to 743.
        iRet = srcBuf.readCString(ref this.szEffect3Tips, iSzEffect3TipsCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect3Factor */
        int iSzEffect3FactorCount = 32;
    
        // Effect 3 Factor occupies offsets 744 to 775.
        iRet = srcBuf.readCString(ref this.szEffect3Factor, iSzEffect3FactorCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect4Desc */
        int iSzEffect4DescCount = 64;
    
        // Effect 4 Desc occupies offsets 776 to 839.
        iRet = srcBuf.readCString(ref this.szEffect4Desc, iSzEffect4DescCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect4Tips */
        int iSzEffect4TipsCount = 64;
    
        // Effect 4 Tips occupies offsets 840 to 903.
        iRet = srcBuf.readCString(ref this.szEffect4Tips, iSzEffect4TipsCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect4Factor */
        int iSzEffect4FactorCount = 32;
    
        // Effect 4 Factor occupies offsets 904 to 935.
        iRet = srcBuf.readCString(ref this.szEffect4Factor, iSzEffect4FactorCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect5Desc */
        int iSzEffect5DescCount = 64;
    
        // Effect 5 Desc occupies offsets 936 to 999.
        iRet = srcBuf.readCString(ref this.szEffect5Desc, iSzEffect5DescCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect5Tips */
        int iSzEffect5TipsCount = 64;
    
        // Effect 5 Tips occupies offsets 1000 to 1063.
        iRet = srcBuf.readCString(ref this.szEffect5Tips, iSzEffect5TipsCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        
        /* load字符串szEffect5Factor */
        int iSzEffect5FactorCount = 32;
    
        // Effect 5 Factor occupies offsets 1064 to 1095, which ends the 1096-byte image.
        iRet = srcBuf.readCString(ref this.szEffect5Factor, iSzEffect5FactorCount);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
        // On success all 1096 bytes of the image have been read into the fields.
        return iRet;
    }
    
    /// <summary>
    /// Renders the record into a new TdrVisualBuf and hands its text back through buffer. The text
    /// is assigned even after a failure, so a partial dump up to the failing field is still
    /// returned.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
    
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    
        buffer = destBuf.getVisualBuf();
    
        return iRet;
    }
    
    /// <summary>
    /// Appends one labelled entry per field, in the same order pack uses, passing indent and
    /// separator through to every print. The first failing print stops the dump.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    
        // UInt32 values use the {0:d} format, so dwGroupId prints as a plain decimal such as 1024.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGroupId]", "{0:d}", this.dwGroupId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)      
        {
            return iRet;
        }
    
        // printString gets the whole array and the label; no length is passed with it.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", szIconName);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // dwMainSkillId prints between the two leading strings, mirroring its place in the wire
        // order.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMainSkillId]", "{0:d}", this.dwMainSkillId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)      
        {
            return iRet;
        }
    
        // szSkillDesc, the largest array at 256 bytes, is handed over whole like the others.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkillDesc]", szSkillDesc);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // The fifteen effect strings print in the same Desc, Tips, Factor order per effect as pack
        // and unpack use, so the dump lines up with the byte layout field by field.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect1Desc]", szEffect1Desc);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect1Tips]", szEffect1Tips);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect1Factor]", szEffect1Factor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // Effect 2's entries begin here; each effect contributes three entries.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect2Desc]", szEffect2Desc);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect2Tips]", szEffect2Tips);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect2Factor]", szEffect2Factor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // Effect 3's entries begin here.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect3Desc]", szEffect3Desc);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect3Tips]", szEffect3Tips);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect3Factor]", szEffect3Factor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // Effect 4's entries begin here.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect4Desc]", szEffect4Desc);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect4Tips]", szEffect4Tips);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect4Factor]", szEffect4Factor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // Effect 5's entries begin here, the last three in the dump.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect5Desc]", szEffect5Desc);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect5Tips]", szEffect5Tips);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // szEffect5Factor is the last entry, just as it is the last field on the wire.
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szEffect5Factor]", szEffect5Factor);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
           return iRet;
        }
            
    
        // TDR_NO_ERROR comes back only when all nineteen entries printed, two numbers and
        // seventeen strings.
        return iRet;
    }
    
    /// <summary>
    /// Checks the array and wraps it, then defers to the buffer overload, so once the arguments
    /// pass the result is that overload's code.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
    {
        // Rejects an empty array or a size above its length; here the array is passed without ref,
        // unlike in pack and unpack.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    /// <summary>
    /// Returns TDR_ERR_USER_BASE on every call without reading srcBuf or writing sizeInfo, so
    /// sizeInfo keeps whatever value the caller passed in.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      return TdrError.ErrorType.TDR_ERR_USER_BASE;
    }
    
    
    
    
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. Both are 1,
    /// so every accepted request is handled as version 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
        /* tdr_ext.Version.Current = 1  */
    public static readonly UInt32 CURRVERSION = 1;
    
    
    
    
    /// <summary>
    /// dwGroupId is first in every format, and load and unpack store it straight from the buffer.
    /// </summary>
    public UInt32 dwGroupId;
    /// <summary>
    /// Byte string with 32 bytes of capacity. pack sends at most 31 bytes plus a zero, and unpack
    /// accepts a count up to the array's length. The arrays are public and can be reassigned:
    /// unpack follows the new length, while pack and load keep their literal limits.
    /// </summary>
    public Byte[] szIconName;
    /// <summary>
    /// Read and written between szIconName and szSkillDesc in every format.
    /// </summary>
    public UInt32 dwMainSkillId;
    /// <summary>
    /// The largest field at 256 bytes, so at most 255 bytes of text pack.
    /// </summary>
    public Byte[] szSkillDesc;
    /// <summary>
    /// The effect fields come as five Desc, Tips, Factor triples with capacities 64, 64 and 32, and
    /// pack, unpack, load and visualize all visit them in that nested order.
    /// </summary>
    public Byte[] szEffect1Desc;
    public Byte[] szEffect1Tips;
    public Byte[] szEffect1Factor;
    public Byte[] szEffect2Desc;
    public Byte[] szEffect2Tips;
    public Byte[] szEffect2Factor;
    public Byte[] szEffect3Desc;
    public Byte[] szEffect3Tips;
    public Byte[] szEffect3Factor;
    public Byte[] szEffect4Desc;
    public Byte[] szEffect4Tips;
    public Byte[] szEffect4Factor;
    public Byte[] szEffect5Desc;
    public Byte[] szEffect5Tips;
    public Byte[] szEffect5Factor;
    
};
}
