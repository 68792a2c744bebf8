/*
 * Holds the payload of an expedition operation request, where a selector passed in by the caller
 * picks the single byte that is written, read or printed. Selectors 1, 2, 3, 5 and 6 map to
 * bDstStep, bStep, bCleanStep, bDiffLvl and bTriggerStep, and any other value, including 0 and 4,
 * falls through to bReserve. Each branch moves exactly one byte, so the encoded form is one byte
 * for every selector. The selector is not stored. CSExpeditionOperationReq passes its bOpType, and
 * the same value must be given when packing and when unpacking or loading, or the byte lands in a
 * different field. The members are separate fields, so the fields that are not selected keep their
 * earlier values.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
  public class EXPEDITION_OPREQ_UNION {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Fallback member, used for any selector not listed in the branches.
    /// </summary>
    public byte bReserve;
    public byte bDstStep;
    public byte bStep;
    public byte bCleanStep;
    public byte bDiffLvl;
    public byte bTriggerStep;
    /// <summary>
    /// Zeroes only the field chosen by selector; the other fields are untouched.
    /// </summary>
    public TdrError.ErrorType construct(long selector) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 1L == selector ) {
    bDstStep = 0;
    } else if ( 2L == selector ) {
    bStep = 0;
    } else if ( 3L == selector ) {
    bCleanStep = 0;
    } else if ( 5L == selector ) {
    bDiffLvl = 0;
    } else if ( 6L == selector ) {
    bTriggerStep = 0;
    } else {
    // For example, selector 4 has no branch of its own and resets bReserve.
    bReserve = 0;
    }
    return ret;
    }
    public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    // Returns an error for an empty array or a size beyond the array's length.
    if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
    // buffer and usedSize change only when packing succeeded.
    buffer = destBuf.getBeginPtr();
    usedSize = destBuf.getUsedSize();
    }
    return ret;
    }
    public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, UInt32 cutVer) {
    // Clamps cutVer in the same way as the request struct: 0 or any value above CURRVERSION
    // becomes 1.
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // For example, selector 3 with bCleanStep = 7 writes the single byte 0x07, and nothing else is
    // written.
    if ( 1L == selector ) {
    ret = destBuf.writeUInt8(bDstStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 2L == selector ) {
    ret = destBuf.writeUInt8(bStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 3L == selector ) {
    ret = destBuf.writeUInt8(bCleanStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = destBuf.writeUInt8(bDiffLvl);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 6L == selector ) {
    ret = destBuf.writeUInt8(bTriggerStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    // An unknown selector still writes one byte, so a reader that uses the same selector consumes
    // the same length.
    ret = destBuf.writeUInt8(bReserve);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
    // usedSize is reported even when unpacking failed.
    usedSize = srcBuf.getUsedSize();
    return ret;
    }
    public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // The branches mirror pack exactly, so a selector maps to the same field in both directions.
    if ( 1L == selector ) {
    ret = srcBuf.readUInt8(ref bDstStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 2L == selector ) {
    ret = srcBuf.readUInt8(ref bStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 3L == selector ) {
    ret = srcBuf.readUInt8(ref bCleanStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = srcBuf.readUInt8(ref bDiffLvl);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 6L == selector ) {
    ret = srcBuf.readUInt8(ref bTriggerStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    ret = srcBuf.readUInt8(ref bReserve);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
    }
    public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
    // disableEndian is called before the version check, so the read buffer's mode changes even if
    // this returns a version error.
    srcBuf.disableEndian();
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // Same selector-to-field mapping as unpack; only the disableEndian call above differs.
    if ( 1L == selector ) {
    ret = srcBuf.readUInt8(ref bDstStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 2L == selector ) {
    ret = srcBuf.readUInt8(ref bStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 3L == selector ) {
    ret = srcBuf.readUInt8(ref bCleanStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = srcBuf.readUInt8(ref bDiffLvl);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 6L == selector ) {
    ret = srcBuf.readUInt8(ref bTriggerStep);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    ret = srcBuf.readUInt8(ref bReserve);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    /// <summary>
    /// Private string form; CSExpeditionOperationReq calls the TdrVisualBuf overload below.
    /// </summary>
    private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator) {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
    }
    /// <summary>
    /// Prints only the selected field, as two hex digits; for example, selector 6 with bTriggerStep
    /// = 12 prints "[bTriggerStep]" with "0x0c".
    /// </summary>
    public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 1L == selector ) {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDstStep]", "0x{0:x2}", bDstStep);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 2L == selector ) {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStep]", "0x{0:x2}", bStep);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 3L == selector ) {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCleanStep]", "0x{0:x2}", bCleanStep);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDiffLvl]", "0x{0:x2}", bDiffLvl);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 6L == selector ) {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTriggerStep]", "0x{0:x2}", bTriggerStep);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
  }
}
