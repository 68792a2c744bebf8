/*
 * Reads and writes a record of five signed 32-bit integers to and from TDR buffers and renders it
 * as text. Each byte-array overload checks its arguments, wraps the array in a TdrWriteBuf or
 * TdrReadBuf and passes it to the matching buffer overload. That overload clamps cutVer and then
 * handles the fields in one fixed order: iModifyType, iModifyId, iModifyCount, iModifyParm1,
 * iModifyParm2. pack, unpack and load must keep that order the same, or values written by one side
 * are read into the wrong fields by the other.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class MailModifyData : tsf4g_csharp_interface
	{
		/// <summary>
		/// Base and current versions are equal, so after clamping only version 88 is accepted.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 88;
		public static readonly UInt32 CURRVERSION = 88;
		/// <summary>
		/// The five Int32 fields go into the buffer back to back in declaration order, with no
		/// length prefix and no per-field tag.
		/// </summary>
		public Int32 iModifyType;
		public Int32 iModifyId;
		public Int32 iModifyCount;
		public Int32 iModifyParm1;
		public Int32 iModifyParm2;
		public MailModifyData() 
		{
		}
		/// <summary>
		/// construct has nothing to set up and always reports TDR_NO_ERROR, leaving the current
		/// field values as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    return ret;
		}
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, 
            ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array and a size larger than the array. A size of 0 with a
            // non-empty array still passes this check.
            if ((!(buffer != null && buffer.GetLength(0) > 0 && size <= buffer.GetLength(0)))) 
            {
                return TdrError.ErrorType.TDR_ERR_PARAM_BUFF_INVALID;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                // buffer and usedSize are assigned only on success, so after a failed pack the
                // caller's usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
            // to it. For example, 0 or 100 becomes 88, while 50 stays 50 and fails the next test.
            // After this check cutVer plays no part in choosing fields, because every field exists
            // from version 88.
            if ((cutVer == 0 || CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            // Each write returns at the first failure, so a buffer that runs out of room may
            // already hold the fields written before it.
            ret = destBuf.writeInt32(this.iModifyType);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iModifyId);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iModifyCount);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iModifyParm1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iModifyParm2);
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
            // usedSize is set even when unpacking failed, so it reports how far reading got rather
            // than a full record size.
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
            // If a read fails, the fields read before it have already been overwritten, and the
            // fields after it keep their earlier values.
            ret = srcBuf.readInt32(ref this.iModifyType);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyId);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyCount);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyParm1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyParm2);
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
            // disableEndian is called before any read. Apart from this call, load reads the same
            // fields in the same order as unpack.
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
            ret = srcBuf.readInt32(ref this.iModifyType);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyId);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyCount);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyParm1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iModifyParm2);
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
            // buffer receives the text gathered so far even when visualize stopped early on an
            // error.
            buffer = (destBuf.getVisualBuf());
            return ret;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
        int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as a decimal integer under its bracketed name. Printing stops
            // at the first error.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyType]", "{0:d}", this.iModifyType);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyId]", "{0:d}", this.iModifyId);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyCount]", "{0:d}", this.iModifyCount);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyParm1]", "{0:d}", this.iModifyParm1);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyParm2]", "{0:d}", this.iModifyParm2);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
            ref UInt32 sizeInfo)
        {
            // Checks size against the array like the other wrappers, then returns whatever the
            // overload below returns.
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
            // This type has no size lookup, so this always returns TDR_ERR_NO_GET_SIZEINFO_FUNC
            // and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_NO_GET_SIZEINFO_FUNC;
        }
	}
}
