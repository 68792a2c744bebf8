/*
 * Holds a single 32-bit activity ID and moves it to and from TDR buffers. pack writes it, unpack
 * reads it back, load reads it after calling disableEndian on the source buffer, and visualize
 * prints it as a labelled text line. Each byte-array overload validates the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to the matching buffer overload. All three buffer
 * overloads clamp the requested version to the same range before touching any field.
 */
using System;
using tsf4g_tdr_csharp;

namespace RESINFO
{
  public class ResProvingDifficultConfig : tsf4g_csharp_interface
  {
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cut version that pack, unpack and load accept.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    public int iActivityID;
    public ResProvingDifficultConfig ()
    {
    }
    
    public TdrError.ErrorType construct()
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
    }
    
    /// <summary>
    /// Rejects a null or empty array, or a size larger than the array, before building the write
    /// buffer.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
      if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
      {
        // buffer and usedSize change only on success, so a failed write leaves the caller's values
        // as they were.
        buffer = destBuf.getBeginPtr();
        usedSize = destBuf.getUsedSize();
      }
      return iRet;
    }
    
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      // A cut version of 0 or above CURRVERSION becomes CURRVERSION: a request of 0 or 5 both pack
      // as version 1.
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_FOR_HOSTVERION_ERROR;
      }
      
      // The do/while(false) lets break skip any remaining fields as soon as one write fails, and
      // that write's error code is returned.
      do
      {
        {
          iRet = destBuf.writeInt32(iActivityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            break;
          }
        }
        
      }
      while(false);
      return iRet;
    }
    
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
      // Unlike pack, usedSize is set even when unpacking fails, so it can report a partial read.
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
    
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_FOR_HOSTVERION_ERROR;
      }
      
      do
      {
        {
          iRet = srcBuf.readInt32(ref iActivityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            break;
          }
        }
        
      }
      while(false);
      return iRet;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
      usedSize = srcBuf.getUsedSize();
      return iRet;
    }
	
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
      // This is the only difference from unpack: the buffer is switched with disableEndian before
      // the same version clamp and field read.
      srcBuf.disableEndian();
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      if (0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }
      
      if (BASEVERSION > cutVer)
      {
        return TdrError.ErrorType.TDR_ERR_LOWER_VERSION_FOR_HOSTVERION_ERROR;
      }
      
      do
      {
        {
          iRet = srcBuf.readInt32(ref iActivityID);
          if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          {
            break;
          }
        }
        
      }
      while(false);
      return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      TdrVisualBuf destBuf = new TdrVisualBuf();
      TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
    }

    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      // Adds one "[iActivityID]" line to the visual buffer, formatted as a decimal integer with
      // the given indent and separator.
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActivityID]", "{0:d}", iActivityID);
      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
      {
        return iRet;
      }
      return iRet;
    }
  	
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
      if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
      {
        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
      }
      TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
      return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      // The size cannot be read from the buffer, so this always returns
      // TDR_ERR_FAILED_VARIABLE_SIZEOF_AT_LAST and leaves sizeInfo unchanged.
      return TdrError.ErrorType.TDR_ERR_FAILED_VARIABLE_SIZEOF_AT_LAST;
    }
    
  }
}
