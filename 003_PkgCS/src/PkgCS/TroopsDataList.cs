/*
 * Serialises a list of up to 10 SendTroopsData entries behind a one-byte count, and prints it for
 * debugging. Each byte-array method checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * delegates to the buffer overload. That overload normalises cutVer, then walks the entries in
 * index order, passing the same buffer and version to each SendTroopsData. pack and unpack handle
 * only the first bTroopsCnt entries, while load always reads all 10 slots. construct zeroes the
 * count and resets every entry, and the constructor must have filled all 10 slots before any of
 * these methods run.
 */
namespace PkgCS
{
    /// <summary>
    ///一条出战信息
    /// </summary>
    public class TroopsDataList : tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 10 slots up front, because construct, pack, unpack and load index into
        /// astTroopsDatas without null checks.
        /// </summary>
        public TroopsDataList()
        {
          astTroopsDatas = new SendTroopsData[10];
          for (int i=0; i<10; ++i)
          {
              astTroopsDatas[i] = new SendTroopsData();
          }
        }

        /// <summary>
        /// Empties the list and re-initialises the 10 entries in order. It stops at the first entry
        /// whose construct fails, so entries after that one keep their old contents.
        /// </summary>
        public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          {
            bTroopsCnt = 0;
            for (int i = 0; i < 10; i++)
            {
              nRet = astTroopsDatas[i].construct();
              if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=nRet) 
              {
                  return nRet;
              }
            }
          }
          return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A size beyond the array length is refused before TdrWriteBuf is built over the
            // array; this type reports TDR_ERR_INVALID_IO_BUFF_ARGUMENT for that case.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = pack(ref destBuf, cutVer);
            // buffer and usedSize change only when packing succeeds.
            if (nRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          // 0 selects CURRVERSION and anything newer is clamped to it; with both versions at 1,
          // the result is always 1, for example cutVer 3 becomes 1.
          if( cutVer == 0 || CURRVERSION < cutVer ) 
            cutVer = CURRVERSION;
            
          // A version below BASEVERSION is reported here as TDR_ERR_WRONG_VERSION_BEFORE_CUT.
          if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
          nRet = destBuf.writeUInt8(bTroopsCnt);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;
          // The count byte is already written when this limit is tested; counts from 11 to 255
          // abort before any entry is packed.
          if (10 < bTroopsCnt)
          {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_COUNT_EXCEED;
          }
          // Entries follow each other without separators, so a reader needs bTroopsCnt to know
          // where the list ends.
          for (int i = 0; i < bTroopsCnt; i++)
          {
            nRet = astTroopsDatas[i].pack(ref destBuf, cutVer);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          }

          return nRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0) ))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = unpack(ref destBuf, cutVer);
            // Reported even on failure, so usedSize shows how many bytes were consumed before the
            // error.
            usedSize = destBuf.getUsedSize();

            return nRet;

        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          if( cutVer == 0 || CURRVERSION < cutVer ) 
            cutVer = CURRVERSION;
            
          if( BASEVERSION > cutVer )
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
          nRet = srcBuf.readUInt8(ref bTroopsCnt);
          if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
            return nRet;
          // Limits the loop to the 10 preallocated slots; a wire count such as 12 is refused here
          // instead of indexing past the array.
          if (10 < bTroopsCnt)
          {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_COUNT_EXCEED;
          }
          // Entries from bTroopsCnt up to 9 are not touched and keep whatever an earlier read or
          // construct left there.
          for (int i = 0; i < bTroopsCnt; i++)
          {
            nRet = astTroopsDatas[i].unpack(ref srcBuf, cutVer);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          }

          return nRet;
        }

        public   tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0) ))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }

            tsf4g_tdr_csharp.TdrReadBuf destBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return nRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {

            // Endian handling is turned off on the caller's read buffer, and this method does not
            // turn it back on.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if( cutVer == 0 || CURRVERSION < cutVer ) 
                cutVer = CURRVERSION;
            
            if( BASEVERSION > cutVer )
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_WRONG_VERSION_BEFORE_CUT;
            nRet = srcBuf.readUInt8(ref bTroopsCnt);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
            // Unlike unpack, all 10 slots are read whatever bTroopsCnt says, and no count limit is
            // checked; for example, a count of 3 still consumes 10 SendTroopsData records.
            for (int i = 0; i < 10; i++)
            {
                nRet = astTroopsDatas[i].load(ref srcBuf, cutVer);
                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
                    return nRet;
            }

            return nRet;
        }
         public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
          {
                        tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
          return nRet;
        }

       public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
          tsf4g_tdr_csharp.TdrError.ErrorType nRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
          // The count is printed as two-digit hex; for example, 10 shows as 0x0a.
          nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
            "[bTroopsCnt]", "0x{0:x2}", bTroopsCnt);
          if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
              return nRet;
          if (10 < bTroopsCnt)
          {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MAX_COUNT_EXCEED;
          }
          for (int i = 0; i < bTroopsCnt; i++)
          {
            // A null slot is skipped along with its index line, so the remaining entries still
            // print.
            if ( null == astTroopsDatas[i])
            {
                continue ;
            }
            nRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator,
              "[astTroopsDatas]", i, true);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
                return nRet;

            // A negative indent is forwarded unchanged; otherwise entries print one level deeper
            // than their index line.
            if (0 > indent)
                nRet = astTroopsDatas[i].visualize(ref destBuf, indent, separator);
            else 
                nRet = astTroopsDatas[i].visualize(ref destBuf, indent + 1, separator);
            if ( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != nRet)
                return nRet;
          }

          return nRet;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
           if ( 0 == buffer.GetLength(0) || (size > buffer.GetLength(0)) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_IO_BUFF_ARGUMENT;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType nRet = getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;

        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
          // This type has no size information, so the query always fails with this code and
          // sizeInfo is not written.
          return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CANNOT_GET_SIZEINFO_FROM_VARIABLE_STRING_TYPE;
        }

        /// <summary>
        /// pack, unpack and visualize succeed only while this is at most 10; load reads it but does
        /// not check it.
        /// </summary>
        public byte  bTroopsCnt ;/*出战个数 */
        public SendTroopsData[]  astTroopsDatas;/*每个出战部队的详细情况 */

        // TDR_VERSION = 1
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// With both versions at 1, the clamp in pack, unpack and load turns every cutVer into 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
    }
}
