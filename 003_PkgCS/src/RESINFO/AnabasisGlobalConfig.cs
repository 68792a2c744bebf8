/*
 * Holds four unsigned 16-bit values and moves them between objects and byte buffers through the
 * TDR library interface it implements. Each byte[] overload of pack, unpack and load checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload. That
 * overload adjusts cutVer and then moves wType, wLevel, wReTime and wTimes in that order, stopping
 * at the first non-zero error. unpack and load read the same fields in the same order; load
 * differs only in calling disableEndian on the buffer first. visualize prints the fields as
 * labeled decimal lines, and getSizeInfo gives no size.
 */
using System;
using tsf4g_tdr_csharp;
namespace RESINFO
{
  public  class  AnabasisGlobalConfig: tsf4g_csharp_interface
  {
     public    UInt16    wType;
     public    UInt16    wLevel;
     public    UInt16    wReTime;
     public    UInt16    wTimes;
 
     /// <summary>
     /// BASEVERSION and CURRVERSION are both 1, so the version checks below leave every cutVer at
     /// 1. While the two stay equal, the obsolete-version return cannot be reached.
     /// </summary>
     public    static    readonly    uint    BASEVERSION = 1;
     public    static    readonly    uint    CURRVERSION = 1;
     /// <summary>
     /// Does no work and returns TDR_NO_ERROR; the fields keep their default of zero.
     /// </summary>
     public    TdrError.ErrorType construct()
     {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
     }

     /// <summary>
     /// A null or empty array, or a size larger than the array, is rejected before anything is
     /// written. buffer and usedSize are replaced only when the inner pack succeeds, so on error
     /// usedSize keeps the caller's value. Four UInt16 fields make 8 bytes of output.
     /// </summary>
     public    TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
     {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          TdrError.ErrorType iRet=pack(ref destBuf,cutVer );
          if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
          {
          		buffer = destBuf.getBeginPtr();
          		usedSize = destBuf.getUsedSize();
          }
          return iRet;
     }

     public    TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
     {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           // A cutVer of 0, or one above CURRVERSION, is taken as CURRVERSION; for example, 5
           // becomes 1.
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
           }
       	// The order of these writes is the wire order, and it must match the reads in unpack and
       	// load.
       	iRet = destBuf.writeUInt16(wType);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       	iRet = destBuf.writeUInt16(wLevel);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       	iRet = destBuf.writeUInt16(wReTime);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
       	iRet = destBuf.writeUInt16(wTimes);
       	if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
       	{
       	  return iRet;
       	}
           return iRet;
     }

     /// <summary>
     /// Unlike pack, usedSize is set even when the inner unpack fails, so it shows how far reading
     /// got before the error.
     /// </summary>
     public    TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
     {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType iRet=unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
     }

     public    TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
     {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
           }
       	// A failed read returns at once, so fields before it hold new values and the later fields
       	// keep their old ones.
       	iRet = srcBuf.readUInt16(ref wType);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	iRet = srcBuf.readUInt16(ref wLevel);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	iRet = srcBuf.readUInt16(ref wReTime);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
       	iRet = srcBuf.readUInt16(ref wTimes);
       	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       	{
       	    return iRet;
       	}
           return iRet;
     }

     public    TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
     {
          if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType iRet=load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
     }

     public    TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
     {
     	  // This is called on the caller's buffer, which is passed by ref. Whatever it changes
     	  // stays on srcBuf after load returns, including on the early error returns.
     	  srcBuf.disableEndian();
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer)
           {
               return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
           }
       iRet = srcBuf.readUInt16(ref wType);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       iRet = srcBuf.readUInt16(ref wLevel);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       iRet = srcBuf.readUInt16(ref wReTime);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
       iRet = srcBuf.readUInt16(ref wTimes);
       if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
       {
           return iRet;
       }
           return iRet;
     }

     /// <summary>
     /// buffer is set from destBuf even if the inner visualize stops on an error, so it may hold
     /// only the lines printed before that error.
     /// </summary>
     public    TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
     {
         TdrVisualBuf destBuf = new TdrVisualBuf();
         TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
          buffer = destBuf.getVisualBuf();
          return iRet;
     }

     public    TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
     {
         TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
         	    // Each field is printed under its bracketed name with the {0:d} format, which
         	    // writes the number in decimal.
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]",  "{0:d}",wType);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]",  "{0:d}",wLevel);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wReTime]",  "{0:d}",wReTime);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         	    iRet=TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wTimes]",  "{0:d}",wTimes);
         if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
         {
             return iRet;
         }
         return iRet;
     }

     /// <summary>
     /// Only the array length is checked against size before delegating, and the inner overload's
     /// result is passed back unchanged.
     /// </summary>
     public    TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
     {
          if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
              return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_SPACE;
          }
          TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
          TdrError.ErrorType iRet=getSizeInfo(srcBuf, ref sizeInfo);
          return iRet;
     }

     /// <summary>
     /// Returns TDR_ERR_OBSOLETED_VERSION without reading srcBuf or setting sizeInfo. Once the
     /// outer overload's checks pass, it ends with that same code.
     /// </summary>
     public    TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
     {
           return TdrError.ErrorType.TDR_ERR_OBSOLETED_VERSION;
     }

  }
}
