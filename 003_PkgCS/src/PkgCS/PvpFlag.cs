/*
 * Encodes a PvP marker as a signed byte followed by a 32-bit battle id, in the same order for
 * pack, unpack and load. The byte-array overloads check the caller's array, wrap it in a TDR
 * buffer and delegate to the buffer overloads, which move the two fields in that fixed order. Any
 * read or write failure returns at once with its error code. visualize prints the flag in hex and
 * the id in decimal.
 */
using tsf4g_tdr_csharp;


namespace PkgCS
{
public class PvpFlag : tsf4g_csharp_interface
{
    public PvpFlag()
    {
    }

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        return _ret;
    }

    /// <summary>
    /// buffer and usedSize are updated only when pack succeeds; otherwise they keep the caller's
    /// values.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

        TdrError.ErrorType ret = this.pack(ref srcBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = srcBuf.getBeginPtr();
            usedSize = srcBuf.getUsedSize();
        }

        return ret;
    }


    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION. With both constants at 1,
        // every input becomes 1, and the BASEVERSION check cannot fail.
        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        // The flag must be written before the id, because unpack and load read them back in this
        // order; swapping the two would misread every message.
        do { _ret = destBuf.writeInt8(chIsPvp);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        do { _ret = destBuf.writeInt32((int)iPvpBattleId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        return _ret;


    }

    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        // usedSize is assigned even on failure, so a caller can see where reading stopped.
        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }

    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = srcBuf.readInt8(ref chIsPvp);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        do { _ret = srcBuf.readInt32(ref iPvpBattleId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        return _ret;


    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (null == buffer || size > buffer.GetLength(0) || 0 == buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
    }


    /// <summary>
    /// load reads the same two fields in the same order as unpack, after calling disableEndian on
    /// the buffer.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || cutVer > CURRVERSION )
        {
            cutVer = CURRVERSION;
        }

        if (cutVer < BASEVERSION)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_LESS_THAN_BASEVER;
        }


        do { _ret = srcBuf.readInt8(ref chIsPvp);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        do { _ret = srcBuf.readInt32(ref iPvpBattleId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);

        return _ret;

    }

    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();

        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }


    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

        // chIsPvp is shown as two hex digits, so a flag of 1 prints as 0x01, while iPvpBattleId is
        // shown in decimal.
        do { _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chIsPvp]", "0x{0:x2}", this.chIsPvp);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);
        do { _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPvpBattleId]", "{0:d}", this.iPvpBattleId);
 if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { return  _ret; } } while (false);


        return _ret;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

        return ret;
    }

    /// <summary>
    /// Size queries always return TDR_ERR_NO_SUPPORT_METALIB, and sizeInfo is left untouched.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_NO_SUPPORT_METALIB;
    }


    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    /// <summary>
    /// Carried as a raw signed byte; no code here limits it to particular values.
    /// </summary>
    public sbyte chIsPvp ; 
    public int iPvpBattleId ; }
}
