using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
/// <summary>
/// A tagged union. The caller supplies the tag (the selector), and only the member matching it is
/// packed, unpacked, loaded or rendered. Selector 29 chooses stCritData, 32 through 35 choose
/// stHospital, and 40 through 42 choose stWorkshop. The byte bReserve always follows the chosen
/// member.
/// </summary>
public class CSBuildingResData {
public static readonly UInt32 BASEVERSION = (UInt32)(1);
public static readonly UInt32 CURRVERSION = (UInt32)(1);
public Byte bReserve;
public CritData stCritData;
public ComDtHospital stHospital;
public ComDtWorkshop stWorkshop;

                /// <summary>
                /// Every member starts as null. construct, unpack or load allocate only the member
                /// that the selector picks, so the other members may remain null.
                /// </summary>
                public CSBuildingResData () {
                    stCritData = null;
                    stHospital = null;
                    stWorkshop = null;
                }

                /// <summary>
                /// Prepares only the member matching the selector, creating it if it is null. For
                /// any selector outside the three ranges, it only clears bReserve and allocates
                /// nothing.
                /// </summary>
                public TdrError.ErrorType construct (Int64 selector) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (29L==selector) {
                        if (null == stCritData) {
                            stCritData = new CritData();
                        }
                        ret = stCritData.construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    } else if (32L<=selector && 35L>=selector) {
                        if (null == stHospital) {
                            stHospital = new ComDtHospital();
                        }
                        ret = stHospital.construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    } else if (40L<=selector && 42L>=selector) {
                        if (null == stWorkshop) {
                            stWorkshop = new ComDtWorkshop();
                        }
                        ret = stWorkshop.construct();
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    } else {
                        bReserve = 0;
                    }
                    return ret;
                }

                /// <summary>
                /// The buffer must be non-empty, and size must not exceed its length. A null buffer
                /// is not checked here, so it throws an exception instead of returning an error
                /// code. buffer and usedSize are updated only when packing succeeds.
                /// </summary>
                public TdrError.ErrorType pack (Int64 selector, ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                    TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
                    if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                        buffer = destBuf.getBeginPtr();
                        usedSize = destBuf.getUsedSize();
                    }
                    return ret;
                }

                /// <summary>
                /// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. For example,
                /// with CURRVERSION 1, a cutVer of 5 becomes 1. A result below BASEVERSION is
                /// rejected.
                /// </summary>
                public TdrError.ErrorType pack (Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer) {
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    // Packing is not an if/else chain, but the ranges 29, 32-35 and 40-42 do not
                    // overlap, so at most one member is written. Any other selector writes no
                    // member at all, only the trailing reserve byte.
                    if (29L==selector) {
                        // Packing a selected member that is still null fails with an invalid-union
                        // error rather than writing partial data.
                        if ( null == stCritData ) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = stCritData.pack(ref destBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (32L<=selector && 35L>=selector) {
                        if ( null == stHospital ) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = stHospital.pack(ref destBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (40L<=selector && 42L>=selector) {
                        if ( null == stWorkshop ) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = stWorkshop.pack(ref destBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }

                    // The reserve byte is always written after whichever member the selector
                    // chose, even when no member matched. Readers expect it in that position for
                    // every selector, so removing it shifts every later field.
                    ret = destBuf.writeUInt8( bReserve);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                public TdrError.ErrorType unpack (Int64 selector, ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
                    // usedSize is set even when unpacking fails, so it then reports how far
                    // reading got before the error.
                    usedSize = srcBuf.getUsedSize();
                    return ret;
                }

                public TdrError.ErrorType unpack (Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    // The selector is not stored in this buffer. The caller must pass the same
                    // value that was used to pack, or the bytes are read as the wrong member and
                    // every following field is misaligned.
                    if (29L==selector) {
                        // The member is created on demand, so a freshly constructed object can be
                        // unpacked without calling construct first.
                        if (null == stCritData) {
                            stCritData = new CritData();
                        }
                        ret = stCritData.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (32L<=selector && 35L>=selector) {
                        if (null == stHospital) {
                            stHospital = new ComDtHospital();
                        }
                        ret = stHospital.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (40L<=selector && 42L>=selector) {
                        if (null == stWorkshop) {
                            stWorkshop = new ComDtWorkshop();
                        }
                        ret = stWorkshop.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }

                    // The reserve byte is read last here for every selector, matching the write
                    // order in pack.
                    ret = srcBuf.readUInt8( ref bReserve);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                public TdrError.ErrorType load (Int64 selector, ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
                    usedSize = srcBuf.getUsedSize();
                    return ret;
                }

                public TdrError.ErrorType load (Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer) {
                    // load reads in host byte order, while unpack uses the buffer's default byte
                    // order. Data written by pack should be read back with unpack, not load,
                    // unless the byte orders agree.
                    srcBuf.disableEndian();
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (29L==selector) {
                        if (null == stCritData) {
                            stCritData = new CritData();
                        }
                        ret = stCritData.load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (32L<=selector && 35L>=selector) {
                        if (null == stHospital) {
                            stHospital = new ComDtHospital();
                        }
                        ret = stHospital.load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (40L<=selector && 42L>=selector) {
                        if (null == stWorkshop) {
                            stWorkshop = new ComDtWorkshop();
                        }
                        ret = stWorkshop.load(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }

                    ret = srcBuf.readUInt8( ref bReserve);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                /// <summary>
                /// This is private, so text rendering from outside goes through the TdrVisualBuf
                /// overload or through the owning message.
                /// </summary>
                private TdrError.ErrorType visualize (Int64 selector, ref String buffer, Int32 indent, Char separator) {
                    TdrVisualBuf buf = new TdrVisualBuf();
                    TdrError.ErrorType ret = visualize ( selector, ref buf, indent, separator);
                    buffer = buf.getVisualBuf();
                    return ret;
                }

                public TdrError.ErrorType visualize (Int64 selector, ref TdrVisualBuf destBuf, Int32 indent, Char separator) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (29L==selector) {
                        if (null == stCritData) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCritData]", true);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                        // A negative indent is passed down unchanged rather than incremented.
                        // Nested members are indented one level deeper only when indent is 0 or
                        // more.
                        if (0 > indent) {
                            ret = stCritData.visualize(ref destBuf, indent, separator);
                        } else {
                            ret = stCritData.visualize(ref destBuf, indent + 1, separator);
                        }
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (32L<=selector && 35L>=selector) {
                        if (null == stHospital) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHospital]", true);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                        if (0 > indent) {
                            ret = stHospital.visualize(ref destBuf, indent, separator);
                        } else {
                            ret = stHospital.visualize(ref destBuf, indent + 1, separator);
                        }
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    if (40L<=selector && 42L>=selector) {
                        if (null == stWorkshop) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWorkshop]", true);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                        if (0 > indent) {
                            ret = stWorkshop.visualize(ref destBuf, indent, separator);
                        } else {
                            ret = stWorkshop.visualize(ref destBuf, indent + 1, separator);
                        }
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }

                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }
                }
/// <summary>
/// The response to a building operation. The wire order is iRet (Int32), then bOp (UInt8), then
/// stRes, and bOp is also the selector for stRes. Changing this order breaks compatibility with
/// existing data.
/// </summary>
public class CSBuildingOperationRes: tsf4g_csharp_interface {
public static readonly UInt32 BASEVERSION = (UInt32)(1);
public static readonly UInt32 CURRVERSION = (UInt32)(1);
public Int32 iRet;
public Byte bOp;
public CSBuildingResData stRes;
                 public CSBuildingOperationRes() {
                // stRes is created here and never reassigned in this class, so pack, unpack, load
                // and visualize can use it without a null check.
                stRes = new CSBuildingResData();
                 }

                /// <summary>
                /// Nothing to prepare here. The union members inside stRes are allocated only when
                /// stRes itself is constructed or filled with a selector.
                /// </summary>
                public TdrError.ErrorType construct() {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    return ret;
                }

                public TdrError.ErrorType pack (ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    // Unlike the union's own entry points, this one also rejects a null buffer
                    // with an error code instead of throwing.
                    if (buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                    if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                        buffer = destBuf.getBeginPtr();
                        usedSize = destBuf.getUsedSize();
                    }
                    return ret;
                }

                public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    ret = destBuf.writeInt32( iRet);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    // bOp must be written before stRes, because readers need it to know which
                    // union member follows.
                    ret = destBuf.writeUInt8( bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    // The Byte is widened to Int64 for the selector, so only values 0 through 255
                    // are possible. The member ranges 29 through 42 all fit within that.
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
                    // bOp is read first so the selector is known before stRes is decoded. bOp is
                    // overwritten even if decoding stRes fails afterward.
                    ret = srcBuf.readUInt8( ref bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    Int64 selector = (Int64)(bOp);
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
                    // Reading in host byte order is applied to the shared buffer before any field
                    // is read, so the nested load calls read in the same order.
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
                    // bOp is printed before stRes so the rendered text shows which member the
                    // nested output belongs to.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOp]", "0x{0:x2}", bOp);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRes]", true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    // Visualizing needs the member chosen by bOp to be non-null. Otherwise stRes
                    // reports an invalid-union error after the "[stRes]" header has already been
                    // printed.
                    Int64 selector = (Int64)(bOp);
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

                /// <summary>
                /// The buffer must be non-empty, and size must not exceed its length. A null buffer
                /// throws rather than returning an error code.
                /// </summary>
                public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo) {
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
                    return ret;
                }

                /// <summary>
                /// This always returns not-implemented, and sizeInfo is never set.
                /// </summary>
                public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
                    return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                }

                }
/// <summary>
/// A notification carrying the whole city state in stCityData. CURRVERSION is 13 and BASEVERSION is
/// 1, so any cutVer from 1 through 13 is passed down unchanged. A cutVer of 0 or above 13 becomes
/// 13.
/// </summary>
public class CSCityDataNtf: tsf4g_csharp_interface {
public static readonly UInt32 BASEVERSION = (UInt32)(1);
public static readonly UInt32 CURRVERSION = (UInt32)(13);
public ComDtCityData stCityData;
                 public CSCityDataNtf() {
                // stCityData is created here and never reassigned in this class, so it is never
                // null in the methods below.
                stCityData = new ComDtCityData();
                 }

                public TdrError.ErrorType construct() {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    return ret;
                }

                public TdrError.ErrorType pack (ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                    if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                        buffer = destBuf.getBeginPtr();
                        usedSize = destBuf.getUsedSize();
                    }
                    return ret;
                }

                public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    // The clamped cutVer is passed on to stCityData, which decides which fields
                    // that version includes.
                    ret = stCityData.pack( ref destBuf, cutVer);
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
                    ret = stCityData.unpack( ref srcBuf, cutVer);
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
                    // Host byte order is set on the shared buffer before stCityData reads from it.
                    srcBuf.disableEndian();
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    ret = stCityData.load( ref srcBuf, cutVer);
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
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCityData]", true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    if (0 > indent) {
                        ret = stCityData.visualize(ref destBuf, indent, separator);
                    } else {
                        ret = stCityData.visualize(ref destBuf, indent + 1, separator);
                    }
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }

                /// <summary>
                /// The same parameter checks as the other entry points apply, but the overload it
                /// calls always reports not-implemented.
                /// </summary>
                public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo) {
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
