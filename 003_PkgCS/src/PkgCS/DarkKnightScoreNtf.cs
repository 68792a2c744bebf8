/*
 * Carries two unsigned 32-bit scores and converts them to and from bytes through the
 * tsf4g_tdr_csharp buffers. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to the buffer overload before reporting a byte count.
 * pack, unpack and load all handle dwGangScore first and dwScore second, so the encoded form is
 * two 4-byte fields. load differs from unpack only by first switching off the read buffer's endian
 * handling. visualize renders both fields as labelled decimal text, and getSizeInfo reports that
 * no size field is defined.
 */
namespace PkgCS
{
[System.Reflection.Obfuscation()]
public class DarkKnightScoreNtf : tsf4g_csharp_interface {
    public static readonly uint BASEVERSION = (uint)1U;
    public static readonly uint CURRVERSION = (uint)1U;
    public uint  dwGangScore;
    public uint  dwScore;
    public DarkKnightScoreNtf () {
    }
    /// <summary>
    /// Does no setup and reports success, so both fields keep their default value of zero.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct () {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // Rejects a null or empty array, or a requested size larger than the array, before any
        // buffer is built.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        // buffer and usedSize are replaced only on success, so a failed pack leaves the caller's
        // usedSize as it was; a successful pack covers the two 4-byte fields.
        if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref  tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION; with both versions
        // at 1, the inputs 0, 1 and 5 all become 1 and pass the BASEVERSION check below.
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
        }

        {
            // Field order here defines the byte layout and must match unpack and load: dwGangScore
            // fills the first 4 bytes and dwScore the next 4.
            error = destBuf.writeUInt32(dwGangScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = destBuf.writeUInt32(dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	    return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set whether or not unpacking succeeds, so after a failure it reflects how
        // far the reader got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
        }

        {
            error = srcBuf.readUInt32(ref dwGangScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = srcBuf.readUInt32(ref dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	    return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
        // Turns off the reader's endian handling before any read; otherwise this path reads the
        // same two fields in the same order as unpack.
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
        }

        {
            error = srcBuf.readUInt32(ref dwGangScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
        {
            error = srcBuf.readUInt32(ref dwScore);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
            }
        }
	    return error;
    }
    /// <summary>
    /// Assigns the text collected so far even when formatting fails, so a failed call can still
    /// return partial output.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  string buffer, int indent, char separator) {
        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref  tsf4g_tdr_csharp.TdrVisualBuf destBuf,  int indent, char separator) {
        tsf4g_tdr_csharp.TdrError.ErrorType error = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        {
              // Both fields print as decimal through the {0:d} format, and the first formatting
              // error stops output of the later field.
              error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGangScore]", "{0:d}", dwGangScore);
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
              }
        }
        {
              error = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScore]", "{0:d}", dwScore);
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != error) {
                return error;
              }
        }
    
        return error;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
        // The buffer is still checked, so an invalid array yields the invalid-parameter error
        // rather than the not-set result.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
        }

        tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
        // Returns the not-set error without reading srcBuf or changing sizeInfo; the layout holds
        // no size field.
        return (tsf4g_tdr_csharp.TdrError.ErrorType)(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
    }

}
}
