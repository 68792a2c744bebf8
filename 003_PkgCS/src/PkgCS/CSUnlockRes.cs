/*
 * Converts a composite record to and from TDR buffers: an embedded CSUnlockReq followed by an int
 * iResult. The byte[] overloads check and wrap the array, then call the buffer overloads. Those
 * normalize cutVer and pass it to the nested object's matching pack, unpack or load before
 * handling iResult in the same buffer. The nested object advances the shared buffer position, so
 * the layout is iAttr, iLock, iResult. visualize prints a label for the nested record, prints the
 * record itself one indent level deeper, and then prints iResult.
 */
using System;

namespace PkgCS
{
    public class CSUnlockRes : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so pack, unpack and load normalize every cutVer to 1 before using it
        /// or passing it to stCSUnlockReq.
        /// </summary>
        public static readonly uint BASEVERSION = 0x00000001; //BASE版本号 
        public static readonly uint CURRVERSION = 0x00000001; //当前最新版本版本号 
        /// <summary>
        /// The embedded record is serialized before iResult. Its two ints occupy the start of this
        /// record's stream.
        /// </summary>
        public CSUnlockReq stCSUnlockReq;
        /// <summary>
        /// iResult sits after the nested record's fields and is written and read last.
        /// </summary>
        public int iResult;
        public CSUnlockRes()
        {
            // Allocated here so that every method can call into stCSUnlockReq without a null
            // check. Assigning null to the field makes those calls throw NullReferenceException.
            stCSUnlockReq = new CSUnlockReq();
        }

        /// <summary>
        /// construct leaves stCSUnlockReq and iResult as they are and reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        //to netbus
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer is
            // created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf tdr_write_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref tdr_write_buf,cutVer);

            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The returned usedSize covers the nested fields plus iResult. It is set only when
                // every write succeeded.
                buffer = tdr_write_buf.getBeginPtr();
                usedSize = tdr_write_buf.getUsedSize();
            }

            return terr;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Normalized here first; stCSUnlockReq.pack repeats the same clamp on the value it
            // receives.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The nested pack writes into the same destBuf and advances it, so iResult is written
            // right after iLock. A nested error is returned unchanged and iResult is not written.
            iRet = stCSUnlockReq.pack(ref destBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)iResult);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        //from netbus
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf tdr_read_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref tdr_read_buf, cutVer);


            // Assigned even on failure, so the value must be read together with the returned code.
            usedSize = tdr_read_buf.getUsedSize(); 

            return terr;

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

            // The nested record reads the first two ints from srcBuf. If that fails, iResult is
            // not read and keeps its previous value.
            iRet = stCSUnlockReq.unpack(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //read iResult from network.

            iRet = srcBuf.readInt32(ref iResult);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;

        }

        //from other
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf tdr_read_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref tdr_read_buf, cutVer);

            usedSize = tdr_read_buf.getUsedSize();

            return terr;

        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs here and again inside stCSUnlockReq.load on the same srcBuf,
            // before any field is read.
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

            // Nested load reads iAttr and iLock; the read order must match pack.
            iRet = stCSUnlockReq.load(ref srcBuf, cutVer);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //read iResult from network.

            iRet = srcBuf.readInt32(ref iResult);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }



        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer receives the collected text even when iRet reports an error.
            tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);

            buffer = vbuf.getVisualBuf();
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Writes the "[stCSUnlockReq]" label line at this record's own indent before the
            // nested fields.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSUnlockReq]",true);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A non-negative indent is increased by one for the nested fields, for example 2
            // becomes 3. A negative indent is passed through unchanged, for example -1 stays -1.
            if (0 > indent)
            {
                iRet = stCSUnlockReq.visualize(ref destBuf,indent,separator);
            }
            else
            {
                iRet = stCSUnlockReq.visualize(ref destBuf, indent + 1, separator);
            }

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // iResult is printed at this record's indent, after the nested block, in decimal form.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
            // Delegates to the buffer overload once the length and size checks pass.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf tdr_read_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = getSizeInfo(tdr_read_buf, ref sizeInfo);

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size-info field is defined, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
            // and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }
}
