/*
 * Wraps one ComDtCityData and forwards each TDR operation to it after settling the version. pack,
 * unpack and load clamp cutVer into the range BASEVERSION to CURRVERSION (1 to 13) and pass the
 * clamped value down to stCityData. visualize prints a labelled heading and renders the city data
 * one indent level deeper. The byte[] overloads check the array, wrap it in a buffer and call the
 * matching buffer overload.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
public class CSCityDataNtf: tsf4g_csharp_interface {
public static readonly UInt32 BASEVERSION = (UInt32)(1);
/// <summary>
/// 13 is the highest version any call here will pass to stCityData.
/// </summary>
public static readonly UInt32 CURRVERSION = (UInt32)(13);
/// <summary>
/// Created in the constructor; every pack, unpack, load and visualize call goes through it.
/// </summary>
public ComDtCityData stCityData;
                 public CSCityDataNtf() {
                stCityData = new ComDtCityData();
                 }

                /// <summary>
                /// Returns TDR_NO_ERROR without touching stCityData.
                /// </summary>
                public TdrError.ErrorType construct() {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    return ret;
                }

                public TdrError.ErrorType pack (ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer) {
                    // A null or empty array, or a size beyond its length, fails with
                    // TDR_ERR_INVALID_PARAMETER before a write buffer is made.
                    if (buffer==null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                    TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                    // buffer and usedSize change only when the city data packed without error.
                    if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
                        buffer = destBuf.getBeginPtr();
                        usedSize = destBuf.getUsedSize();
                    }
                    return ret;
                }

                public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, UInt32 cutVer) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    // Worked cases: a cutVer of 0 or 20 becomes 13, while 7 stays 7 and is the
                    // value stCityData.pack receives.
                    if (cutVer == 0 || CURRVERSION < cutVer) {
                        cutVer = CURRVERSION;
                    }
                    if (BASEVERSION > cutVer) {
                        return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                    }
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
                    // usedSize is set even when unpacking fails, reporting the read buffer's used
                    // size at that point.
                    usedSize = srcBuf.getUsedSize();
                    return ret;
                }

                public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, UInt32 cutVer) {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                    // Same clamping as pack, so a caller passing 7 has 7 handed to
                    // stCityData.unpack.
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
                    // disableEndian is called on the read buffer before the version check, so it
                    // has been called even when load then returns an error.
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
                    // The text is copied out into buffer even if rendering failed partway.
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
                    // The heading is printed at the caller's indent. A non-negative indent is
                    // raised by one for the nested fields, and a negative one is passed unchanged.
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

                public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo) {
                    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                        return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
                    }
                    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                    TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
                    return ret;
                }

                public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
                    // Always returns TDR_ERR_NOT_IMPLEMENTED and leaves sizeInfo as it was; the
                    // byte[] overload only checks and wraps the array first.
                    return TdrError.ErrorType.TDR_ERR_NOT_IMPLEMENTED;
                }
                }
}
