/*
 * Holds a drop table of up to ten entries, kept as three parallel int arrays (DropType, DropValue,
 * DropRate) indexed together, plus three unlock fields and iSumOfRate, and moves it to and from
 * TDR buffers. The byte[] overloads check and wrap the buffer, and the buffer-object overloads do
 * the field work in one fixed order. pack and unpack carry only the first iCountDrop entries of
 * each array, while load reads all ten slots of each. visualize prints the same fields in the same
 * order as text.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
    public class GSPveBossCfgDropData : tsf4g_csharp_interface
    {
      /// <summary>
      /// Allocates the three arrays at their full capacity of ten but leaves every scalar at 0;
      /// iUnlockDropType only becomes -1 once construct is called.
      /// </summary>
      public GSPveBossCfgDropData()
      {
        DropType = new int[10];
        DropValue = new int[10];
        DropRate = new int[10];
      }
      /// <summary>
      /// Resets the scalars, with -1 for iUnlockDropType and 0 for the rest, but leaves the array
      /// contents alone, so old entries stay in memory behind the new iCountDrop of 0.
      /// </summary>
      public  TdrError.ErrorType construct()
      {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        iUnlockDropType = -1;
        iUnlockDropValue = 0;
        iUnlockDropRate = 0;
        iCountDrop = 0;
        iSumOfRate = 0;

        return ret ;
      }
    
      /// <summary>
      /// buffer and usedSize are assigned only when packing succeeds; after a failure usedSize
      /// keeps the caller's value.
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
      
    
      /// <summary>
      /// Wire layout: iUnlockDropType, iUnlockDropValue, iUnlockDropRate, iCountDrop, then
      /// iCountDrop DropType values, iCountDrop DropValue values, iCountDrop DropRate values, and
      /// last iSumOfRate. With iCountDrop 2 that is 3 + 1 + 2*3 + 1 = 11 Int32 values, 44 bytes.
      /// </summary>
      public  TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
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
        ret = destBuf.writeInt32( iUnlockDropType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = destBuf.writeInt32( iUnlockDropValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = destBuf.writeInt32( iUnlockDropRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        // The count goes out before its range check, so a negative or above-ten value returns an
        // error with the count already written.
        ret = destBuf.writeInt32( iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if (iCountDrop<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (iCountDrop>10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // Each array is written in full before the next starts, not interleaved per entry, so a
        // reader must take all types, then all values, then all rates.
        for( int i=0; i<iCountDrop; i++ )
        {

            ret = destBuf.writeInt32( DropType[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }
        // Same bound check as above, repeated before each parallel array; iCountDrop does not
        // change between them.
        if (iCountDrop<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (iCountDrop>10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCountDrop; i++ )
        {

            ret = destBuf.writeInt32( DropValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }
        if (iCountDrop<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if (iCountDrop>10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCountDrop; i++ )
        {

            ret = destBuf.writeInt32( DropRate[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }

        // iSumOfRate is written as stored; nothing here derives it from DropRate.
        ret = destBuf.writeInt32( iSumOfRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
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


      /// <summary>
      /// Reads in the order pack writes. Fields are assigned as they are read, so an error part-way
      /// leaves earlier fields updated and later ones unchanged; entries at index iCountDrop and
      /// above keep their previous values.
      /// </summary>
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
        ret = srcBuf.readInt32(ref iUnlockDropType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = srcBuf.readInt32(ref iUnlockDropValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = srcBuf.readInt32(ref iUnlockDropRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = srcBuf.readInt32(ref iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        // A count outside 0..10 stops reading before any array element, since indexing past the
        // ten-slot arrays would throw.
        if(iCountDrop < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCountDrop > 10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCountDrop; i++ )
        {

            ret = srcBuf.readInt32(ref DropType[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }
        if(iCountDrop < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCountDrop > 10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCountDrop; i++ )
        {

            ret = srcBuf.readInt32(ref DropValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }
        if(iCountDrop < 0)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCountDrop > 10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for( int i=0; i<iCountDrop; i++ )
        {

            ret = srcBuf.readInt32(ref DropRate[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }

        ret = srcBuf.readInt32(ref iSumOfRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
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
      /// Turns off endian handling on srcBuf and reads a fixed layout in which every array gives
      /// all ten slots whatever iCountDrop is: 3 + 1 + 3*10 + 1 = 35 Int32 values, 140 bytes.
      /// iCountDrop is not range-checked here, so it may hold any value after load.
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
        ret = srcBuf.readInt32(ref iUnlockDropType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = srcBuf.readInt32(ref iUnlockDropValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = srcBuf.readInt32(ref iUnlockDropRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        ret = srcBuf.readInt32(ref iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        // Reading all ten slots keeps the next array aligned in the stream even when iCountDrop is
        // smaller.
        for( int i=0; i<10; i++ )
        {

            ret = srcBuf.readInt32(ref DropType[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }
        for( int i=0; i<10; i++ )
        {

            ret = srcBuf.readInt32(ref DropValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }
        for( int i=0; i<10; i++ )
        {

            ret = srcBuf.readInt32(ref DropRate[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                  return ret;
            }
        }

        ret = srcBuf.readInt32(ref iSumOfRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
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
      /// Prints the four scalars, then each array as a printArray header followed by its first
      /// iCountDrop values, then iSumOfRate. An error from a count outside 0..10 comes only after
      /// the four scalars are already printed.
      /// </summary>
      public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
      {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockDropType]", "{0:d}", iUnlockDropType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockDropValue]", "{0:d}", iUnlockDropValue);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUnlockDropRate]", "{0:d}", iUnlockDropRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountDrop]", "{0:d}", iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if (iCountDrop<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCountDrop > 10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        // For iCountDrop 2 and DropType {3, 7}, the header is followed by " 3 7" and then the
        // separator character.
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[DropType]", iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        for( int i=0; i<iCountDrop; i++ )
        {
              ret = destBuf.sprintf(" {0:d}", DropType[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                    return ret;
              }

        }

        // The separator closes the array's value list; without it the next printArray output would
        // follow straight after the last value.
        ret = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if (iCountDrop<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCountDrop > 10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[DropValue]", iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        for( int i=0; i<iCountDrop; i++ )
        {
              ret = destBuf.sprintf(" {0:d}", DropValue[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                    return ret;
              }

        }

        ret = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        if (iCountDrop<0)
        {
             return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }
        if(iCountDrop > 10)
        {
             return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[DropRate]", iCountDrop);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        for( int i=0; i<iCountDrop; i++ )
        {
              ret = destBuf.sprintf(" {0:d}", DropRate[i]);
              if (TdrError.ErrorType.TDR_NO_ERROR != ret)
              {
                    return ret;
              }

        }

        ret = destBuf.sprintf("{0}", separator);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSumOfRate]", "{0:d}", iSumOfRate);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
              return ret;
        }

        return ret;
      }
      /// <summary>
      /// After the buffer checks this forwards to the overload below, which always returns
      /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never written.
      /// </summary>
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
      
      public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
      {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }

      public static readonly uint BASEVERSION = 1; 
      public static readonly uint CURRVERSION = 1; 
      public int iUnlockDropType;
      public int iUnlockDropValue;
      public int iUnlockDropRate;
      /// <summary>
      /// Number of leading entries of DropType, DropValue and DropRate that pack, unpack and
      /// visualize use; they reject values below 0 or above 10.
      /// </summary>
      public int iCountDrop;
      /// <summary>
      /// Parallel arrays of capacity ten: index i of each describes the same entry.
      /// </summary>
      public int[] DropType;
      public int[] DropValue;
      public int[] DropRate;
      /// <summary>
      /// Stored total, packed and read as an ordinary field with no check against DropRate.
      /// </summary>
      public int iSumOfRate;
    }
}
