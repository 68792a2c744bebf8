/*
 * Converts a hero state record to and from TDR byte buffers and renders it as text. The record is
 * the byte bHeroID, the ushort wFerverCD, the byte bSkillCnt, then two ushort arrays. The
 * byte-array overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to
 * the buffer overloads. Those overloads clamp cutVer and handle the fields in declaration order,
 * stopping at the first non-zero error. pack, unpack and visualize handle only the first bSkillCnt
 * entries of SkillCD, then of SkillUseTimes, and reject a count above 8. load instead reads all 8
 * entries of each array, whatever the count.
 */
using tsf4g_tdr_csharp;
namespace PkgCS{
public class HeroState : tsf4g_csharp_interface 
{
public byte bHeroID;
public ushort wFerverCD;
/// <summary>
/// Sets how many entries of both arrays pack, unpack and visualize process. Any value above 8 makes
/// them return an error.
/// </summary>
public byte bSkillCnt;
/// <summary>
/// Only indices below bSkillCnt are written by pack or filled by unpack. load fills all 8.
/// </summary>
public ushort[] SkillCD;
public ushort[] SkillUseTimes;
    /// <summary>
    /// Both versions are 1, so every cutVer is clamped to 1 and the base-version error is never
    /// returned.
    /// </summary>
    static public readonly uint BASEVERSION = (uint)1;
    static public readonly uint CURRVERSION = (uint)1;
    
