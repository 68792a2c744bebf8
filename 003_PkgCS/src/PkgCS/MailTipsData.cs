/*
 * Carries one zero-terminated text, held in the 512-byte szTips, through TDR buffers. pack and
 * unpack use a length-prefixed layout: a 4-byte UInt32 count, then the text bytes, then a zero,
 * where the count covers the text plus that zero. load instead reads a fixed 512-character field
 * with no prefix, so its input layout differs from what pack produces. The wrapper overloads and
 * the clamping of cutVer to version 1 follow the same pattern as the other records.
 */
using System;
using tsf4g_tdr_csharp;
namespace PkgCS
{
	public class MailTipsData : tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// The constructor sizes szTips at 512. unpack bounds its length prefix by this array's
		/// actual length.
		/// </summary>
		public Byte[] szTips;
		public MailTipsData() 
		{
			szTips = new Byte[512];
		}
		
		public TdrError.ErrorType construct()
		{
		    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		    return ret;
		}
		
        /// <summary>
        /// Rejects a null or empty array or a size beyond its length. On success, buffer and
        /// usedSize are replaced; on failure both keep their values.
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
            if ((cutVer == 0 || CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) 
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_MISMATCH;
            }
            // pos68 marks where the 4-byte length prefix goes. reserve skips those bytes so the
            // count can be filled in once the text length is known.
            int pos68 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            // pos69 is the start of the text, and the prefix counts bytes from here.
            int pos69 = destBuf.getUsedSize();
            int iTount70 = TdrTypeUtil.cstrlen(this.szTips);
            // A count of 512 or more leaves no room for the terminator in a 512-byte field, so at
            // most 511 text bytes are packed.
            if (iTount70>=512)
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDARY;
            }
            ret = destBuf.writeCString(this.szTips, iTount70);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            // This zero byte is part of the counted length. unpack rejects a string whose last
            // counted byte is not zero.
            ret = destBuf.writeUInt8(0);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // The count is the number of bytes written since pos69, which is the text plus its
            // terminator. For a two-byte text the count is 3; it is written back at pos68, so the
            // record takes 4 + 3 = 7 bytes.
            int iTmpUsedSize71 = (destBuf.getUsedSize() - pos69);
            ret = destBuf.writeUInt32(((UInt32)(iTmpUsedSize71)), pos68);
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
            // usedSize is reported even when unpack failed partway.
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
            UInt32 dwTmpUsedSize74 = 0;
            ret = srcBuf.readUInt32(ref dwTmpUsedSize74);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            // The prefix is checked in this order: it must fit in the unread input, it must fit in
            // szTips, and it must be at least 1. The last check keeps the terminator index below
            // from being negative.
            if ((dwTmpUsedSize74 > srcBuf.getLeftSize())) 
            {
                return TdrError.ErrorType.TDR_ERR_NOT_ENOUGH_MEMORY_FOR_UNPACKING;
            }
            if ((dwTmpUsedSize74 > szTips.GetLength(0))) 
            {
                return TdrError.ErrorType.TDR_ERR_INDEX_OUT_OF_ARRAY_BOUNDARY;
            }
            if ((1 > dwTmpUsedSize74)) 
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_STRING_BUFFER_LESS_THAN_ONE;
            }
            // Exactly dwTmpUsedSize74 bytes are read into the start of szTips. Bytes past that
            // point keep what they held before.
            ret = srcBuf.readCString(ref this.szTips, ((int)(dwTmpUsedSize74)));
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            // The last counted byte must be the zero terminator.
            if ((0 != this.szTips[((int)(dwTmpUsedSize74))-1])) 
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_CSTRING_NOT_ENDED_WITH_ZERO;
            }
            // The prefix must equal cstrlen of szTips plus one, the same count pack derives from
            // cstrlen. For example, a text whose cstrlen is 2 must arrive with prefix 3, and any
            // other prefix is rejected even if its last byte is zero.
            int iTmpCLen75 = (TdrTypeUtil.cstrlen(this.szTips) + 1);
            if((dwTmpUsedSize74 != iTmpCLen75))
            {
                return TdrError.ErrorType.TDR_ERR_CHECK_CSTRING_NOT_ENDED_WITH_ZERO;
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
            // load reads a fixed 512-character field with no length prefix. It skips all of
            // unpack's terminator and length checks.
            int iCurVCharCount64  = 512;
            ret = srcBuf.readCString(ref this.szTips, iCurVCharCount64);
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
            // printString renders the szTips bytes under the [szTips] label. The result is
            // returned after this single call.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTips]", this.szTips);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR)) 
            {
                return ret;
            }
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
            ref UInt32 sizeInfo)
        {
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
            // Always returns TDR_ERR_NO_GET_SIZEINFO_FUNC; sizeInfo is not touched.
            return TdrError.ErrorType.TDR_ERR_NO_GET_SIZEINFO_FUNC;
        }
	}
}
