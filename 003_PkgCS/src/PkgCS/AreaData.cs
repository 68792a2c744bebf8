/*
 * Reads and writes a single 32-bit score, dwTotalScore, through TDR buffers, and renders it as
 * text. Each byte-array entry point checks the array and size, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload, which does the version check and the field
 * I/O. BASEVERSION and CURRVERSION are both 1, so every cutVer resolves to 1 and the layout is
 * always the one uint.
 */
namespace PkgCS {
public class AreaData: tsf4g_csharp_interface {
    public AreaData ()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return __ret;
    }

    /// <summary>
    /// Rejects a null or empty array, and a size larger than the array. On success the array
    /// reference is replaced by getBeginPtr and usedSize gets the bytes written. On failure both
    /// are left untouched, so callers must check the return value before trusting usedSize.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      if((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf,cutVer);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR ==ret){
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // A cutVer of 0 means the newest version, and any value above CURRVERSION is clamped to it.
      // For example, cutVer 7 becomes 1 here, and so does 0.
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }

      __ret = destBuf.writeUInt32(dwTotalScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      return __ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      if((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
      // usedSize is assigned even when unpacking failed. It then holds whatever getUsedSize
      // reports at the point the error was returned.
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }

      __ret = srcBuf.readUInt32(ref dwTotalScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      return __ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      if((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
      // Reads the same layout as unpack. The only difference is this call on the read buffer, made
      // before the version check and before any field is read.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }

      __ret = srcBuf.readUInt32(ref dwTotalScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      return __ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent, char separator){
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf,indent,separator);
      buffer = destBuf.getVisualBuf();
      return ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,int indent, char separator){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // The label and the decimal format are fixed. A failed print is returned at once, and the
      // string overload still receives whatever text was produced before it.
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwTotalScore]", "{0:d}",dwTotalScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
      if((0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
      return ret;
    }
    /// <summary>
    /// Returns TDR_ERR_NO_SUCH_REFER_METALIB without reading srcBuf, so sizeInfo keeps the value
    /// the caller passed in.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo){
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_SUCH_REFER_METALIB;
    }
    /// <summary>
    /// Because both bounds are 1, the clamp maps every cutVer to 1 and the TDR_ERR_CUTVER_ERR
    /// branch cannot be reached.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public uint dwTotalScore;

}
}
