/*
 * Converts two int fields, iAttr then iLock, to and from TDR byte buffers, and renders them as
 * labelled text. Each byte[] overload of pack, unpack, load and getSizeInfo checks the array and
 * wraps it in a TdrWriteBuf or TdrReadBuf. It then hands off to the matching buffer overload,
 * which normalizes cutVer and moves the fields in a fixed order. Every step returns a
 * TdrError.ErrorType, and the first failure ends the call. CSUnlockRes calls the buffer overloads
 * of this class to embed it in its own layout.
 */
using System;

namespace PkgCS
{
    /// <summary>
    /// No operation here throws on a bad buffer or version; each reports it through the returned
    /// TdrError.ErrorType, so callers must check that value.
    /// </summary>
    public class CSUnlockReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and load clamp cutVer against these bounds. Both are 1, so every accepted
        /// cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 0x00000001; //BASE版本号 
        public static readonly uint CURRVERSION = 0x00000001; //当前最新版本版本号 
        /// <summary>
        /// iAttr is written and read first. Its place in the byte stream comes only from the order
        /// of the calls, so moving it changes the layout the peer expects.
        /// </summary>
        public int iAttr;
        /// <summary>
        /// iLock follows iAttr directly in the stream and is handled second by pack, unpack and
        /// load.
        /// </summary>
        public int iLock;
        public CSUnlockReq()
        {
        }

        /// <summary>
        /// construct sets nothing and always reports success, so both fields keep whatever values
        /// they already hold (0 on a new object).
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        //to netbus
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. For example, size 16
            // with an 8-byte array fails before any write. A size smaller than the array is
            // accepted.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf tdr_write_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref tdr_write_buf,cutVer);

            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer and usedSize are assigned only on success. After a failed pack, usedSize
                // keeps the caller's value.
                buffer = tdr_write_buf.getBeginPtr();
                usedSize = tdr_write_buf.getUsedSize();
            }

            return terr;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the version: 0 becomes 1, 7 becomes 1, and 1 stays 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The write order iAttr then iLock must match the read order in unpack and load. If
            // the iAttr write fails, iLock is not written.
            iRet = destBuf.writeInt32((Int32)iAttr);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32((Int32)iLock);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        //from netbus
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {

            // Same argument check as pack. A failed check returns before usedSize is touched.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf tdr_read_buf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = unpack(ref tdr_read_buf, cutVer);


            // Unlike pack, usedSize is assigned whatever terr is, so its value is meaningful only
            // together with the returned code.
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

            //read iAttr from network.

            iRet = srcBuf.readInt32(ref iAttr);

            // On failure the method returns here without reading iLock, which keeps its previous
            // value.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //read iLock from network.

            iRet = srcBuf.readInt32(ref iLock);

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
            // load differs from unpack only in this disableEndian call on srcBuf before reading.
            // The version rules and field order are the same.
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

            //read iAttr from network.

            iRet = srcBuf.readInt32(ref iAttr);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            //read iLock from network.

            iRet = srcBuf.readInt32(ref iLock);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }



        /// <summary>
        /// Builds a new TdrVisualBuf and copies its text into buffer even when iRet reports an
        /// error.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);

            buffer = vbuf.getVisualBuf();
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Prints each field as a bracketed label followed by its value in decimal ("{0:d}"),
            // at the caller's indent and separator. Output stops at the first failed print.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttr]", "{0:d}", iAttr);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLock]", "{0:d}", iLock);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// This overload checks the array's length and size, then delegates. Unless that check
        /// fails, the result comes from the buffer overload below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
        {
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
            // No size-info field is defined for this type, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO, reads nothing and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }
}
