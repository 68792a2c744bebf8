/*
 * Encodes a tagged union whose active member is chosen by a selector passed in by the caller
 * instead of stored in the object. Selector 29 uses stCritData, 32 to 35 use stHospital, 40 to 42
 * use stWorkshop, and any other value uses no member. Each operation tests these three disjoint
 * ranges, so at most one member is handled, then processes bReserve. pack and visualize require
 * the selected member to be non-null already, while construct, unpack and load create it when
 * absent. Byte-array overloads only validate and wrap the array before delegating to the stream
 * overloads.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSBuildingResData {
public static readonly UInt32 BASEVERSION = (UInt32)(1);
public static readonly UInt32 CURRVERSION = (UInt32)(1);
/// <summary>
/// Trailing byte handled after whichever member the selector picks; construct zeroes it only when
/// the selector matches no member.
/// </summary>
public Byte bReserve;
public CritData stCritData;
public ComDtHospital stHospital;
public ComDtWorkshop stWorkshop;

                /// <summary>
                /// Every member starts null and is created only by construct, unpack or load for a
                /// matching selector, or assigned by the caller. Members for other selectors are
                /// never cleared, so after unpack with selector 33 an earlier stCritData is still
                /// held.
                /// </summary>
                public CSBuildingResData () {
                    stCritData = null;
                    stHospital = null;
                    stWorkshop = null;
                }

                /// <summary>
                /// Uses an else-if chain, so bReserve is reset only in the no-match case; for 29,
                /// 32 to 35 or 40 to 42 it keeps its current value. An existing member is reused
                /// and reinitialized through its own construct; failures from it return at once.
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

                public TdrError.ErrorType pack (Int64 selector, ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                    TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
                    if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                        // On success the caller gets the write buffer's start array and the bytes
                        // used; on an error neither is assigned.
                        buffer = destBuf.getBeginPtr();
                        usedSize = destBuf.getUsedSize();
                    }
                    return ret;
                }

                public TdrError.ErrorType pack (Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer) {
                    // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, e.g. 0 or 9
                    // both become 1.
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    // A matching selector with a null member returns TDR_ERR_INVALID_UNION_DATA
                    // before the member or bReserve is written, so the caller must
                    // construct(selector) or assign the member first.
                    if (29L==selector) {
                        if ( null == stCritData ) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = stCritData.pack(ref destBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                    }
                    // These are separate if statements rather than else-if; because 29, 32 to 35
                    // and 40 to 42 do not overlap, only one of them can match.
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

                    // Written after the packed member, e.g. selector 41 gives stWorkshop's bytes
                    // then this byte, and selector 0 gives this byte alone.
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
                    // usedSize is taken from the read buffer whether or not decoding succeeded.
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
                    // Creates the member when absent so decoding into a fresh object works without
                    // a prior construct; an existing member is decoded over in place.
                    if (29L==selector) {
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

                    // Read last to mirror pack; decoding with a selector other than the one used
                    // to pack consumes a different member, so a different byte lands in bReserve.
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
                    // Called before reading; the same selector branches as unpack follow, using
                    // each member's load instead of unpack.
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

                private TdrError.ErrorType visualize (Int64 selector, ref String buffer, Int32 indent, Char separator) {
                    // Collects the text in a fresh TdrVisualBuf and returns it through buffer,
                    // even when ret is an error.
                    TdrVisualBuf buf = new TdrVisualBuf();
                    TdrError.ErrorType ret = visualize ( selector, ref buf, indent, separator);
                    buffer = buf.getVisualBuf();
                    return ret;
                }

                public TdrError.ErrorType visualize (Int64 selector, ref TdrVisualBuf destBuf, Int32 indent, Char separator) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    if (29L==selector) {
                        // Unlike unpack and load, a null member here is an error rather than being
                        // created.
                        if (null == stCritData) {
                            return TdrError.ErrorType.TDR_ERR_INVALID_UNION_DATA;
                        }
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCritData]", true);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                            return ret;
                        }
                        // A negative indent is passed through unchanged; otherwise the member's
                        // fields print one level deeper, e.g. indent 1 becomes 2.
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

                    // Printed for every selector as two lowercase hex digits, e.g. 10 prints as
                    // 0x0a.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
                        return ret;
                    }
                    return ret;
                }
                }
}
