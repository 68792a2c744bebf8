/*
 * Serializes a record with a client result, up to 128 unsigned attack values and up to 16 64-bit
 * pet ids through the tsf4g TDR buffers. pack and unpack use a variable-length layout: each count
 * comes before its array, and only that many entries follow. load instead calls disableEndian on
 * the source buffer and reads every array slot whatever the counts say. The byte-array overloads
 * wrap the caller's array in a TdrWriteBuf or TdrReadBuf and pass it to the buffer overloads.
 * visualize renders the fields as text with the same count checks as pack.
 */
using System;

namespace PkgCS
{
    public class AttackDataArr : tsf4g_csharp_interface
    {
        /// <summary>
        /// Passed through unchanged by every codec path; no range is applied to it.
        /// </summary>
        public int iClientResult;
        /// <summary>
        /// Number of valid leading entries in AttValue; pack, unpack and visualize accept 0 to 128
        /// and reject anything else.
        /// </summary>
        public int iCnt;
        /// <summary>
        /// Allocated with 128 slots so unpack and load can write into it by index without resizing.
        /// </summary>
        public uint[] AttValue;

        /// <summary>
        /// Number of valid leading entries in PetId, limited to 0 to 16 in pack, unpack and
        /// visualize.
        /// </summary>
        public int iPetCnt;
        public ulong[] PetId;

        /// <summary>
        /// Allocates both arrays at their maximum sizes; the counts start at zero, so a fresh
        /// instance packs both arrays as empty.
        /// </summary>
        public AttackDataArr()
        {
            AttValue = new uint[128];
            PetId = new ulong[16];
        }

        /// <summary>
        /// Does no initialisation and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            return iRet;
        }
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array. buffer and usedSize are
        /// updated only when packing succeeds, so after any error usedSize keeps the value the
        /// caller passed in.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer is replaced with whatever array the write buffer reports as its start.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        /// <summary>
        /// Writes the fields in declaration order, with each count just before its array; the first
        /// write error stops packing and is returned, and fields already written stay in destBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1,
            // cutVer 0 and cutVer 5 both become 1, so every cutVer ends up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;

            iRet = destBuf.writeInt32(iClientResult);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            iRet = destBuf.writeInt32(iCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            // The count is checked after it has been written, so an out-of-range iCnt is already
            // in destBuf when the error returns.
            if (0 > iCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
            if (128 < iCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
            // Only the first iCnt entries are written; for iCnt 3, AttValue[0] to AttValue[2]
            // follow the count and slots 3 to 127 are not sent.
            for (int i0 = 0; i0 < iCnt; i0++)
            {
                iRet = destBuf.writeUInt32(AttValue[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }

            iRet = destBuf.writeInt32(iPetCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            if (0 > iPetCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;

            if (16 < iPetCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
            // Pet ids are written as unsigned 64-bit values, again only the first iPetCnt of them.
            for (int i0 = 0; i0 < iPetCnt; i0++)
            {
                iRet = destBuf.writeUInt64(PetId[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }
            
            return iRet;
        }
        /// <summary>
        /// usedSize is set even when unpacking fails, reporting how far the read buffer got before
        /// the error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads back the layout pack writes, directly into this object's fields, so a failure
        /// part-way leaves earlier fields overwritten and later ones unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;



            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;

            iRet = srcBuf.readInt32(ref iClientResult);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            iRet = srcBuf.readInt32(ref iCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            // The count is validated before the loop indexes AttValue, which keeps reads within
            // the 128 allocated slots; entries past iCnt keep the values they held before the
            // call.
            if (0 > iCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
            if (128 < iCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
            for (int i0 = 0; i0 < iCnt; i0++)
            {
                iRet = srcBuf.readUInt32(ref AttValue[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }

            iRet = srcBuf.readInt32(ref iPetCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            if (0 > iPetCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;

            if (16 < iPetCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;
            // Same rule for PetId: at most 16 ids are read, and slots at or past iPetCnt are left
            // untouched.
            for (int i0 = 0; i0 < iPetCnt; i0++)
            {
                iRet = srcBuf.readUInt64(ref PetId[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }
                
            return iRet;
        }

        /// <summary>
        /// Same parameter checks and usedSize reporting as the unpack wrapper, but it calls the
        /// fixed-layout load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed layout after calling disableEndian: iClientResult, iCnt, all 128 AttValue
        /// slots, iPetCnt, then all 16 PetId slots. The counts read here neither limit the loops
        /// nor are checked.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_VERSION;

            iRet = srcBuf.readInt32(ref iClientResult);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            iRet = srcBuf.readInt32(ref iCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            for (int i0 = 0; i0 < 128; i0++)
            {
                iRet = srcBuf.readUInt32(ref AttValue[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }

            iRet = srcBuf.readInt32(ref iPetCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;
            for (int i0 = 0; i0 < 16; i0++)
            {
                iRet = srcBuf.readUInt64(ref PetId[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Builds the text in a new TdrVisualBuf and assigns its contents to buffer even when an
        /// error occurs, so partial output comes back with the error code.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each scalar through printVariable. Each array gets a printArray header with its
        /// count, then its first count values each preceded by a space, then the separator.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClientResult]", "{0:d}", iClientResult);
            if(!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;
            // Counts are printed before they are checked, so an out-of-range iCnt appears in the
            // output before the error is returned.
            if (0 > iCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
            if (128 < iCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[AttValue]", iCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;
            for (int i0 = 0; i0 < iCnt; i0++)
            {
                iRet = destBuf.sprintf(" {0:d}", AttValue[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPetCnt]", "{0:d}", iPetCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;
            if (0 > iPetCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_UNPACK_REFER;
            if (16 < iPetCnt)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INDEX_OVERFLOW_FOR_PACK_REFER;

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator, "[PetId]", iPetCnt);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;
            for (int i0 = 0; i0 < iPetCnt; i0++)
            {
                iRet = destBuf.sprintf(" {0:d}", PetId[i0]);
                if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                    return iRet;
            }
            iRet = destBuf.sprintf("{0}", separator);
            if (!(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet))
                return iRet;

            return iRet;

        }


        /// <summary>
        /// Checks the array length against size, then returns the buffer overload's result
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAM;
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_VERSION_PRECESS_ERROR without reading srcBuf or setting sizeInfo.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_PRECESS_ERROR;
        }


        /// <summary>
        /// Both versions are 1, so the version checks in pack, unpack and load work with a single
        /// version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
    }
}
