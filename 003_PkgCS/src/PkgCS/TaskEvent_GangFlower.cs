/*
 * Reads and writes a record made of one ushort, wCount. pack serializes it, unpack and load
 * deserialize it, and visualize writes it out as readable text, each by way of the
 * tsf4g_tdr_csharp buffer types. The byte-array and string overloads validate their input, build a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf and pass it to the buffer overload, which handles the
 * version check and the field access. Both version bounds are 2, so every call operates at version
 * 2.
 */
namespace PkgCS {
  public class TaskEvent_GangFlower : tsf4g_csharp_interface{
    public TaskEvent_GangFlower() {
    }
    /// <summary>
    /// Only reports success and leaves wCount untouched, so a new instance keeps the default value
    /// 0.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }
    /// <summary>
    /// A null array, an empty array or a size past the array's end returns TDR_ERR_LIB_ARG_INVALID.
    /// Only a successful pack updates buffer and usedSize.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
      if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_ARG_INVALID;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if(iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) {
        // Replaces the caller's array with the one the write buffer holds.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // The requested version is clamped: 0 or anything above CURRVERSION becomes CURRVERSION. So
      // 0 and 7 both become 2, but 1 is kept and then fails against BASEVERSION.
      if(cutVer == 0 || CURRVERSION < cutVer) {
         cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
      }
      // wCount is the only field, so this one ushort is the whole packed record.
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
      // usedSize is reported whether or not the read succeeded, in contrast to pack.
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
      // The field is written in place, so a failed read may still have altered wCount.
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
      // Called ahead of the version check, so even a rejected version leaves the reader with
      // endian handling disabled. Apart from this call, load reads exactly as unpack does.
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
      // buffer receives the rendered text even if printing failed.
      buffer = destBuf.getVisualBuf();
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // Outputs wCount in decimal, labelled [wCount], using the given indent and separator.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wCount]", "{0:d}",wCount);
      if(iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR){
        return iRet;
      }
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
      // This overload, unlike the others, does not test buffer for null.
      if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LIB_ARG_INVALID;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
      // Unconditionally returns TDR_ERR_SERIALIZATION_NO_METALIB without setting sizeInfo, so
      // neither overload ever yields a size.
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SERIALIZATION_NO_METALIB;
    }
    /// <summary>
    /// Because both bounds are 2, the clamp can only leave a version of 1 below BASEVERSION.
    /// </summary>
    public static readonly uint BASEVERSION = 2;
    public static readonly uint CURRVERSION = 2;
    /// <summary>
    /// The record's only data, read and written as an unsigned 16-bit value.
    /// </summary>
    public ushort wCount;
  }
}
