/*
 * Serializes a response made of a signed 32-bit result code, an operation byte and a union body
 * whose active member is picked by that byte. The byte-array pack, unpack and load overloads check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the stream overloads. Those
 * write or read iRet, then bOp, then pass bOp to stRes as its selector. Because bOp is decoded
 * before stRes, the selector used to decode the body comes from the same stream. visualize prints
 * the same three members in that order.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSBuildingOperationRes: tsf4g_csharp_interface {
public static readonly UInt32 BASEVERSION = (UInt32)(1);
public static readonly UInt32 CURRVERSION = (UInt32)(1);
public Int32 iRet;
/// <summary>
/// One byte written right after iRet and reused as the union selector for stRes. For example, bOp
/// 33 picks stRes's stHospital member, while bOp 7 matches no member, so only stRes's trailing
/// bReserve byte follows.
/// </summary>
public Byte bOp;
public CSBuildingResData stRes;
                 /// <summary>
                 /// stRes is created here so every operation can call into it without a null check.
                 /// Its member objects start null, so packing a matching bOp needs the chosen
                 /// member set up first, for example by stRes.construct(bOp).
                 /// </summary>
                 public CSBuildingOperationRes() {
                stRes = new CSBuildingResData();
                 }

                /// <summary>
                /// Returns success without resetting iRet, bOp or stRes; it does not call
                /// stRes.construct.
                /// </summary>
                public TdrError.ErrorType construct() {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    return ret;
                }

                public TdrError.ErrorType pack (ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    // Rejects a null or empty array and a size larger than the array before
                    // anything is written.
                    if (buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                    if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                        // On success the caller's array reference is replaced by the write
                        // buffer's start array and usedSize by the bytes used. On an error,
                        // neither is assigned.
                        buffer = destBuf.getBeginPtr();
                        usedSize = destBuf.getUsedSize();
                    }
                    return ret;
                }

                public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so with both
                    // constants at 1, passing 0 or 5 both encode as version 1.
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    // The field order iRet, bOp, stRes must stay identical in pack, unpack and
                    // load, or decoding reads fields from the wrong offsets.
                    ret = destBuf.writeInt32( iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    ret = destBuf.writeUInt8( bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    // Widened to Int64 to match the selector parameter of the CSBuildingResData
                    // methods.
                    Int64 selector = (Int64)(bOp);
                    ret = stRes.pack( selector, ref destBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                public TdrError.ErrorType unpack (ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
                    // usedSize is taken from the read buffer whether or not unpack succeeded.
                    usedSize = srcBuf.getUsedSize();
                    return ret;
                }

                public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, UInt32 cutVer) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    ret = srcBuf.readInt32( ref iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    ret = srcBuf.readUInt8( ref bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    Int64 selector = (Int64)(bOp);
                    // stRes creates the selected member object if it is still null before decoding
                    // into it.
                    ret = stRes.unpack( selector, ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                public TdrError.ErrorType load (ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = load(ref srcBuf, cutVer);
                    usedSize = srcBuf.getUsedSize();
                    return ret;
                }

                public TdrError.ErrorType load (ref TdrReadBuf srcBuf, UInt32 cutVer) {
                    // load differs from unpack only by this call before reading;
                    // CSBuildingResData.load repeats it on the same buffer.
                    srcBuf.disableEndian();
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    ret = srcBuf.readInt32( ref iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    ret = srcBuf.readUInt8( ref bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    Int64 selector = (Int64)(bOp);
                    ret = stRes.load( selector, ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                public TdrError.ErrorType visualize (ref String buffer, Int32 indent, Char separator) {
                    TdrVisualBuf buf = new TdrVisualBuf();
                    TdrError.ErrorType ret = visualize ( ref buf, indent, separator);
                    buffer = buf.getVisualBuf();
                    return ret;
                }

                public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, Int32 indent, Char separator) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOp]", "0x{0:x2}", bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRes]", true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    Int64 selector = (Int64)(bOp);
                    // A negative indent is forwarded unchanged; otherwise the union body is nested
                    // one level deeper, e.g. indent 2 prints stRes's members at 3.
                    if (0 > indent) {
                        ret = stRes.visualize( selector, ref destBuf, indent, separator);
                    } else {
                        ret = stRes.visualize( selector, ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo) {
                    // Returns TDR_ERR_INVALID_PARAMETER for an empty array or an oversize size;
                    // otherwise the stream overload below returns TDR_ERR_NOT_IMPLEMENTED.
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
                    return ret;
                }

                public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
                    return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                }

                }
}
