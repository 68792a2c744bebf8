/*
 * Reads and writes a four-field record (dwStageID, dwMaxScore, wSuccessBatchCount, chCompleteFlag)
 * through TDR buffers, with a layout that depends on the cut version. pack, unpack and load each
 * clamp cutVer into BASEVERSION..CURRVERSION. They then walk the fields in one fixed order,
 * skipping any field whose VERSION_ constant exceeds cutVer. A reader must therefore use the same
 * cutVer as the writer, since a skipped field shifts every later field. The byte-array overloads
 * validate the array and delegate to the buffer overloads, and visualize prints every field
 * through TdrBufUtil.printVariable.
 */
namespace PkgCS {
public class EndLessOneStageData: tsf4g_csharp_interface {
    public EndLessOneStageData ()
    {
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return __ret;
    }

    /// <summary>
    /// Rejects a null or empty array, and a size beyond its length. buffer and usedSize are updated
    /// only when the buffer overload succeeds.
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
    /// <summary>
    /// Worked example: with cutVer 2, only dwMaxScore is written, as one 32-bit value. With cutVer
    /// 0 or 3, the order is dwStageID, dwMaxScore, wSuccessBatchCount, then chCompleteFlag. On an
    /// error, earlier writes stay in destBuf, but the byte-array pack does not copy them out.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // 0 and anything above 3 become 3. No value can fall below BASEVERSION 1 after this, so the
      // next check only guards against future changes to the constants.
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }
      // This gate sits before dwMaxScore, so at version 3 the stage id is the first value in the
      // record. Moving it would change the byte order that unpack and load expect.
      if(VERSION_dwStageID <= cutVer) {
        __ret = destBuf.writeUInt32(dwStageID);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }
      // dwMaxScore has no version gate, so it is written for every accepted cutVer.
      __ret = destBuf.writeUInt32(dwMaxScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      if(VERSION_wSuccessBatchCount <= cutVer) {
        __ret = destBuf.writeUInt16(wSuccessBatchCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }
      if(VERSION_chCompleteFlag <= cutVer) {
        __ret = destBuf.writeInt8(chCompleteFlag);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }
      return __ret;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      if((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
      // usedSize is set whether or not unpacking succeeded.
      tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
      usedSize = srcBuf.getUsedSize();
      return ret;
    }
    /// <summary>
    /// Mirrors pack field for field. A field skipped because its version is newer than cutVer is
    /// set to 0 rather than keeping its previous value, so a reused object carries no stale data in
    /// those fields.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }
      if(VERSION_dwStageID <= cutVer) {
        __ret = srcBuf.readUInt32(ref dwStageID);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        dwStageID = 0;
      }
      // Read unconditionally, matching pack. With cutVer 1 or 2 this is the only value taken from
      // the buffer, and the other three fields end as 0.
      __ret = srcBuf.readUInt32(ref dwMaxScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      if(VERSION_wSuccessBatchCount <= cutVer) {
        __ret = srcBuf.readUInt16(ref wSuccessBatchCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        wSuccessBatchCount = 0;
      }
      if(VERSION_chCompleteFlag <= cutVer) {
        // Read as a signed byte, matching writeInt8 in pack.
        __ret = srcBuf.readInt8(ref chCompleteFlag);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        chCompleteFlag = 0;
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
    /// <summary>
    /// Same field walk and same zeroing of skipped fields as unpack, preceded by disableEndian on
    /// srcBuf.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }
      if(VERSION_dwStageID <= cutVer) {
        __ret = srcBuf.readUInt32(ref dwStageID);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        dwStageID = 0;
      }
      __ret = srcBuf.readUInt32(ref dwMaxScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      if(VERSION_wSuccessBatchCount <= cutVer) {
        __ret = srcBuf.readUInt16(ref wSuccessBatchCount);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        wSuccessBatchCount = 0;
      }
      if(VERSION_chCompleteFlag <= cutVer) {
        __ret = srcBuf.readInt8(ref chCompleteFlag);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        chCompleteFlag = 0;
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
      // Prints all four fields in layout order, regardless of any version. The numbers are printed
      // in decimal, while chCompleteFlag is shown as two hex digits after 0x. The first failed
      // print aborts and leaves the earlier lines in destBuf.
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwStageID]", "{0:d}",dwStageID);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[dwMaxScore]", "{0:d}",dwMaxScore);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[wSuccessBatchCount]", "{0:d}",wSuccessBatchCount);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[chCompleteFlag]", "0x{0:x2}",chCompleteFlag);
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
    /// Returns TDR_ERR_NO_SUCH_REFER_METALIB without reading srcBuf, leaving sizeInfo unchanged.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo){
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_SUCH_REFER_METALIB;
    }
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// CURRVERSION and all three VERSION_ constants are 3. So cutVer 1 and 2 give a layout of
    /// dwMaxScore alone, and only version 3 adds the other three fields.
    /// </summary>
    public static readonly uint CURRVERSION = 3;
    public static readonly uint VERSION_dwStageID = 3;
    public static readonly uint VERSION_wSuccessBatchCount = 3;
    public static readonly uint VERSION_chCompleteFlag = 3;
    public uint dwStageID;
    public uint dwMaxScore;
    public ushort wSuccessBatchCount;
    public sbyte chCompleteFlag;

}
}
