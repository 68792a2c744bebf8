/*
 * Defines a request message holding a byte bRankType and an int iPageId, and converts it to and
 * from TDR byte buffers or renders it as text. pack writes the two fields in order; unpack and
 * load read them back in that same order into the instance's own fields, so one instance is reused
 * as both source and target. Each buffer-taking overload checks its arguments, wraps the array in
 * a TdrWriteBuf or TdrReadBuf, and hands off to the overload that works on that buffer object. Any
 * write or read error stops the sequence at once and is returned to the caller.
 */
namespace PkgCS {
  public class CSCommonRankGetReq : tsf4g_csharp_interface
  {
    public byte bRankType;
    public int iPageId;

    /// <summary>
    /// With BASEVERSION and CURRVERSION both 1, the cutVer clamping in pack, unpack and load turns
    /// every input into 1: 0 becomes 1, 5 becomes 1, and 1 stays 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;

    public CSCommonRankGetReq() 
    {
    }

    /// <summary>
    /// Nothing needs resetting here; it only reports success.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType construct() 
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }

    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
    /// updated only on success, so after a failed pack usedSize keeps whatever the caller passed
    /// in.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
      {
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    
    /// <summary>
    /// Writes bRankType through writeUInt8 and then iPageId through writeInt32; unpack and load
    /// read them in this exact order, so the two orders must change together.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer = 0)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      // cutVer of 0 means "current"; a value newer than this type knows is clamped down to
      // CURRVERSION.
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
      }
    
      iRet = destBuf.writeUInt8(bRankType);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = destBuf.writeInt32(iPageId);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// Unlike pack, usedSize is written even when reading fails, giving how far the reader got
    /// before stopping.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    
    /// <summary>
    /// Reads bRankType then iPageId straight into the fields; if the second read fails, bRankType
    /// has already been overwritten.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer = 0)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
      }
    
      iRet = srcBuf.readUInt8(ref bRankType);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readInt32(ref iPageId);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// Same checks and hand-off as unpack, but routed to the load overload.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
    {
      if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    
    /// <summary>
    /// Reads the same two fields in the same order as unpack; the only difference is the
    /// disableEndian call on the read buffer first.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer = 0)
    {
      // Changes the buffer object passed in, so the setting is still in effect for anything the
      // caller reads from it afterwards.
      srcBuf.disableEndian();
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      if (BASEVERSION > cutVer)
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_BELOW_MIN;
      }
    
      iRet = srcBuf.readUInt8(ref bRankType);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      iRet = srcBuf.readInt32(ref iPageId);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
          return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// Builds the text into a fresh TdrVisualBuf and copies it out even on error, so a partial dump
    /// is still returned.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent = 0, char separator = '\n')
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }
    
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent = 0, char separator = '\n')
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
      // The byte prints as two hex digits, for example bRankType 10 gives 0x0a, while iPageId
      // below prints in decimal.
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankType]", "0x{0:x2}", bRankType);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPageId]", "{0:d}", iPageId);
      if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
    
      return iRet;
    }
    
    /// <summary>
    /// Unlike the other wrappers, this one has no null check on buffer before reading its length.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {          
      if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
      }
      tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }
    
    /// <summary>
    /// Always returns TDR_ERR_NOT_FIXEDARRAY_IN_STRUCT and leaves sizeInfo untouched, whatever is
    /// in srcBuf.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NOT_FIXEDARRAY_IN_STRUCT;
    }
  }
}
