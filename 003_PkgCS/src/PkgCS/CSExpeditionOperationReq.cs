/*
 * Encodes an expedition operation request as a one-byte operation type followed by a union whose
 * layout that byte selects. The byte-array overloads of pack, unpack and load check the buffer,
 * wrap it in a TdrWriteBuf or TdrReadBuf and hand it to the buffer overloads. Those overloads
 * clamp the version, then write or read bOpType and pass it to stOpData as the selector. bOpType
 * must come first in the stream, because its value decides which union member is read next. load
 * differs from unpack only by calling disableEndian on the read buffer first. visualize prints the
 * same two fields as text, and getSizeInfo only returns an error.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
  public class CSExpeditionOperationReq : tsf4g_csharp_interface {
    /// <summary>
    /// Version bounds for this struct; with both at 1, only version 1 can be encoded or decoded.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public byte bOpType;
    public EXPEDITION_OPREQ_UNION stOpData;
    /// <summary>
    /// stOpData is created here, so the pack, unpack and load paths below can call into it without
    /// a null check.
    /// </summary>
    public CSExpeditionOperationReq() {
    stOpData = new EXPEDITION_OPREQ_UNION();
    }
    /// <summary>
    /// Returns success without resetting bOpType or stOpData.
    /// </summary>
    public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    return ret;
    }
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    // Rejects a null or empty array, or a size larger than the array; size limits how much of the
    // array TdrWriteBuf may use.
    if (null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
    // buffer and usedSize are written back only on success, so on failure the caller's values are
    // left as they were.
    buffer = destBuf.getBeginPtr();
    usedSize = destBuf.getUsedSize();
    }
    return ret;
    } 
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; for example, 0 becomes 1 and 7
    // becomes 1, so with both bounds at 1 the check below then passes.
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    ret = destBuf.writeUInt8(bOpType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    {
    // The byte is widened because the union methods take a long selector.
    Int64 tdrMetaVar = bOpType;
    ret = stOpData.pack(tdrMetaVar, ref destBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    if (null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
    // usedSize is set whether or not unpacking succeeded, so after an error it shows how far
    // reading got.
    usedSize = srcBuf.getUsedSize();
    return ret;
    } 
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    ret = srcBuf.readUInt8(ref bOpType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    {
    Int64 tdrMetaVar = bOpType;
    ret = stOpData.unpack(tdrMetaVar, ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer) {
    if (null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return ret;
    } 
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
    // disableEndian is called before the version check, so the buffer's mode is changed even when
    // a version error is returned.
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    if(0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
    if(BASEVERSION > cutVer) {
    return TdrError.ErrorType.TDR_ERR_VERSION_NOT_SUPPORTED_ERROR;
    }
    ret = srcBuf.readUInt8(ref bOpType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    {
    Int64 tdrMetaVar = bOpType;
    ret = stOpData.load(tdrMetaVar, ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf();
    return ret;
    } 
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // bOpType is printed as two hex digits; for example, 5 becomes "0x05".
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpType]", "0x{0:x2}", bOpType);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOpData]", true);
    if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    {
      Int64 tdrMetaVar = bOpType;
      // A negative indent is passed on unchanged, and any other value nests the union one level
      // deeper.
      if (0 > indent) {
    ret = stOpData.visualize(tdrMetaVar, ref destBuf, indent, separator);
    } else {
    ret = stOpData.visualize(tdrMetaVar, ref destBuf, indent+1, separator);
    }
      if(TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
    }
    return ret;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo) {
    if (0 == buffer.GetLength(0) ||  size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAM;
    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
    return ret;
    } 
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
    // Always returns TDR_ERR_NOT_SUPPORTED_PLATFORM and leaves sizeInfo unchanged.
    return TdrError.ErrorType.TDR_ERR_NOT_SUPPORTED_PLATFORM;
    }
  }
}
