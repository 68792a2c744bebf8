/*
 * Holds one byte, bReserve, and converts it to and from its TDR binary form through the
 * tsf4g_csharp_interface methods. Each byte-array overload checks the caller's array, wraps it in
 * a TdrWriteBuf or TdrReadBuf and forwards it to its buffer overload. The buffer overload clamps
 * cutVer to the supported range, then writes or reads exactly that one uint8. load differs from
 * unpack only in calling disableEndian on the reader first. visualize prints the byte in hex, and
 * size lookup is reported as not supported.
 */
using System;
using System.Runtime.CompilerServices;
using System.Linq;
using tsf4g_tdr_csharp;
using LitJson;


namespace PkgCS{
public class CSPVPBtlMatchReq : tsf4g_csharp_interface
{
    /// <summary>
    /// The single field carried by this message; pack emits it, and unpack and load overwrite it.
    /// </summary>
    public byte bReserve;
    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, every accepted cutVer ends up as 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /* __CS_MetaDataBegin__ */

    public CSPVPBtlMatchReq() {
    }

    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // Null, empty or too-short arrays return the invalid-parameter code; for example, size 6
        // against a 5-byte array is refused.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        // The caller's buffer and usedSize are updated only when the write succeeds.
        if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or greater than CURRVERSION means "current": 0 becomes 1, and 9 becomes 1.
        if (cutVer == 0 || CURRVERSION < cutVer){
            cutVer = CURRVERSION;
        }
        // Once clamped, cutVer equals 1, so this minimum-version error appears only if BASEVERSION
        // is set higher than CURRVERSION.
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT;
        }

            // A writer error stops pack immediately and is returned unchanged to the caller.
            iRet = destBuf.writeUInt8( this.bReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
        // The used size is reported whether unpack succeeded or failed.
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer){
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT;
        }

            // Reads the byte into bReserve at the reader's current position; a read error is
            // returned as it is.
            iRet = srcBuf.readUInt8(ref this.bReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // Applied before the version check, so it takes effect even when the method returns the
        // minimum-version error.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer){
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN_VERSION_FOR_STRUCT;
        }

            // The same one-byte read as unpack, now on a reader with disableEndian applied.
            iRet = srcBuf.readUInt8(ref this.bReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        return iRet;
    }

    //interface from tsf4g_csharp_interface
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Formatted with 0x{0:x2}: a bReserve of 0 prints as 0x00, and 171 prints as 0xab.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", this.bReserve);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        return iRet;
    }


    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
              // An empty array, or a size past its end, returns the invalid-parameter code before
              // a reader is made.
              if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo( srcBuf, ref sizeInfo);
        return ret;

    }

    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

            // Size lookup is not defined for this type, so the call always returns the
            // not-supported code without touching the reader.
            return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED;
    }


    /* __CS_MetaDataEnd__ */

}
}
#pragma warning restore 108
#pragma warning restore 114
