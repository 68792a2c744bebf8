using System;

namespace PkgCS
{
    /// <summary>
    /// A notification with a single Int32, iCmd; its wire form is exactly 4 bytes at the current
    /// version.
    /// </summary>
    public class CSClientNtfRes : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 0x00000001; //BASE版本号 
        public static readonly uint CURRVERSION = 0x00000001; //当前最新版本版本号 
        public int iCmd;
        public CSClientNtfRes()
        {
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        //to netbus
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before a write
            // buffer is created.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf tdr_write_buf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = pack(ref tdr_write_buf,cutVer);

            // Results are copied out only on success. A successful pack of this type sets usedSize
            // to 4.
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = tdr_write_buf.getBeginPtr();
                usedSize = tdr_write_buf.getUsedSize();
            }

            return terr;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // CURRVERSION is 1, so every cutVer, whether 0, 1 or anything larger, is clamped to 1
            // here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After clamping, cutVer is never below 1, so with BASEVERSION at 1 this return is
            // reached only if BASEVERSION is raised.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iCmd is the only field, so a successful pack reports usedSize 4.
            iRet = destBuf.writeInt32((Int32)iCmd);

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


            // Set regardless of terr, so on a short buffer it reports the bytes consumed before
            // the failure.
            usedSize = tdr_read_buf.getUsedSize(); 

            return terr;

        }


        /// <summary>
        /// Reads iCmd using whatever endian setting srcBuf already has. load differs only by
        /// turning that conversion off first.
        /// </summary>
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

            //read iCmd from network.

            iRet = srcBuf.readInt32(ref iCmd);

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
            // As in the other load methods, endian conversion stays off on srcBuf after this call
            // returns.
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

            //read iCmd from network.

            iRet = srcBuf.readInt32(ref iCmd);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }



        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer receives the text even when visualize fails, so it may be partial.
            tsf4g_tdr_csharp.TdrVisualBuf vbuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref vbuf, indent, separator);

            buffer = vbuf.getVisualBuf();
            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // iCmd is printed in decimal under the label [iCmd].
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCmd]", "{0:d}", iCmd);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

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

        /// <summary>
        /// sizeInfo is left untouched. This overload always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    }


}