    public HeroState 
    ()
    {
            // The reading paths index straight into both arrays, so each must keep at least 8
            // slots. load always fills 8, and a shorter array would throw
            // IndexOutOfRangeException.
            SkillCD = new ushort[8];
            SkillUseTimes = new ushort[8];
    }
    public TdrError.ErrorType construct()
    {
            TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    return INextError;
}
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
    if ( null == buffer
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = pack(ref destBuf, cutVer);
        // buffer and usedSize are returned only when packing succeeded.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    return ret;
}
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    // cutVer 0, or any value above 1, is treated as version 1.
    if ( 0 == cutVer || CURRVERSION < cutVer )
    {
        cutVer = CURRVERSION;
    }
    if ( BASEVERSION > cutVer )
    {
        return TdrError.ErrorType.TDR_ERR_USED_VERSION_LESS_THEN_BASE_VERSION;
    }
        INextError = destBuf.writeUInt8(bHeroID);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = destBuf.writeUInt16(wFerverCD);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = destBuf.writeUInt8(bSkillCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // A count of 9 or more is rejected here, before any SkillCD value is written, because the
    // arrays hold only 8.
    if (8 < bSkillCnt)
    {
        return TdrError.ErrorType.TDR_ERR_LOOP_VAR_VALUE_IS_GREATE_THEN_MAX_VALID_NUM;
    }
    // For example, bSkillCnt 3 writes SkillCD[0] to SkillCD[2], then SkillUseTimes[0] to
    // SkillUseTimes[2]: six ushort values after the count.
    for (int i0 = 0; i0 < bSkillCnt; i0++)
    {
        INextError = destBuf.writeUInt16(SkillCD[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
    // The same bound guards the SkillUseTimes loop.
    if (8 < bSkillCnt)
    {
        return TdrError.ErrorType.TDR_ERR_LOOP_VAR_VALUE_IS_GREATE_THEN_MAX_VALID_NUM;
    }
    for (int i0 = 0; i0 < bSkillCnt; i0++)
    {
        INextError = destBuf.writeUInt16(SkillUseTimes[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
                return INextError;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
    if ( null == buffer
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpack returns an error.
        usedSize = srcBuf.getUsedSize();
        return ret;
}
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 0 == cutVer || CURRVERSION < cutVer )
    {
        cutVer = CURRVERSION;
    }
    if ( BASEVERSION > cutVer )
    {
        return TdrError.ErrorType.TDR_ERR_USED_VERSION_LESS_THEN_BASE_VERSION;
    }
        INextError = srcBuf.readUInt8(ref bHeroID);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = srcBuf.readUInt16(ref wFerverCD);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = srcBuf.readUInt8(ref bSkillCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // The count is checked as soon as it is read, so both loops stay within the 8-slot arrays.
    // Entries from index bSkillCnt up keep whatever they held before.
    if (8 < bSkillCnt)
    {
        return TdrError.ErrorType.TDR_ERR_LOOP_VAR_VALUE_IS_GREATE_THEN_MAX_VALID_NUM;
    }
    for (int i0 = 0; i0 < bSkillCnt; i0++)
    {
        INextError = srcBuf.readUInt16(ref SkillCD[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
    if (8 < bSkillCnt)
    {
        return TdrError.ErrorType.TDR_ERR_LOOP_VAR_VALUE_IS_GREATE_THEN_MAX_VALID_NUM;
    }
    // SkillUseTimes is read only after all bSkillCnt SkillCD values, matching the order pack
    // writes them.
    for (int i0 = 0; i0 < bSkillCnt; i0++)
    {
        INextError = srcBuf.readUInt16(ref SkillUseTimes[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
                return INextError;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
    if ( null == buffer
        || buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This path calls disableEndian on the read buffer before reading. unpack does not.
        srcBuf.disableEndian();
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 0 == cutVer || CURRVERSION < cutVer )
    {
        cutVer = CURRVERSION;
    }
    if ( BASEVERSION > cutVer )
    {
        return TdrError.ErrorType.TDR_ERR_USED_VERSION_LESS_THEN_BASE_VERSION;
    }
        INextError = srcBuf.readUInt8(ref bHeroID);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = srcBuf.readUInt16(ref wFerverCD);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = srcBuf.readUInt8(ref bSkillCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // Reads all 8 SkillCD values, then all 8 SkillUseTimes values, whatever bSkillCnt holds. So
    // this path consumes a fixed block of 16 ushort values, and the count needs no range check.
    // With bSkillCnt 3 it still reads 16 values.
    for (int i0 = 0; i0 < 8; i0++)
    {
        INextError = srcBuf.readUInt16(ref SkillCD[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
    for (int i0 = 0; i0 < 8; i0++)
    {
        INextError = srcBuf.readUInt16(ref SkillUseTimes[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
                return INextError;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
    {
        TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
        TdrVisualBuf destBuf = new TdrVisualBuf();
        INextError = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return INextError;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
    TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
        // Byte fields print as two hex digits and ushort fields in decimal. For example, bHeroID
        // 10 prints as 0x0a and wFerverCD 10 prints as 10.
        INextError = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHeroID]","0x{0:x2}",bHeroID);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[wFerverCD]","{0:d}",wFerverCD);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
        INextError = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bSkillCnt]","0x{0:x2}",bSkillCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // A count above 8 stops rendering with an error, after the three scalar fields have already
    // been printed.
    if (8 < bSkillCnt)
    {
        return TdrError.ErrorType.TDR_ERR_LOOP_VAR_VALUE_IS_GREATE_THEN_MAX_VALID_NUM;
    }
        INextError = TdrBufUtil.printArray(ref destBuf,indent,separator,"[SkillCD]",(long)bSkillCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // Each value is appended with a leading space, and a separator then ends the line. For
    // example, count 2 with values 5 and 7 appends " 5 7" and then the separator.
    for (int i0 = 0; i0 < bSkillCnt; i0++)
    {
        INextError = destBuf.sprintf(" {0:d}",SkillCD[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
        INextError = destBuf.sprintf("{0}",separator);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    if (8 < bSkillCnt)
    {
        return TdrError.ErrorType.TDR_ERR_LOOP_VAR_VALUE_IS_GREATE_THEN_MAX_VALID_NUM;
    }
        INextError = TdrBufUtil.printArray(ref destBuf,indent,separator,"[SkillUseTimes]",(long)bSkillCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    // SkillUseTimes is rendered the same way and uses the same count as SkillCD.
    for (int i0 = 0; i0 < bSkillCnt; i0++)
    {
        INextError = destBuf.sprintf(" {0:d}",SkillUseTimes[i0]);
        if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
        {
            return INextError;
        }
    }
        INextError = destBuf.sprintf("{0}",separator);
    if (TdrError.ErrorType.TDR_NO_ERROR != INextError)
    {
        return INextError;
    }
    return INextError;
}
    // compute size information according to the specified buffer
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
    // When the checks pass, the result is always the error from the overload below.
    if ( buffer.GetLength(0) == 0
        || size > buffer.GetLength(0) )
    {
        return TdrError.ErrorType.TDR_ERR_SRCBUF_LESS_THEN_DSTBUF_FOR_SPACE;
    }
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType INextError = TdrError.ErrorType.TDR_NO_ERROR;
        INextError = getSizeInfo(srcBuf, ref sizeInfo);
        return INextError;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Always returns this error without assigning sizeInfo, so no size can be computed for
        // this type.
        return TdrError.ErrorType.TDR_ERR_HOSTLAYOUT_INFO_CANNT_BE_USED_TO_CALCULATION;
    }
}
}
