/*
 * Carries a count plus a ten-slot array of unsigned 32-bit values, and moves it between the
 * object, TDR byte buffers and text. The byte[] overloads reject a null or empty array or a size
 * larger than the array, wrap the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegate
 * to the matching buffer overload. pack, unpack and visualize treat the count as the number of
 * used slots and require 0 ≤ iCount ≤ 10. load reads the count and then all ten slots. pack,
 * unpack and load settle cutVer first and return the first non-success code they meet.
 */
namespace PkgCS {

    public class snsachievement : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so a cutVer of 0, 1 or anything larger resolves
        /// to version 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        public int iCount;
        /// <summary>
        /// Only indexes below iCount are written by pack and shown by visualize, and unpack fills
        /// just that many, so higher slots keep their earlier contents.
        /// </summary>
        public uint [] value;

        public snsachievement()
        {
            // The array is sized 10 to match the upper bound checked in pack, unpack and visualize
            // and the fixed loop in load.
            value = new uint[10];
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // No field is reset, so an instance reused after unpack keeps its old count and
            // values.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // size may be smaller than the array; a size of 0 with a non-empty array passes this
            // check.
            if(null == buffer ||0 == buffer.GetLength(0)||size>buffer.GetLength(0)) {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            // buffer and usedSize are changed only when pack succeeds.
            if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 0 becomes 1, 4 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is written ahead of its range check, so for iCount −1 or 11 its 4 bytes
            // are already in destBuf when the error returns.
            if (0 > iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Writes value[0..iCount-1] as unsigned 32-bit entries; iCount 4 yields 4 + 4 × 4 = 20
            // bytes in total.
            for (int i = 0; i < iCount; i++)
            {
                iRet = destBuf.writeUInt32(value[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned even after a failed unpack.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readInt32(ref iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iCount is overwritten before validation, so a rejected count stays in the field; the
            // bounds checks stop value[i] from being indexed outside 0..9.
            if (0 > iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < iCount; i++)
            {
                // Example: unpacking a count of 2 into an object that held 5 values rewrites slots
                // 0 and 1 and leaves slots 2 to 4 as they were.
                iRet = srcBuf.readUInt32(ref value[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // usedSize is set whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Reads all ten slots regardless of iCount, 4 + 10 × 4 = 44 bytes in total, so load's
            // input layout differs from the variable-length one that pack produces.
            for (int i = 0; i < 10; i++)
            {
                iRet = srcBuf.readUInt32(ref value[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();
            // buffer receives the text built so far, even if visualize failed partway.
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCount]","{0:d}",iCount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // iCount has already been printed, so an out-of-range count appears in the output
            // before this error code returns.
            if (0 > iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (10 < iCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // printArray writes the array header with iCount as its length, and the loop then
            // appends the entries.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf,indent,separator,"[value]",iCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for(int i = 0; i < iCount; i++) {
               
                // Each entry gets a leading space; values 3, 8 and 12 with iCount 3 produce " 3 8
                // 12".
                iRet = destBuf.sprintf(" {0:d}",value[i]);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // The trailing separator ends the array line after the last entry, or right after the
            // header when iCount is 0.
            iRet = destBuf.sprintf("{0}",separator);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // Beyond building srcBuf, the wrapper only passes it on and returns the inner result.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Fixed error code; srcBuf is never read, so no size information is produced for this
            // type.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
