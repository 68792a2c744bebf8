/*
 * Serializes a record holding two counted arrays of nested records: up to 151 DETECT_NAME_SET
 * entries and up to 210 DETECT_TROOPS_INFO entries, each array preceded by a one-byte count. pack
 * and unpack write or read a count and then only that many elements, delegating each element to
 * its own pack or unpack on the shared buffer so the bytes stay in sequence. load instead reads
 * every slot of both arrays after each count, giving a fixed-size layout. The arrays are allocated
 * once in the constructor and decoded into in place; visualize prints the counts and the counted
 * elements, and getSizeInfo is not supported.
 */
using System;

namespace PkgCS
{
  public class TROOPS_INFO : tsf4g_csharp_interface
  {
/// <summary>
/// bNameCnt tells how many leading entries of astNameInfo are in use. Being a byte, it can hold up
/// to 255, so pack, unpack and visualize each check it against 151.
/// </summary>
public byte bNameCnt;
public DETECT_NAME_SET[] astNameInfo; /** < LENGTH: 151 */
public byte bTroopsCnt;
public DETECT_TROOPS_INFO[] astTroopsInfo; /** < LENGTH: 210 */
public static readonly UInt32  BASEVERSION = (UInt32)(1);
public static readonly UInt32  CURRVERSION = (UInt32)(1);
    public TROOPS_INFO()
    {
        // Every slot is filled with a new object here because unpack and load decode into existing
        // elements rather than creating them.
        astNameInfo = new DETECT_NAME_SET[(int)151];
        for (int i = 0; i < (int)151; i++)
        {
            astNameInfo[i] = new DETECT_NAME_SET();
        }
astTroopsInfo = new DETECT_TROOPS_INFO[(int)210];
        for (int i = 0; i < (int)210; i++)
        {
            astTroopsInfo[i] = new DETECT_TROOPS_INFO();
        }
    }// end of constructor TROOPS_INFO
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      return iRet;
    }// end of construct
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
          if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
              // As in DETECT_NAME_SET, the caller's buffer and usedSize change only when packing
              // succeeds.
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
          return iRet;
        }
    }// end of pack
    public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      // cutVer is normalized the same way as in DETECT_NAME_SET, and the resulting value is passed
      // down to every element.
      if (cutVer == 0 || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
      if (BASEVERSION > cutVer)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

      // The count byte is written before the range check, so when bNameCnt exceeds 151 the error
      // is returned with that byte already in destBuf.
      iRet = destBuf.writeUInt8(bNameCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      if(  151 < bNameCnt)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      // Only the first bNameCnt entries are packed. With bNameCnt 3, the output is the count byte
      // followed by astNameInfo[0] to [2], and later slots are ignored.
      for(int i=0; i<bNameCnt; i++)
         {
           iRet = astNameInfo[i].pack(ref destBuf, cutVer);//复合体
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

      // The troop array follows the names directly, with its own count byte checked against 210.
      iRet = destBuf.writeUInt8(bTroopsCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      if(  210 < bTroopsCnt)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      for(int i=0; i<bTroopsCnt; i++)
         {
           iRet = astTroopsInfo[i].pack(ref destBuf, cutVer);//复合体
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

      return iRet;
    }//end of pack
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
      if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
        }
    }//end of unpack
    public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
      if (BASEVERSION > cutVer)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

      // The count is stored into bNameCnt before it is validated, so a rejected value above 151
      // remains in the field.
      iRet = srcBuf.readUInt8(ref bNameCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      if(  151 < bNameCnt)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      // Elements are decoded into the existing objects, so slots at or beyond the new count keep
      // whatever they held before. With bNameCnt 2, astNameInfo[2] onward are untouched.
      for(int i=0; i<bNameCnt; i++)
         {
           iRet = astNameInfo[i].unpack(ref srcBuf, cutVer);//复合体
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

      iRet = srcBuf.readUInt8(ref bTroopsCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      if(  210 < bTroopsCnt)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      for(int i=0; i<bTroopsCnt; i++)
         {
           // Each DETECT_TROOPS_INFO reads from the same srcBuf, so a failure in any element stops
           // decoding and returns that element's error.
           iRet = astTroopsInfo[i].unpack(ref srcBuf, cutVer);//复合体
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

      return iRet;
    }//end of unpack
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  UInt32 cutVer)
    {
      if(  buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
          usedSize = srcBuf.getUsedSize();
          return iRet;
        }
    }// end of load
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
    {
      // load calls disableEndian on srcBuf and reads each count without checking it against the
      // array size, because the loops below do not use it.
      srcBuf.disableEndian();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

      if (cutVer == 0 || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }
      if (BASEVERSION > cutVer)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

      iRet = srcBuf.readUInt8(ref bNameCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      // All 151 name slots are loaded whatever bNameCnt says, so the layout has a fixed number of
      // entries regardless of how many are in use.
      for(int i=0; i<151; i++)
         {
           iRet = astNameInfo[i].load(ref srcBuf, cutVer);//复合体
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

      iRet = srcBuf.readUInt8(ref bTroopsCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }
      // Likewise, all 210 troop slots are loaded after bTroopsCnt.
      for(int i=0; i<210; i++)
         {
           iRet = astTroopsInfo[i].load(ref srcBuf, cutVer);//复合体
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

      return iRet;
    }// end of load
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
      // The string wrapper returns whatever text was produced, even if visualizing stopped early
      // with an error.
      buffer = destBuf.getVisualBuf();
      return iRet;
    }// end of visualize
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
    {
      tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Counts are printed as two-digit hex, so a bNameCnt of 12 appears as 0x0c.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNameCnt]", "0x{0:x2}", bNameCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      // A count above the array size stops visualizing with TDR_ERR_REFER_SURPASS_COUNT after the
      // count line has already been printed.
      if(  151 < bNameCnt)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      for(int i=0; i<bNameCnt; i++)
         {
           // Null slots are skipped, which only matters if a caller has replaced an element, since
           // the constructor fills every slot.
           if (null == astNameInfo[i])
               continue;

           // printVariable is called with the array label and the index i before the element's own
           // fields are printed.
           iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNameInfo]", i, true);
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
           // A negative indent is passed on unchanged, while a non-negative one grows by 1 so
           // nested fields print one level deeper.
           if (indent < 0)
               iRet = astNameInfo[i].visualize(ref destBuf, indent, separator);
           else
               iRet = astNameInfo[i].visualize(ref destBuf, indent + 1, separator);
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTroopsCnt]", "0x{0:x2}", bTroopsCnt);
      if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
        {
          return iRet;
        }

      if(  210 < bTroopsCnt)
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
      for(int i=0; i<bTroopsCnt; i++)
         {
           if (null == astTroopsInfo[i])
               continue;

           iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTroopsInfo]", i, true);
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
           if (indent < 0)
               iRet = astTroopsInfo[i].visualize(ref destBuf, indent, separator);
           else
               iRet = astTroopsInfo[i].visualize(ref destBuf, indent + 1, separator);
           if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
             {
               return iRet;
             }
         }
      return iRet;
    }// end of visualize
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
    {
      if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
      else
        {
          // The byte[] overload only checks the buffer and delegates; the overload below always
          // returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
          tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
          tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
          return iRet;
        }
    }//end of getSizeInfo
    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
    {
      return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }// end of getSizeInfo
  }// end of TROOPS_INFO
}// end of namespace 
