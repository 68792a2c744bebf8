/*
 * Reads and writes up to three 64-bit tower ids plus one further 64-bit id, ullSaveRandTowerUid,
 * through TDR buffers. The array is stored as a one-byte count followed by that many ids. pack,
 * unpack and visualize all reject a count above 3 with TDR_ERR_INDEX_OVERFLOW. load instead reads
 * the count and then always three ids, so its expected input differs from pack output whenever the
 * count is below 3. ullSaveRandTowerUid is present only when the resolved cutVer reaches 155.
 */
using System;

namespace PkgCS {

public class EndLessSaveTowerUid: tsf4g_csharp_interface {
    public EndLessSaveTowerUid ()
    {
      // Allocated once at capacity 3. The count field, not the array length, says how many slots
      // hold data. load fills all three slots, so the array must keep at least three elements.
      SaveTowerUid = new ulong[3];
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return __ret;
    }

    /// <summary>
    /// Rejects a null or empty array, and a size beyond its length. buffer and usedSize change only
    /// on success.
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
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }

      // The count byte is written before it is checked. On overflow destBuf already holds it, and
      // the byte-array pack returns the error without updating buffer or usedSize.
      __ret = destBuf.writeUInt8(bSaveTowerUidCnt);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      if(3 < bSaveTowerUidCnt) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
      }
      // Example: bSaveTowerUidCnt 2 with cutVer 0 (clamped to 155) writes the count,
      // SaveTowerUid[0], SaveTowerUid[1], then ullSaveRandTowerUid. Slot 2 is not written.
      for(int i0 = 0; i0<bSaveTowerUidCnt; ++i0){
        __ret = destBuf.writeUInt64(SaveTowerUid[i0]);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }
      // With cutVer below 155, for example 100, the trailing id is left out and the record ends
      // after the array.
      if(VERSION_ullSaveRandTowerUid <= cutVer) {
        __ret = destBuf.writeUInt64(ullSaveRandTowerUid);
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
      tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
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

      __ret = srcBuf.readUInt8(ref bSaveTowerUidCnt);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      // The bound is checked right after the count is read and before the loop. A count byte above
      // 3 in the input therefore never indexes past the three-slot array.
      if(3 < bSaveTowerUidCnt) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
      }
      // Only the first bSaveTowerUidCnt slots are overwritten. Slots above the count keep whatever
      // the object held before, unlike the version-gated id, which is reset to 0 when absent.
      for(int i0 = 0; i0<bSaveTowerUidCnt; ++i0){
        __ret = srcBuf.readUInt64(ref SaveTowerUid[i0]);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }
      if(VERSION_ullSaveRandTowerUid <= cutVer) {
        __ret = srcBuf.readUInt64(ref ullSaveRandTowerUid);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        ullSaveRandTowerUid = 0;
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
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if(0 == cutVer || CURRVERSION < cutVer){
        cutVer = CURRVERSION;
      }
      if(BASEVERSION > cutVer) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_ERR;
      }

      __ret = srcBuf.readUInt8(ref bSaveTowerUidCnt);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
        return __ret;
      }

      // Reads all three slots whatever bSaveTowerUidCnt says, and the count is not compared with 3
      // here. Input for load must therefore carry a full three-id array after the count byte.
      for(int i0 = 0 ; i0 < 3; ++i0){
        __ret = srcBuf.readUInt64(ref SaveTowerUid[i0]);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }
      if(VERSION_ullSaveRandTowerUid <= cutVer) {
        __ret = srcBuf.readUInt64(ref ullSaveRandTowerUid);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret) {
          return __ret;
        }

      }else{
        ullSaveRandTowerUid = 0;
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
      // The count is printed as two hex digits, so a count of 3 shows as 0x03.
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bSaveTowerUidCnt]", "0x{0:x2}",bSaveTowerUidCnt);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      if(3 < bSaveTowerUidCnt) {
        return (tsf4g_tdr_csharp.TdrError.ErrorType)tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW;
      }
      // printArray receives the count. Each id is then appended as a space and a decimal value,
      // and the line is closed with the separator. For example, count 2 with ids 5 and 9 appends "
      // 5 9" followed by the separator.
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf,indent, separator, "[SaveTowerUid]",bSaveTowerUidCnt);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      for(Int64 i0 = 0; i0<bSaveTowerUidCnt; ++i0){
        __ret = destBuf.sprintf(" {0:d}",SaveTowerUid[i0]);
        if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
          return __ret;
        }
      }
      __ret = destBuf.sprintf("{0}",separator);
      if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret){
        return __ret;
      }
      __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullSaveRandTowerUid]", "{0:d}",ullSaveRandTowerUid);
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
    /// CURRVERSION and VERSION_ullSaveRandTowerUid are both 155. Every cutVer from 1 to 154 omits
    /// the trailing id, while 0, 155 or anything above includes it.
    /// </summary>
    public static readonly uint CURRVERSION = 155;
    public static readonly uint VERSION_ullSaveRandTowerUid = 155;
    public byte bSaveTowerUidCnt;
    public ulong[] SaveTowerUid;
    public ulong ullSaveRandTowerUid;

}
}
