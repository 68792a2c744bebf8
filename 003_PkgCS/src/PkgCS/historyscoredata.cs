/*
 * Holds a four-field record of two 32-bit signed ints and two 64-bit unsigned ints, and turns it
 * to and from bytes through the tsf4g TDR buffers. The byte-array overloads check the array, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and pass it to the matching buffer overload. Those overloads
 * move the fields one by one in a fixed order. pack writes the fields, unpack and load read them
 * back, and visualize prints them as labelled text. Every step stops at the first error code a
 * buffer call returns.
 */
namespace PkgCS {
  public class historyscoredata : tsf4g_csharp_interface {
    /// <summary>
    /// Both versions are 1, so every cutVer from the callers ends up as 1. The BASEVERSION check in
    /// pack, unpack and load cannot fail unless one of these constants changes.
    /// </summary>
    public static readonly uint  BASEVERSION = (uint)1;
    public static readonly uint  CURRVERSION = (uint)1;
    public int    iScore ;
    public ulong  ullTimeout ;
    public int    iReward ;
    public ulong  ullCurrenttimeout ;

    public historyscoredata()
    {
      }

    /// <summary>
    /// Sets nothing, so the fields keep their C# defaults of zero. It always reports TDR_NO_ERROR.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct(){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return ret;
    }

    ///<summary>序列化接口,</summary>
    ///<param name="buffer">存储序列化数据的buffer</param>
    ///<param name="size">buffer的大小</param>
    ///<param name="usedSize">序列化后数据的实际大小</param>
    ///<param name="cutVer">版本裁剪,0-全部打包,非0-只打包不大于cutVer版本特性的数据</param>
    ///<returns>成功返回0，失败返回错误码</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      // Rejects a null array, an empty array, or a size larger than the array. A smaller size is
      // accepted, and the TdrWriteBuf is limited to the first size bytes. All four fields take
      // 4+8+4+8 = 24 bytes.
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret){
        // buffer and usedSize are updated only on success. After a failure, usedSize keeps the
        // caller's value even though some fields may already be written.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return ret;
    }

    ///<summary>序列化接口,</summary>
    ///<param name="destBuf">序列化打包的目的buffer,用于存储序列化数据</param>
    ///<param name="cutVer">版本裁剪,0-全部打包,非0-只打包不大于cutVer版本特性的数据</param>
    ///<returns>成功返回0，失败返回错误码</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // 0 or illegal current version

      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_VERSION_FOR_PACK;
      }

      // The field order and widths here define the byte layout. unpack and load read the same four
      // fields in the same order, so any change must be made in all three methods.
      ret = destBuf.writeInt32(this.iScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = destBuf.writeUInt64(this.ullTimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = destBuf.writeInt32(this.iReward);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = destBuf.writeUInt64(this.ullCurrenttimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      // The same array checks as pack are applied before the reader wraps the first size bytes.
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
      // usedSize is set whether or not unpack succeeded, so after a failure it shows how many
      // bytes were read before the error.
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    ///<summary>反序列化接口,</summary>
    ///<param name="srcBuf">存储反序列化数据的buffer</param>
    ///<param name="cutVer">版本裁剪,0-全部反序列化,非0-只反序列化不大于cutVer版本特性的数据</param>
    ///<returns>成功返回0，失败返回错误码</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // 0 or illegal current version

      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_VERSION_FOR_PACK;
      }

      // A failed read returns at once. Fields read before it hold the new values, and later fields
      // keep what they had, so the object can be left half updated.
      ret = srcBuf.readInt32(ref this.iScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = srcBuf.readUInt64(ref this.ullTimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = srcBuf.readInt32(ref this.iReward);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = srcBuf.readUInt64(ref this.ullCurrenttimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);
      // As in unpack, usedSize is reported even when the read failed.
      usedSize = srcBuf.getUsedSize();
      return ret;
    }

    ///<summary>反序列化接口,</summary>
    ///<param name="srcBuf">存储反序列化数据的buffer</param>
    ///<param name="cutVer">版本裁剪,0-全部反序列化,非0-只反序列化不大于cutVer版本特性的数据</param>
    ///<returns>成功返回0，失败返回错误码</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // Turning off the reader's endian handling before any read is the only difference between
      // load and unpack. The same bytes can therefore give different values through load than
      // through unpack.
      srcBuf.disableEndian();

      // 0 or illegal current version

      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SMALL_VERSION_FOR_PACK;
      }

      ret = srcBuf.readInt32(ref this.iScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = srcBuf.readUInt64(ref this.ullTimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = srcBuf.readInt32(ref this.iReward);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = srcBuf.readUInt64(ref this.ullCurrenttimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
      // A fresh TdrVisualBuf is used for each call. Its text is copied to buffer even when ret is
      // an error, so the caller may get partial output.
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator );
      buffer = destBuf.getVisualBuf();
      return ret;
    }

    ///<summary>描述接口,用于将结构体内容显示在String Builder中</summary>
    ///<param name="destBuf">用于现实信息的buffer,字符格式</param>
    ///<param name="indent">层次信息,用于指示成员所在的层次,在pStream需要时,用于提供格式化信息</param>
    ///<param name="separator">分隔符,用于分割目标内存中的各个成员</param>
    ///<returns>成功返回TDR_NO_ERROR，失败返回错误码</returns>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator){
      tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // Each field is printed with its bracketed name and the "{0:d}" format. indent and separator
      // are passed through unchanged, and printing stops at the first field that fails.
      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf , indent, separator, "[iScore]", "{0:d}",  iScore);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf , indent, separator, "[ullTimeout]", "{0:d}",  ullTimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf , indent, separator, "[iReward]", "{0:d}",  iReward);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }

      ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable( ref destBuf , indent, separator, "[ullCurrenttimeout]", "{0:d}",  ullCurrenttimeout);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret){
        return ret;
      }
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
      // Applies the same null, empty and size checks as the other byte-array wrappers before
      // building a reader over the first size bytes.
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
      tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo );
      return ret;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo){
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;
    }

  }
}
