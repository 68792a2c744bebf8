/*
 * Serializes a request carrying two 32-bit tower ids, dwTowerId followed by dwNewTowerId, to and
 * from TDR buffers, and prints them as text. The byte-array overloads check the array, wrap it in
 * a reader or writer and pass it to the buffer overloads. Those overloads clamp cutVer and then
 * handle the two ids in order, returning at the first error. The packed form is two 4-byte fields
 * with nothing nested.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
public class CSChangeEquipTowerReq : tsf4g_csharp_interface
{
    public uint dwTowerId;
    public uint dwNewTowerId;

    /// <summary>
    /// With no nested members there is nothing to allocate, and both ids start at 0.
    /// </summary>
    public CSChangeEquipTowerReq()
	{
	}

    /// <summary>
    /// Returns success without touching the ids, so values from an earlier use remain.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size beyond the array length, yields
        // TDR_ERR_INVALID_PARAMETER with nothing written.
        if ((buffer == null) || (buffer.GetLength(0)==0) || (size>buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // On success usedSize becomes the bytes written, 8 for this record; on failure buffer and
        // usedSize are left as they were.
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

        // With CURRVERSION 1, a cutVer of 0 or of 5 becomes 1; a value below BASEVERSION returns
        // TDR_ERR_VERSION_MISSMATCH.
        if ((cutVer == 0) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISSMATCH;
        }

        // dwTowerId
        iRet = destBuf.writeUInt32(dwTowerId);
        // Each write returns at once on error, so a failure on the first id leaves the second
        // unwritten.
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
        // usedSize is set even after a failed read; if only the first id was read, it reports 4.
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

        // dwTowerId
        iRet = srcBuf.readUInt32(ref dwTowerId);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            return iRet;
        // dwNewTowerId
        iRet = srcBuf.readUInt32(ref dwNewTowerId);
        // Ids must be read in the order pack wrote them, or they arrive swapped.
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
        // load differs from unpack by calling disableEndian on the reader first; because srcBuf is
        // passed by ref, the caller's reader keeps that setting.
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
        // dwTowerId
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTowerId]", "{0:d}", dwTowerId);
        // Both ids are printed in decimal, each under its bracketed name.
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
        // Only length and size are checked before handing off to the overload that returns a fixed
        // code.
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
        // No size is derived from the buffer: sizeInfo is not written and
        // TDR_ERR_NOT_SUPPORT_FUNCTION_TYPE_ERR is returned.
        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNCTION_TYPE_ERR;
    }

    /// <summary>
    /// Both bounds are 1, so every pack, unpack and load of this record runs at version 1.
    /// </summary>
    static public readonly uint BASEVERSION = (uint)(1);
    static public readonly uint CURRVERSION = (uint)(1);
}
}
