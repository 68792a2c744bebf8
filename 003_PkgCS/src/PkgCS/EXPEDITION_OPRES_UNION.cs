/*
 * Holds the payload of an expedition operation response, where the caller's selector decides the
 * encoding. Selector 2 carries a nested CSDTDungeonDropInfo, selectors 4 and 5 carry a 32-bit
 * value in dwDecResID or dwResetResID, and any other value carries the single byte bReserve. So
 * the encoded size depends on the selector: four bytes for 4 or 5, one byte for the fallback, and
 * whatever CSDTDungeonDropInfo writes for 2. stDropInfo starts null and is created on demand by
 * construct, unpack and load when selector 2 is used. pack and visualize instead return
 * TDR_ERR_MISSED_IO_CUT_SEL_ERROR while it is still null. The selector is not stored, so callers
 * must pass the same value in both directions.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
  public class EXPEDITION_OPRES_UNION {
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte bReserve;
    /// <summary>
    /// Nested object used only with selector 2, and null until one of the creating paths runs.
    /// </summary>
    public CSDTDungeonDropInfo stDropInfo;
    public UInt32 dwDecResID;
    public UInt32 dwResetResID;
    public EXPEDITION_OPRES_UNION() {
    // Starts as null, so selectors other than 2 never allocate a drop-info object.
    stDropInfo = null;
    }
    public TdrError.ErrorType construct(long selector) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 2L == selector ) {
    // An existing object is reused and reset through its own construct, not replaced.
    if (null == stDropInfo) {
    stDropInfo = new CSDTDungeonDropInfo();
    }
    ret = stDropInfo.construct();
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 4L == selector ) {
    // Only the field chosen by selector is reset; for example, selector 4 zeroes dwDecResID and
    // leaves dwResetResID as it was.
    dwDecResID = 0;
    } else if ( 5L == selector ) {
    dwResetResID = 0;
    } else {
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
    // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, which is 1 here.
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 2L == selector ) {
    // Packing selector 2 before construct, unpack or load has created stDropInfo fails here
    // instead of writing anything.
    if (null == stDropInfo) {
    return TdrError.ErrorType.TDR_ERR_MISSED_IO_CUT_SEL_ERROR;
    }
    // The clamped cutVer is passed on, so the nested struct is encoded at the same version.
    ret = stDropInfo.pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 4L == selector ) {
    // For example, selector 4 writes dwDecResID as four bytes, compared with one byte for the
    // bReserve fallback.
    ret = destBuf.writeUInt32(dwDecResID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = destBuf.writeUInt32(dwResetResID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    ret = destBuf.writeUInt8(bReserve);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
    // usedSize is set whether or not unpacking succeeded.
    usedSize = srcBuf.getUsedSize();
    return ret;
    }
    public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 2L == selector ) {
    // Created on demand, so a newly built response can be unpacked with selector 2 without calling
    // construct first.
    if (null == stDropInfo) {
    stDropInfo = new CSDTDungeonDropInfo();
    }
    ret = stDropInfo.unpack(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 4L == selector ) {
    ret = srcBuf.readUInt32(ref dwDecResID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = srcBuf.readUInt32(ref dwResetResID);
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
    // disableEndian is called before the version check, so the buffer's mode changes even when a
    // version error is returned.
    srcBuf.disableEndian();
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 2L == selector ) {
    if (null == stDropInfo) {
    stDropInfo = new CSDTDungeonDropInfo();
    }
    // The nested struct is read with load rather than unpack, so it follows the same path as this
    // method.
    ret = stDropInfo.load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 4L == selector ) {
    ret = srcBuf.readUInt32(ref dwDecResID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = srcBuf.readUInt32(ref dwResetResID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    ret = srcBuf.readUInt8(ref bReserve);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    /// <summary>
    /// Private string form that fills a new TdrVisualBuf and returns its text through buffer.
    /// </summary>
    private TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator) {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize(selector, ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
    }
    public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if ( 2L == selector ) {
    // As in pack, drop info that was never created is reported as an error instead of being
    // printed as empty.
    if (null == stDropInfo) {
    return TdrError.ErrorType.TDR_ERR_MISSED_IO_CUT_SEL_ERROR;
    }
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDropInfo]", true);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    // A negative indent is passed on unchanged, and any other value nests the drop info one level
    // deeper.
    if (0 > indent) {
    ret = stDropInfo.visualize(ref destBuf, indent, separator);
    } else {
    ret = stDropInfo.visualize(ref destBuf, indent+1, separator);
    }
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 4L == selector ) {
    // The 32-bit IDs are printed in decimal; for example, 1000 prints as "1000", while bReserve
    // below is printed in hex.
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDecResID]", "{0:d}", dwDecResID);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else if ( 5L == selector ) {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwResetResID]", "{0:d}", dwResetResID);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    } else {
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
  }
}
