/*
 * Carries a counted list in which bCount says how many entries of szOperaType and of
 * astTaskOneData are in use, while both arrays stay fixed at 100 slots filled by the constructor.
 * pack and unpack handle the count byte, then bCount signed bytes, then bCount DBTaskOneData
 * records, so bCount 3 gives 1 + 3 bytes followed by three records, and any count above 100 is
 * refused. load uses a fixed layout instead: after the count byte it always reads all 100 bytes
 * and all 100 records. visualize prints the count, the used bytes in hex and each used record one
 * level deeper, and getSizeInfo reads nothing.
 */
using System;

namespace PkgCS
{
    public class CSTaskInfoNtf : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of used entries in both arrays; as a byte it can hold up to 255, but pack, unpack
        /// and visualize accept only 0 to 100.
        /// </summary>
        public byte bCount;
        /// <summary>
        /// Has 100 slots after construction; pack and unpack touch only the first bCount of them.
        /// </summary>
        public sbyte[] szOperaType;
        /// <summary>
        /// Each slot holds its own DBTaskOneData; records past bCount stay in memory but are
        /// skipped by pack, unpack and visualize.
        /// </summary>
        public DBTaskOneData[] astTaskOneData;
        public CSTaskInfoNtf()
        {
            szOperaType = new sbyte[100];
            astTaskOneData = new DBTaskOneData[100];
            // Fills every slot so that the pack, unpack and load loops can call methods on
            // astTaskOneData[i] without a null test; load reaches all 100.
            for (int i = 0; i < 100; i++) {
                astTaskOneData[i] = new DBTaskOneData();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf= new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success; a failed pack leaves the caller's
                // usedSize as it was.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // As in the other messages, a cutVer of 0 or above CURRVERSION becomes CURRVERSION,
            // e.g. 7 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //pack field "bCount"
             iRet = destBuf.writeUInt8(bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //pack refer field "szOperaType" for "bCount"
           if (100 < bCount)
            {
                // The count byte has already been written when this fires, so a count such as 101
                // leaves one byte in destBuf and returns TDR_ERR_SIZEINFO_ERROR; 100 is the length
                // of both arrays.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            for (int i = 0; i < bCount; i++)
            {
                // Writes exactly bCount signed bytes; with bCount 0, nothing is written for either
                // array and the output is the count byte alone.
                iRet = destBuf.writeInt8(szOperaType[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }


            //pack refer field "astTaskOneData" for "bCount"
           if (100 < bCount)
            {
                // bCount has not changed since the check above, so this gives the same result as
                // that check.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            for (int i = 0; i < bCount; i++)
            {
                 // Each record is packed with the same normalized cutVer, and the first failing
                 // record stops the loop with its error.
                 iRet = astTaskOneData[i].pack(ref destBuf, cutVer);
                 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                 {
                  return  iRet;
                 }

            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set whatever unpack returned, so after a failure it still reports the
            // position srcBuf had reached.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //unpack field "bCount"
             iRet = srcBuf.readUInt8(ref bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //unpack refer field "szOperaType" for "bCount"
            if (100 < bCount)
            {
                // bCount has already been stored in the field, so on this error the object keeps
                // the out-of-range count, e.g. 150, while the arrays keep their earlier contents.
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            for (int i = 0; i < bCount; i++)
            {
                // Entries past bCount are not touched, so they keep whatever earlier calls left in
                // them.
                iRet = srcBuf.readInt8(ref szOperaType[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }


            //unpack refer field "astTaskOneData" for "bCount"
            if (100 < bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            for (int i = 0; i < bCount; i++)
            {
                // Records are read into the objects the constructor created; a failure stops the
                // loop and returns that record's error.
                iRet = astTaskOneData[i].unpack(ref srcBuf, cutVer);
                 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                 {
                  return  iRet;
                 }

            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
       if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Calls disableEndian on the read buffer before reading; load also differs from unpack
            // in reading a fixed number of entries instead of bCount.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERISON_CUT_ERROR;
            }

            //load field "bCount"
             iRet = srcBuf.readUInt8(ref bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //load refer field "szOperaType" for "bCount"
            for (int i = 0; i < 100; i++)
            {
                // Reads all 100 bytes whatever bCount holds, so for bCount 3 the other 97 bytes
                // are still consumed, and no range check on bCount is made.
                iRet = srcBuf.readInt8(ref szOperaType[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }


            //load refer field "astTaskOneData" for "bCount"
            for (int i = 0; i < 100; i++)
            {
                // Also loads all 100 records, including those past bCount; the fixed loop bound
                // keeps the index inside the arrays.
                iRet = astTaskOneData[i].load(ref srcBuf, cutVer);
                 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                 {
                  return  iRet;
                 }

            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // Text is copied out even when the inner call failed, so partial output can come with
            // an error code.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // bCount is printed in hex before its range is checked, e.g. 20 prints as 0x14, so an
            // out-of-range count still appears in the output ahead of the error.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]","0x{0:x2}", bCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //print refer field "szOperaType" for "bCount"
        if (100 < bCount)
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
            // Prints the array header with bCount as its length; the loop below appends the bCount
            // values in hex, and the separator ends the list.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[szOperaType]", bCount );
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            for (int i = 0; i < bCount; i++)
            {
                iRet = destBuf.sprintf("0x{0:x2}", szOperaType[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // The separator closes the array output even when bCount is 0 and no values were
            // printed.
            iRet = destBuf.sprintf("{0}", separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            //print refer field "astTaskOneData" for "bCount"
        if (100 < bCount)
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
        }
            for (int i = 0; i < bCount; i++)
            {
      // Null slots are skipped rather than printed; the constructor fills every slot, so this
      // matters only if the array is replaced or changed from outside.
      if (null == astTaskOneData[i])
             {
             continue;
             }

                // The label carries the index i, so each used record is printed as a numbered
                // entry under "[astTaskOneData]".
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTaskOneData]", i, true);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                    //print field "astTaskOneData"
                if (0 > indent)
            {
                // A negative indent is passed to the record unchanged; otherwise the record is
                // printed one level deeper, e.g. indent 0 becomes 1.
                iRet = astTaskOneData[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = astTaskOneData[i].visualize(ref destBuf, indent + 1, separator);
            }
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // There is no null test here, so a null buffer reaches GetLength and throws
            // NullReferenceException.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFFER_NOT_ENOUGH;
            }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf= new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Reads nothing and leaves sizeInfo unchanged, so getSizeInfo always ends in
            // TDR_ERR_BUFFER_NOT_ENOUGH or TDR_ERR_USER_BASE.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BASE ;
        }

    }
}
