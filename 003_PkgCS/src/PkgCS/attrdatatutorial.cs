/*
 * Stores one byte and converts it to and from a TDR binary buffer and a text dump. Each operation
 * has a byte-array overload that checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * calls the buffer overload that does the work. pack and unpack first normalise cutVer and then
 * write or read the single byte. load does the same read as unpack but calls disableEndian on the
 * buffer first. visualize prints the byte as hex, and getSizeInfo returns an error code without
 * reading anything.
 */
#pragma warning disable 0162
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
            public  class attrdatatutorial : tsf4g_csharp_interface
            {
                      /// <summary>
                      /// The only serialized field. pack, unpack and load each move exactly one
                      /// byte for it, so a successful call advances the buffer by one.
                      /// </summary>
                      public  Byte bGetStrCartFlag;
                      /// <summary>
                      /// Together with CURRVERSION this bounds the accepted cutVer. With both at 1,
                      /// every cutVer that passes normalisation ends up as 1.
                      /// </summary>
                      public static readonly uint BASEVERSION  =     1;
                      public static readonly uint CURRVERSION  =     1;
                      public attrdatatutorial (){
                      }      public TdrError.ErrorType construct(){
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
                             return iRet;
                      }
                      /// <summary>
                      /// Returns before touching anything if buffer is null, empty, or shorter than
                      /// size. buffer and usedSize are updated only when packing succeeds; on
                      /// failure they keep the caller's values.
                      /// </summary>
                      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
                             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                                      return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE;
                             }
                             TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
                             TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
                             if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                                     buffer = destBuf.getBeginPtr();
                                     usedSize = destBuf.getUsedSize();
                                    }
                             return iRet;
                      }
                      
                      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf ,uint cutVer) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             // A cutVer of 0, or one newer than CURRVERSION, falls back to
                             // CURRVERSION. For example, 0 becomes 1 and 7 becomes 1.
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                                    }
                             // After normalisation cutVer is at least 1, so this return can only
                             // be taken once BASEVERSION is raised above 1.
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             iRet = destBuf.writeUInt8( bGetStrCartFlag);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Unlike pack, this sets usedSize even when unpack fails, so the caller sees
                      /// how far reading got before the error.
                      /// </summary>
                      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
                             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                                      return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE;
                             }
                             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                             TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
                             usedSize = srcBuf.getUsedSize();
                             return iRet;
                      }
                      
                      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                             }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             // Reads directly into the field through ref, replacing its old value.
                             iRet = srcBuf.readUInt8(ref bGetStrCartFlag);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Same array checks as unpack, but hands the wrapped buffer to the load
                      /// overload.
                      /// </summary>
                      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
                             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                                      return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE;
                             }
                             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                             TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
                             usedSize = srcBuf.getUsedSize();
                             return iRet;
                      }
                      
                      public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
                             // Runs before the version check, so the buffer's endian setting is
                             // changed even when the call then returns an error. This call is the
                             // only difference from unpack.
                             srcBuf.disableEndian();
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                                    }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             iRet = srcBuf.readUInt8(ref bGetStrCartFlag);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Builds the text in a fresh TdrVisualBuf and copies it to buffer even when
                      /// iRet is an error, so partial output still reaches the caller.
                      /// </summary>
                      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
                             TdrVisualBuf buf = new TdrVisualBuf ();
                             TdrError.ErrorType iRet = visualize (ref buf, indent, separator);
                             buffer = buf.getVisualBuf();
                             return iRet;
                      }
                      
                      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             // The format prints the byte as two lowercase hex digits; for
                             // example, 10 prints as "0x0a".
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGetStrCartFlag]", "0x{0:x2}",bGetStrCartFlag);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Checks only length and size, then defers to the buffer overload, which
                      /// returns TDR_ERR_METALIB_OP_ERROR without reading. sizeInfo is therefore
                      /// never written.
                      /// </summary>
                      public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo){
                             if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                                      return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE;
                             }
                             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                             TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
                             return iRet;
                      }
                      
            
                      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
                             return TdrError.ErrorType.TDR_ERR_METALIB_OP_ERROR;
                      }
            }
}
