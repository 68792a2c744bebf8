/*
 * Serializes a fixed pool of eight GSPveBossCfg records plus a count, handing each record's own
 * bytes to GSPveBossCfg. The byte[] overloads of pack, unpack and load only check the buffer, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and forward to the buffer-object overloads, which do the
 * field work. pack and unpack move only the first iCount records. load always reads all eight
 * slots after the count, so the two read paths expect different layouts. visualize prints the
 * count, then each of the first iCount records one indent level deeper.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class ActBossCfg : tsf4g_csharp_interface
    {
      /// <summary>
      /// Fills every slot of the eight-element array up front, so the pack, unpack and load loops
      /// can index astGSPveBossCfg[i] without null checks; a shorter array would make them throw.
      /// </summary>
      public ActBossCfg()
      {
        astGSPveBossCfg = new GSPveBossCfg[8];
        for (int i=0; i<8; i++) {
          astGSPveBossCfg[i] = new GSPveBossCfg();
        }
      }
      public  TdrError.ErrorType construct()
      {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret ;
      }
    
      /// <summary>
      /// buffer and usedSize are assigned only when packing succeeds; after a failure usedSize
      /// keeps the caller's value and any partly written bytes should be ignored.
      /// </summary>
      public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || buffer.Length < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
        if (ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return ret;
      }
      
    
      public  TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
      {
         TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
         // A cutVer of 0 or above CURRVERSION is treated as CURRVERSION. With both constants at 1,
         // cutVer 0 becomes 1 and cutVer 5 also becomes 1, so the too-small check below only
         // matters if the constants change.
         if(cutVer == 0 || cutVer > CURRVERSION)
         {
              cutVer = CURRVERSION;
         }
         if (cutVer < BASEVERSION)
         {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
         }
        // The count is written before it is range-checked, so a negative or above-eight iCount
        // returns an error with four bytes already in destBuf.
        ret = destBuf.writeInt32( iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if (iCount<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (iCount>8)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCount; i++ )
        {

            ret = astGSPveBossCfg[i].pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }

        return ret;

      }


      /// <summary>
      /// Unlike pack, usedSize is updated from the read buffer even when unpack fails.
      /// </summary>
      public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || buffer.Length < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
        TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
      }


      public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
      {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || cutVer > CURRVERSION)
        {
             cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Reads straight into iCount, so a later failure leaves iCount updated while some records
        // still hold older values.
        ret = srcBuf.readInt32(ref iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if(iCount < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCount > 8)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCount; i++ )
        {

            ret = astGSPveBossCfg[i].unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }

        return ret;
      }
      
      public  TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || buffer.Length < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
        TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
      }


      /// <summary>
      /// Unlike unpack, this turns off endian handling on srcBuf and reads a fixed-size layout: the
      /// count, then all eight records whatever iCount says, with no range check on the count.
      /// </summary>
      public  TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
      {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(cutVer == 0 || cutVer > CURRVERSION)
        {
             cutVer = CURRVERSION;
        }
        if (cutVer < BASEVERSION)
        {
             return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt32(ref iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        // Consumes all eight slots, so the input must hold eight records after the count even when
        // iCount is smaller.
        for( int i=0; i<8; i++ )
        {

            ret = astGSPveBossCfg[i].load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }

        return ret;
      }
      
      public  TdrError.ErrorType visualize( ref String buffer, int indent, char separator)
      {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return ret;
      }
    
      /// <summary>
      /// A negative indent is passed to each record unchanged and a non-negative one is raised by
      /// one, so nested records print one level deeper. The count is printed before it is checked,
      /// so an out-of-range iCount still appears in the output before the error returns.
      /// </summary>
      public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
      {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", iCount);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if (iCount<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCount > 8)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCount; i++ )
        {
            // A slot is skipped only if an element was replaced with null, since the constructor
            // fills them all.
            if (null == astGSPveBossCfg[i])
            {
                   continue;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGSPveBossCfg]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                 return ret;
            }
            if( indent < 0)
            {
                 ret = astGSPveBossCfg[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                 ret = astGSPveBossCfg[i].visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                 return ret;
            }
        }

        return ret;
      }
      public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
      {
        if (buffer.GetLength(0) == 0 || buffer.Length < size )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
        TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
        return ret;
      }
      
      /// <summary>
      /// Always reports that no size info is set; the byte[] overload forwards here after its
      /// buffer checks, so sizeInfo is never written.
      /// </summary>
      public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
      {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

      public static readonly uint BASEVERSION = 1; 
      public static readonly uint CURRVERSION = 1; 
      public int iCount;
      public GSPveBossCfg[] astGSPveBossCfg;
    }
}
