/*
 * Serializes a two-integer record, a copy ID and a copy count, to and from TDR byte buffers, and
 * prints it as indented text. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes the buffer object. That
 * overload clamps the requested cut version and then handles iCopyID and iCopyNum in that fixed
 * order, stopping at the first nonzero error code. load differs from unpack only by calling
 * disableEndian on the read buffer before reading. Size information is not supported, so
 * getSizeInfo returns an error.
 */
using PkgCS;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CCopyData : tsf4g_csharp_interface
    {
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = (TdrError.ErrorType)0;

            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The array must be non-null and non-empty, and size may not exceed its length; a size
            // equal to the length is accepted.
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are replaced only on success, so a failed pack leaves the
                // caller's values as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = (TdrError.ErrorType)0;

            // Clamping example: a cutVer of 0 or 5 becomes CURRVERSION (1), and a cutVer of 1
            // stays 1; only then is it compared with BASEVERSION.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The write order here must match the read order in unpack and load. If the second
            // write fails, the first field has already been written when the error is returned.
            iRet = destBuf.writeInt32(this.iCopyID);
            if (0 != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(this.iCopyNum);
            if (0 != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, so it shows how many bytes were consumed
            // before the error.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = (TdrError.ErrorType)0;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // Fields are read straight into this object, so a failure on iCopyNum leaves iCopyID
            // already overwritten.
            iRet = srcBuf.readInt32(ref this.iCopyID);
            if (0 != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref this.iCopyNum);
            if (0 != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer , size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            // As with unpack, usedSize is reported whatever the result of the read.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is the only difference from unpack: endian handling is switched off on the read
            // buffer before any field is read.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = (TdrError.ErrorType)0;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            iRet = srcBuf.readInt32(ref this.iCopyID);
            if (0 != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref this.iCopyNum);
            if (0 != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The text is copied out even on failure, so buffer may hold partial output for the
            // fields printed before the error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType liRet = (TdrError.ErrorType)0;

            // Each field is printed as its bracketed name followed by the value in decimal
            // ("{0:d}"), at the given indent and with the given separator.
            liRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCopyID]", "{0:d}", this.iCopyID);
            if (0 != liRet)
            {
                return liRet;
            }



            liRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCopyNum]", "{0:d}", this.iCopyNum);
            if (0 != liRet)
            {
                return liRet;
            }



            return liRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // This entry point checks only for an empty array and an oversized size before
            // wrapping the bytes.
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer, and sizeInfo
            // is left unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// BASEVERSION and CURRVERSION set the accepted range for cutVer in pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iCopyID;
        public int iCopyNum;
    }
}
