/*
 * Converts three signed 32-bit counters (iNum, iLastuptime, iAddnum) to and from TDR buffers as 12
 * bytes in that fixed order, and prints them as labelled lines. The byte-array overloads of pack,
 * unpack, load and getSizeInfo only validate arguments and wrap the array in a TDR reader or
 * writer. The buffer overloads clamp cutVer and then move the three fields in the same order, so
 * reordering those reads or writes changes the byte layout. load differs from unpack only in
 * calling disableEndian on the reader first.
 */
#pragma warning disable 0162
using System;
using tsf4g_tdr_csharp;
namespace PkgCS {
            public  class endlessnum : tsf4g_csharp_interface
            {
                      /// <summary>
                      /// The declaration order matches the read and write order below, but the
                      /// method bodies, not these declarations, fix the layout.
                      /// </summary>
                      public  int iNum;
                      public  int iLastuptime;
                      public  int iAddnum;
                      /// <summary>
                      /// Both being 1 means any cutVer resolves to 1: zero and larger values are
                      /// clamped to CURRVERSION, so the BASEVERSION check then passes.
                      /// </summary>
                      public static readonly uint BASEVERSION  =     1;
                      public static readonly uint CURRVERSION  =     1;
                      /// <summary>
                      /// The constructor leaves all three fields at 0, and construct only reports
                      /// success, so a new instance packs as 12 zero bytes.
                      /// </summary>
                      public endlessnum (){
                      }      public TdrError.ErrorType construct(){
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
                             return iRet;
                      }
                      /// <summary>
                      /// Invalid arguments (a null or empty array, or a size beyond the array)
                      /// return TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE, the same code the
                      /// other wrappers here use. On success buffer is reset to the writer's start
                      /// array and usedSize to the bytes written, 12 for this type; on failure both
                      /// are left alone.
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
                      
                      /// <summary>
                      /// An error from TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR would need cutVer below
                      /// BASEVERSION after clamping; with both versions at 1, clamping leaves
                      /// cutVer at 1.
                      /// </summary>
                      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf ,uint cutVer) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                                    }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             // Each write ends the method on error, so an error on the second or
                             // third field leaves the earlier fields already in destBuf.
                             iRet = destBuf.writeInt32( iNum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = destBuf.writeInt32( iLastuptime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = destBuf.writeInt32( iAddnum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// usedSize is copied from the reader even when unpack fails, so it reports
                      /// how many bytes were consumed before the error.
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
                      
                      /// <summary>
                      /// Reads the fields in the order pack writes them. If a read fails, fields
                      /// read before it keep their new values and later ones keep their old ones.
                      /// </summary>
                      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                             }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             iRet = srcBuf.readInt32(ref iNum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readInt32(ref iLastuptime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readInt32(ref iAddnum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer) {
                             if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                                      return TdrError.ErrorType.TDR_ERR_EXCEED_MAX_BUFFERSIZE_FOR_SPECIFIED_TYPE;
                             }
                             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                             TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
                             usedSize = srcBuf.getUsedSize();
                             return iRet;
                      }
                      
                      /// <summary>
                      /// disableEndian is applied to the caller's reader before the version check
                      /// and nothing here reverses it; the three reads that follow match unpack
                      /// exactly.
                      /// </summary>
                      public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
                             srcBuf.disableEndian();
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             if(cutVer == 0 || CURRVERSION < cutVer) {
                                    cutVer = CURRVERSION;
                                    }
                             if (BASEVERSION > cutVer){
                                 return TdrError.ErrorType.TDR_ERR_LESS_THEN_MIN_CUTVER_ERROR;
                             }
                             iRet = srcBuf.readInt32(ref iNum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readInt32(ref iLastuptime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             iRet = srcBuf.readInt32(ref iAddnum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// buffer receives the collected text even on failure, so a partial listing
                      /// is possible.
                      /// </summary>
                      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
                             TdrVisualBuf buf = new TdrVisualBuf ();
                             TdrError.ErrorType iRet = visualize (ref buf, indent, separator);
                             buffer = buf.getVisualBuf();
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Each counter becomes one labelled line with the "{0:d}" format, in field
                      /// order; the first failing print ends the method and skips the rest.
                      /// </summary>
                      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
                             TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]","{0:d}",iNum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastuptime]","{0:d}",iLastuptime);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddnum]","{0:d}",iAddnum);
                             if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                             {
                                 return iRet;
                             }
                             return iRet;
                      }
                      
                      /// <summary>
                      /// Rejects an empty array or a size beyond it with the same code as the other
                      /// wrappers, then passes a new reader to the overload below.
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
                      /// Always returns TDR_ERR_METALIB_OP_ERROR without reading srcBuf, so this
                      /// type never fills in sizeInfo.
                      /// </summary>
                      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
                             return TdrError.ErrorType.TDR_ERR_METALIB_OP_ERROR;
                      }
            }
}
