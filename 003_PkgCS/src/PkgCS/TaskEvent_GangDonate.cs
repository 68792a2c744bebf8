/*
 * Serializes a record whose only data is the ushort wCount. pack writes wCount, unpack and load
 * read it back, and visualize renders it as text, all through the tsf4g_tdr_csharp buffer types.
 * Each byte-array or string overload checks its arguments, wraps them in a buffer object and
 * delegates to the buffer overload, which checks the version and then touches the single field.
 * BASEVERSION and CURRVERSION are both 2, so every call ends up working at version 2.
 */
namespace PkgCS {
  public class TaskEvent_GangDonate : tsf4g_csharp_interface{
    public TaskEvent_GangDonate() {
    }
    /// <summary>
    /// Does nothing beyond reporting success, so wCount keeps whatever value it already has, 0 for
    /// a new instance.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }
    /// <summary>
    /// Rejects a null or empty array and a size larger than the array before wrapping the first
    /// size bytes. On success buffer and usedSize are updated; on any error both are left as the
    /// caller passed them.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_ARG_INVALID;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
        // Hands back the write buffer's backing array in place of the caller's array.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 or above CURRVERSION is clamped down to CURRVERSION. For example, 0 and 5
      // both become 2, while 1 stays 1 and is then rejected by the BASEVERSION check below.
      if(cutVer == 0 || CURRVERSION < cutVer) {
         cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
      }
      // The record is just this one ushort, so nothing else is written.
      iRet = destBuf.writeUInt16(wCount);
      if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_ARG_INVALID;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      // Unlike pack, usedSize is written even when unpacking failed, so it then shows how far the
      // reader got.
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(cutVer == 0 || CURRVERSION < cutVer) {
         cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
      }
      // Overwrites wCount directly, so a read that stops part way may still have changed the
      // field.
      iRet = srcBuf.readUInt16(ref wCount);
      if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_ARG_INVALID;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
      // Runs before the version check, so the reader is left with endian handling disabled even
      // when the version is rejected. This is the only difference from unpack.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(cutVer == 0 || CURRVERSION < cutVer) {
         cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
      }
      iRet = srcBuf.readUInt16(ref wCount);
      if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      // The rendered text is copied out even when printing returned an error.
      buffer = destBuf.getVisualBuf();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // Prints wCount as a decimal integer under the label [wCount], indented by indent and
      // followed by separator.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}",wCount);
      if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      // Unlike the other byte-array overloads, there is no null check on buffer here.
      if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_ARG_INVALID;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
      // Always returns TDR_ERR_SERIALIZATION_NO_METALIB and never assigns sizeInfo, so callers get
      // no size from either overload.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SERIALIZATION_NO_METALIB;
    }
    /// <summary>
    /// With both bounds at 2, a version of 1 is the only value the clamp leaves below BASEVERSION.
    /// </summary>
    public static readonly uint BASEVERSION = 2;
    public static readonly uint CURRVERSION = 2;
    public ushort wCount;
  }
}
