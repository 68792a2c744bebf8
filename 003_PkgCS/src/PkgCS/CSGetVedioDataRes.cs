/*
 * Holds a 32-bit result code, a 64-bit sequence value and a nested COMDT_VEDIO_FIGHT_INFO, and
 * converts them to and from TDR byte buffers in one fixed field order. The byte[] overloads of
 * pack, unpack, load and getSizeInfo check the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and hand it to the buffer overloads. Those overloads handle iRet and ullSequence,
 * then pass the same buffer and the clamped cutVer on to stVedio. Each step returns the first
 * non-success code it gets, so after a failed read some fields are already overwritten. visualize
 * renders the same fields as text, with the nested structure one indent level deeper.
 */
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class CSGetVedioDataRes : tsf4g_csharp_interface
    {
        public CSGetVedioDataRes()
        {
            // stVedio is allocated here because pack, unpack, load and visualize call into it
            // without a null check; if it is set to null later, those calls throw
            // NullReferenceException.
            stVedio = new PkgCS.COMDT_VEDIO_FIGHT_INFO();
            return ;
        }

        /// <summary>
        /// Only reports success: it does not reset fields, so a reused instance keeps values from
        /// an earlier unpack until they are overwritten.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, a zero-length array, or a size larger than the array before
            // any buffer object is made; a size of 0 or below on a non-empty array passes this
            // check.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's buffer reference and usedSize change only on success; on any error
                // both keep their previous values.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
        {
            // The local iRet holds the status code and shadows the field of the same name, so the
            // field must always be written as this.iRet.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION: with both
            // versions at 1, cutVer 0 or 5 becomes 1, cutVer 1 is kept, and that value is what
            // stVedio.pack receives.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = destBuf.writeInt32(this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The 64-bit ullSequence follows the 32-bit iRet, and stVedio's own encoding comes
            // after it in the same buffer; unpack and load read in exactly this order, so
            // reordering any of these breaks decoding.
            iRet = destBuf.writeUInt64(this.ullSequence);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = this.stVedio.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is assigned even when unpack fails, so after an error it gives the read
            // buffer's used size at the point of failure.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = srcBuf.readInt32(ref this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref this.ullSequence);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // stVedio continues reading from the position just after ullSequence and uses the
            // cutVer already clamped above.
            iRet = this.stVedio.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turning off the buffer's endian handling is the only difference from unpack; it
            // happens before the version check, so the caller's TdrReadBuf stays changed even when
            // TDR_ERR_CUTVER_TOO_SMALL is returned, and stVedio.load gets the buffer in that
            // state.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // base
            iRet = srcBuf.readInt32(ref this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref this.ullSequence);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = this.stVedio.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // The text is assigned whatever the result, so after a failure buffer holds the output
            // produced up to the failing field.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSequence]", "{0:d}", this.ullSequence);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Prints only the [stVedio] label line; the nested fields come from stVedio.visualize
            // below.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVedio]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative indent goes to the nested structure unchanged, while an indent of 2
            // becomes 3; only non-negative indents get the extra level.
            if (0 > indent)
            {
                iRet = this.stVedio.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = this.stVedio.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

             return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged;
            // the byte[] overload differs only in returning TDR_ERR_INVALID_BUFFER_PARAMETER first
            // for a bad array.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public int iRet;   /* <desc="服务器上返回码,小0失败,0成功",range="" unit=""/> */
        public ulong ullSequence;   /* <desc="所请求录像的标识",range="0,18446744073709551615" unit=""/> */
        public PkgCS.COMDT_VEDIO_FIGHT_INFO stVedio;
    }
}
