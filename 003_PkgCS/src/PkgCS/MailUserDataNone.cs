/*
 * Moves a one-byte record, bNone, through TDR buffers and renders it as text. The byte-array
 * overloads validate the array, wrap it in a read or write buffer and call the buffer overloads.
 * Those clamp cutVer to version 1 and then read or write exactly one UInt8. load differs from
 * unpack only in calling disableEndian before the read.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class MailUserDataNone : tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// bNone is the only field, and its value is carried as it is, with no range checks.
		/// </summary>
		public Byte bNone;
		public MailUserDataNone() 
		{
		}
		/// <summary>
		/// construct changes nothing and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    return ret;
		}
        /// <summary>
        /// Rejects a null or empty array or a size beyond its length. Only a successful pack
        /// replaces buffer and sets usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, 
            ref int usedSize, UInt32 cutVer)
        {
            if ((!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_BUFF_INVALID;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // BASEVERSION and CURRVERSION are both 1, so cutVer 0 or anything above 1 becomes 1.
            // No unsigned value can then fail the BASEVERSION test below.
            if ((cutVer == 0 || CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            // The single byte is the entire packed record, and any write error is returned
            // unchanged.
            ret = destBuf.writeUInt8(this.bNone);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
            ref int usedSize, UInt32 cutVer)
        {
            if ((!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_BUFF_INVALID;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set from the read buffer whether or not the read succeeded.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            // The record is one byte, so this single read decides the result.
            ret = srcBuf.readUInt8(ref this.bNone);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, 
            ref int usedSize, UInt32 cutVer)
        {
            if ((!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_BUFF_INVALID;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian comes before the read. Otherwise this path matches unpack byte for
            // byte.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            ret = srcBuf.readUInt8(ref this.bNone);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = (destBuf.getVisualBuf());
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
            int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Printed as two hexadecimal digits, so 5 shows as 0x05 and 255 as 0xff.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNone]", "0x{0:x2}", this.bNone);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
            ref UInt32 sizeInfo)
        {
            // Only size against the array length is checked before delegating. Unless that check
            // fails, the result is always TDR_ERR_NO_GET_SIZEINFO_FUNC.
            if ((!(buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_BUFF_INVALID;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
            ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NO_GET_SIZEINFO_FUNC;
        }
	}
}
