/*
 * Packs and unpacks a ten-field activity record using the tsf4g_tdr_csharp buffers: two uints, one
 * byte and seven ints. The byte-array entry points check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf and pass it to buffer overloads. Those overloads clamp the version and then move the
 * fields one at a time in declaration order. pack, unpack and load share that exact order, so
 * adding, removing or reordering a field must be done in all three and in visualize, or packed
 * data will be misread. Every step stops at the first error it meets.
 */
namespace PkgCS
{
using tsf4g_tdr_csharp;

public class activitymark : tsf4g_csharp_interface
{
    public activitymark()
    {
    }

    /// <summary>
    /// Nothing is set here, so a new object keeps every field at 0.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;


        return _error;
    }

    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // This is the same array check used by every byte-array entry point: null, an empty array
        // or a size past the end of the array fails early.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // On error the caller's buffer and usedSize stay as they were, even if some leading fields
        // were already written to destBuf.
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }

        return iRet;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        // The version is clamped the same way as in the other paths. For example, a cutVer of 0 or
        // 9 becomes CURRVERSION (1), which is not below BASEVERSION (1), so the check below lets
        // it through.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }


        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
        }

        // Fields are written in a fixed order: dwId, iAffacttimes, dwLastchangetime and
        // bActStatus, then the four iPara values, then the two iAwardPara values. If writing
        // iPara3 fails, the method returns at once and iPara4 onward are never written.
        _error = destBuf.writeUInt32(dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iAffacttimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeUInt32(dwLastchangetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        // bActStatus is the only one-byte field and sits between 32-bit values, so readers must
        // read exactly one byte at this position.
        _error = destBuf.writeUInt8(bActStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iPara4);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iAwardPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = destBuf.writeInt32(iAwardPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }


        return _error;
    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is set from the read buffer even when unpack fails, unlike the pack wrapper.
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }


        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
        }

        // Values are read straight into this object's fields, so a failure partway leaves the
        // object mixed. For example, if reading iPara2 fails, dwId through iPara1 already hold the
        // new values, while iPara3 onward keep their old ones.
        _error = srcBuf.readUInt32(ref dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iAffacttimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readUInt32(ref dwLastchangetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        // This must match the writeUInt8 in pack. Reading a 32-bit value here instead would shift
        // every later field by three bytes.
        _error = srcBuf.readUInt8(ref bActStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara4);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iAwardPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iAwardPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }


        return _error;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();

        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // load differs from unpack only in calling srcBuf.disableEndian() before the version check
        // and the reads.
        srcBuf.disableEndian();
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }


        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
        }

        // The field order and the partial-update behaviour on failure are the same as in unpack.
        _error = srcBuf.readUInt32(ref dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iAffacttimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readUInt32(ref dwLastchangetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readUInt8(ref bActStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iPara4);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iAwardPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = srcBuf.readInt32(ref iAwardPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }


        return _error;
    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
        // buffer receives whatever text was gathered, even if a printVariable call failed partway
        // through.
        buffer = visualBuf.getVisualBuf();

        return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAffacttimes]", "{0:d}", iAffacttimes);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastchangetime]", "{0:d}", dwLastchangetime);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        // bActStatus is the only field shown as two-digit lowercase hex, so a value of 10 prints
        // as 0x0a. Every other field prints in decimal.
        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActStatus]", "0x{0:x2}", bActStatus);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara1]", "{0:d}", iPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara2]", "{0:d}", iPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara3]", "{0:d}", iPara3);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPara4]", "{0:d}", iPara4);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardPara1]", "{0:d}", iAwardPara1);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardPara2]", "{0:d}", iAwardPara2);
        if (TdrError.ErrorType.TDR_NO_ERROR != _error)
        {
            return _error;
        }

        return _error;
    }

    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACK;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// This overload always reports the function as unsupported, whatever is in srcBuf, and leaves
    /// sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {



        return TdrError.ErrorType.TDR_ERR_NOT_SUPPORT_FUNC_IN_THIS_VERSION;
    }

    /// <summary>
    /// The fields are declared in the same order that pack, unpack, load and visualize process
    /// them.
    /// </summary>
    public uint dwId;

    public int iAffacttimes;

    public uint dwLastchangetime;

    public byte bActStatus;

    public int iPara1;

    public int iPara2;

    public int iPara3;

    public int iPara4;

    public int iAwardPara1;

    public int iAwardPara2;

    /// <summary>
    /// BASEVERSION and CURRVERSION bound the accepted cutVer. Because both are 1, every field is
    /// packed and read regardless of the version passed in.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
}

} // PkgCS
