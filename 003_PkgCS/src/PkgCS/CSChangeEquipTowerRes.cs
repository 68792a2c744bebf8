/*
 * Serializes a response made of a signed 32-bit iResult followed by two unsigned 32-bit tower ids
 * to and from TDR buffers, and prints them as text. The ids follow the same order as in the
 * matching request, with iResult placed in front, so they sit at byte offsets 4 and 8 of the
 * packed record. The byte-array overloads check the array and pass it to the buffer overloads.
 * Those overloads clamp cutVer to 1 and then handle the three fields in order, stopping at the
 * first error.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSChangeEquipTowerRes : tsf4g_csharp_interface
{
    public int iResult;
    public uint dwTowerId;
    public uint dwNewTowerId;

    /// <summary>
    /// All members are value types, so nothing is allocated and every field starts at 0.
    /// </summary>
    public CSChangeEquipTowerRes()
	{
	}

    /// <summary>
    /// Reports success without resetting any of the three fields.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array, or a size larger than its length, with
        // TDR_ERR_INVALID_PARAMETER before writing anything.
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // buffer and usedSize are written back only on success; a complete pack uses 12 bytes.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }

    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {   
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0, or one above CURRVERSION, becomes 1, so cutVer 7 packs as version 1.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // iResult
        iRet = destBuf.writeInt32(iResult);
        // iResult is written with writeInt32 and read back with readInt32, so its sign is kept;
        // the ids use the unsigned calls.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwTowerId
        iRet = destBuf.writeUInt32(dwTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwNewTowerId
        iRet = destBuf.writeUInt32(dwNewTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is assigned even on failure, so a read that stopped after iResult reports 4.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // iResult
        iRet = srcBuf.readInt32(ref iResult);
        // Fields must be read in the order pack wrote them: iResult, dwTowerId, dwNewTowerId.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwTowerId
        iRet = srcBuf.readUInt32(ref dwTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwNewTowerId
        iRet = srcBuf.readUInt32(ref dwNewTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {	
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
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
        // Only load calls disableEndian; the reader passed by ref keeps this setting after return.
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // iResult
        iRet = srcBuf.readInt32(ref iResult);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwTowerId
        iRet = srcBuf.readUInt32(ref dwTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwNewTowerId
        iRet = srcBuf.readUInt32(ref dwNewTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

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
        // iResult
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
        // iResult and both ids are printed in decimal, so a result of -1 shows as -1 rather than
        // as hex.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwTowerId
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", dwTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwNewTowerId
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNewTowerId]", "{0:d}", dwNewTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        

        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks only length and size before handing off to the overload below.
        if ((buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {	
        // Returns TDR_ERR_NOT_SUPPORT_FUNCTION_TYPE_ERR and leaves sizeInfo unchanged.
        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNCTION_TYPE_ERR;
    }

    /// <summary>
    /// Version bounds shared by pack, unpack and load; with both at 1, no other version is
    /// produced.
    /// </summary>
    static public readonly uint BASEVERSION = (uint)(1);
    static public readonly uint CURRVERSION = (uint)(1);
}
}
