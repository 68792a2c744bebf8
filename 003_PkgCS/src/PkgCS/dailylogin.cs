/*
 * Holds two signed 32-bit counters and an unsigned 64-bit value, and converts them to and from TDR
 * binary form and a text dump. pack, unpack and load handle the fields in a fixed order: iLoginday
 * (4 bytes), ullLatestlogintime (8), iSumloginday (4), 16 bytes in all. Each stops at the first
 * failing read or write, so later fields are left untouched. load differs from unpack only by
 * calling disableEndian on the buffer first. The byte-array overloads validate the array and wrap
 * it in a buffer before calling these, and getSizeInfo returns an error without reading.
 */
#pragma warning disable 0162
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
            public  class dailylogin : tsf4g_csharp_interface
            {
                      /// <summary>
                      /// Fields are declared in the same order every method reads and writes them.
                      /// Reordering the calls in one method without the others changes the binary
                      /// layout.
                      /// </summary>
                      public  int iLoginday;
                      public  UInt64 ullLatestlogintime;
                      public  int iSumloginday;
                      /// <summary>
                      /// BASEVERSION and CURRVERSION bound cutVer. With both at 1, every accepted
                      /// cutVer is normalised to 1.
                      /// </summary>
                      public static readonly uint BASEVERSION  =     1;
                      public static readonly uint CURRVERSION  =     1;
                      /// <summary>
                      /// Leaves all three fields at zero. construct also changes nothing and just
                      /// reports success.
                      /// </summary>
                      public dailylogin (){
                      }      public TdrError.ErrorType construct(){
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
                             return iRet;
                      }
                      /// <summary>
                      /// Returns before building a buffer if the array is null, empty, or shorter
                      /// than size. buffer and usedSize are only updated when all three fields pack
                      /// successfully.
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
                             // cutVer 0 or anything above CURRVERSION is replaced by CURRVERSION.
                             // For example, 0 becomes 1 and 3 becomes 1.
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                                    }
                             // Since cutVer is now at least 1, this return only triggers if
                             // BASEVERSION is raised above 1.
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             // Written as a signed 32-bit value, so negative counters round-trip
                             // through unpack.
                             iRet = destBuf.writeInt32( iLoginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             // Written as an unsigned 64-bit value, taking 8 bytes between the two
                             // 4-byte counters.
                             iRet = destBuf.writeUInt64( ullLatestlogintime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             // The last of the three writes, completing the 16-byte record.
                             iRet = destBuf.writeInt32( iSumloginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// usedSize is filled from srcBuf even when unpack fails, showing how many
                      /// bytes were consumed before the error.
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
                             // Same cutVer normalisation as pack, so both sides agree on the
                             // version.
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                             }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             // Fields are overwritten in place one at a time. If a later read
                             // fails, iLoginday already holds the new value while the remaining
                             // fields keep their old ones.
                             iRet = srcBuf.readInt32(ref iLoginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             // Must stay between the two Int32 reads to match the order pack
                             // writes.
                             iRet = srcBuf.readUInt64(ref ullLatestlogintime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readInt32(ref iSumloginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Same validation as unpack, but the wrapped buffer goes to the load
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
                             // Called before the version check, so it affects srcBuf even when the
                             // method then returns an error. This is the only step not shared with
                             // unpack.
                             srcBuf.disableEndian();
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                                    }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             // From here on the reads are identical to unpack.
                             iRet = srcBuf.readInt32(ref iLoginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readUInt64(ref ullLatestlogintime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readInt32(ref iSumloginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// The text is copied into buffer even when visualize returns an error, so
                      /// partial output reaches the caller.
                      /// </summary>
                      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
                             TdrVisualBuf buf = new TdrVisualBuf ();
                             TdrError.ErrorType iRet = visualize (ref buf, indent, separator);
                             buffer = buf.getVisualBuf();
                             return iRet;
                      }
                      
                      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             // "{0:d}" prints the signed value in decimal, for example -3 as "-3".
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLoginday]","{0:d}",iLoginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             // The 64-bit value uses the same decimal format as the counters.
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLatestlogintime]","{0:d}",ullLatestlogintime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             // The last field printed, keeping the same order as the binary
                             // layout.
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSumloginday]","{0:d}",iSumloginday);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Checks array length against size, then defers to the buffer overload, so
                      /// this also returns TDR_ERR_METALIB_OP_ERROR when the checks pass.
                      /// </summary>
                      public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo){
                             if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                                      return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE;
                             }
                             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                             TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
                             return iRet;
                      }
                      
            
                      /// <summary>
                      /// Returns this error code without reading srcBuf or setting sizeInfo.
                      /// </summary>
                      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
                             return TdrError.ErrorType.TDR_ERR_METALIB_OP_ERROR;
                      }
            }
}
