/*
 * Holds one hero strengthening config record and converts it to and from the TDR binary form and
 * to readable text. The pack overloads write the fourteen fields in declaration order into a
 * TdrWriteBuf. The unpack and load overloads read them back in that same order; load first turns
 * off endian handling on its read buffer. Each byte-array overload checks its arguments, wraps the
 * array in a buffer object and delegates to the buffer overload. That overload clamps the
 * requested version, then stops at the first field whose read or write fails.
 */
using tsf4g_tdr_csharp;

namespace RESINFO
{
/// <summary>
/// Implements tsf4g_csharp_interface; all record state lives in the public fields below, which
/// callers set before pack and read after unpack or load.
/// </summary>
public class HeroStrengthenConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// Declaration order here is also the wire order used by pack, unpack and load. If each write
    /// takes its type's natural width (4 bytes for uint and float, 2 for ushort), a record is 3×4 +
    /// 2 + 4 + 6×2 + 3×4 = 42 bytes. Reordering or retyping a field changes the layout for all
    /// three sequences.
    /// </summary>
    public uint dwID;    /* 英雄ID */
    public uint dwStarLevel;    /* 英雄星级 */
    public uint dwStrengthLevel;    /* 强化等级 */
    public ushort wCostType;    /* 消耗类型 */
    public uint dwCost;    /* 消耗点数 */
    public ushort wNeedLevel;    /* 需要玩家等级 */
    public ushort wMatType;    /* 材料类型 */
    public ushort wMatNeedLevel;    /* 材料英雄等级 */
    public ushort wMatNeedStarLevel;    /* 材料英雄星级 */
    public ushort wMatID;    /* 材料英雄ID */
    public ushort wStrengthChipCount;    /* 需要英雄碎片数量 */
    public float fGrowthFactor;    /* 升级成长系数 */
    public float fStarFactor;    /* 升星成长系数 */
    public float fStrengthFactor;    /* 强化成长系数 */
    /// <summary>
    /// Oldest layout version accepted; a clamped cutVer below this value makes pack, unpack and
    /// load fail with TDR_ERR_CUTVER_LESS_THAN_BASEVERSION before touching any field.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Version used when a caller passes cutVer 0 or a value above it. With both constants at 1,
    /// every cutVer clamps to 1, so the BASEVERSION check in the serializers cannot fail at
    /// present.
    /// </summary>
    public static readonly uint CURRVERSION = 1;

    public HeroStrengthenConfig()
    {
    }

    /// <summary>
    /// Returns success without touching any field, so a new object keeps the C# default of zero in
    /// every integer and float field.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Byte-array entry point for packing. Returns TDR_ERR_INVALID_PARAMETER for a null or empty
    /// array, or when size exceeds the array length. buffer and usedSize are updated only on
    /// success, so after a failure usedSize keeps the caller's value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Keeps size within the real array, e.g. a 40-byte array with size 42 is rejected before
        // any write.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            // Hands back the array held by the write buffer and the count of bytes it reports as
            // used.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Version clamp shared by pack, unpack and load: 0 or anything above CURRVERSION becomes
        // CURRVERSION, e.g. cutVer 0 or 7 becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            iRet = TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVERSION;
            return iRet;
        }

        // Each write is checked at once; on failure the error is returned and no later field is
        // written, so earlier fields are already in the buffer.
        iRet = destBuf.writeUInt32(dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwStrengthLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // wCostType sits between two uint fields, so 4-byte and 2-byte writes alternate here;
        // unpack and load must read in this exact order or every later field shifts.
        iRet = destBuf.writeUInt16(wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt32(dwCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wMatType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wMatNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wMatNeedStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wMatID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeUInt16(wStrengthChipCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeFloat(fGrowthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeFloat(fStarFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = destBuf.writeFloat(fStrengthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Reads a record from buffer after the same argument checks as the byte-array pack. Unlike
    /// pack, usedSize is set even when unpack fails, reporting how far the reader got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            iRet = TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVERSION;
            return iRet;
        }

        // A failed read returns at once. Fields read earlier already hold new values while later
        // ones keep their old ones, so after an error the object can mix two records.
        iRet = srcBuf.readUInt32(ref dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwStrengthLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatNeedStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wStrengthChipCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readFloat(ref fGrowthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readFloat(ref fStarFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readFloat(ref fStrengthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Same argument checks and usedSize handling as the byte-array unpack, but it goes through
    /// load and so reads with endian handling disabled.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // This call is the only step that differs from unpack: endian handling is turned off on
        // srcBuf before any read. srcBuf is passed by ref, so the setting stays on the caller's
        // buffer after load returns.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            iRet = TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVERSION;
            return iRet;
        }

        // Field order and types match pack exactly; any change here must be mirrored there and in
        // unpack.
        iRet = srcBuf.readUInt32(ref dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwStrengthLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt32(ref dwCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatNeedStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wMatID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readUInt16(ref wStrengthChipCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readFloat(ref fGrowthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readFloat(ref fStarFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = srcBuf.readFloat(ref fStrengthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Builds the text in a fresh TdrVisualBuf and copies it into buffer whatever the result. After
    /// an error, buffer therefore holds the entries printed before the failing field.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each field becomes one entry labeled with its bracketed name, with indent and separator
        // passed through to printVariable; integer fields use the {0:d} format.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}", dwID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStarLevel]", "{0:d}", dwStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStrengthLevel]", "{0:d}", dwStrengthLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCostType]", "{0:d}", wCostType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCost]", "{0:d}", dwCost);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wNeedLevel]", "{0:d}", wNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatType]", "{0:d}", wMatType);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatNeedLevel]", "{0:d}", wMatNeedLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatNeedStarLevel]", "{0:d}", wMatNeedStarLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMatID]", "{0:d}", wMatID);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStrengthChipCount]", "{0:d}", wStrengthChipCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The three float fields switch to the general format {0:g}, so a factor of 1.5 prints as
        // 1.5.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fGrowthFactor]", "{0:g}", fGrowthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStarFactor]", "{0:g}", fStarFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStrengthFactor]", "{0:g}", fStrengthFactor);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks the array like the other byte-array overloads, then wraps it and defers to the
    /// TdrReadBuf overload; sizeInfo is written only by that overload.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_USER without reading srcBuf or assigning sizeInfo, so the caller's sizeInfo
    /// stays as it was passed in.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_USER;
    }

}
}
