/*
 * Holds one row of the PvP box table: a one-byte ID and three zero-terminated byte strings, which
 * it converts to and from TDR buffers. pack writes each string behind a 4-byte length slot that it
 * fills in after the string is written, and unpack reads that layout back, checking each length
 * and terminator. load instead reads fixed-width 32, 32 and 128-byte string slots with no length
 * prefixes. Each byte-array entry point checks the caller's buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf and passes it to the overload of the same name, which handles the fields in the fixed
 * order bID, szName, szIcon, szDesc. visualize renders the same four fields as text, and
 * getSizeInfo only reports that size info is not supported.
 */
using System;
namespace RESINFO
{
    //! pvp宝箱表
    public class ResPvPBoxConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as a single unsigned byte, before any of the strings, with no length
        /// prefix.
        /// </summary>
        public byte bID;
        /// <summary>
        /// Zero-terminated byte string; pack accepts at most 31 bytes before the first zero, so
        /// with its terminator it fits the 32-byte array, and szIcon follows the same rule.
        /// </summary>
        public byte[]  szName;    /* [range = 0,32]*/
        public byte[]  szIcon;    /* [range = 0,32]*/
        /// <summary>
        /// Same zero-terminated form with the larger limit: up to 127 bytes plus the terminator.
        /// </summary>
        public byte[]  szDesc;    /* [range = 0,128]*/

        /// <summary>
        /// pack, unpack and load replace a cutVer of 0, or one above CURRVERSION, with CURRVERSION
        /// and reject anything below BASEVERSION; with both set to 1, every requested version ends
        /// up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1U;
        public static readonly UInt32 CURRVERSION = 1U;

        /// <summary>
        /// Allocates each string array at its maximum size; unpack checks incoming lengths against
        /// these array lengths, and load reads exactly 32, 32 and 128 bytes into them.
        /// </summary>
        public ResPvPBoxConfig()
        {
            szName = new byte[32];
            szIcon = new byte[32];
            szDesc = new byte[128];
        }
        /// <summary>
        /// Leaves all fields as they are and always reports success.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return __ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            // size is the number of usable bytes in buffer and may not exceed its length; a null
            // or empty buffer fails with the same error.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            // destBuf covers the caller's array up to size bytes; the overload below does all the
            // writing.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are only assigned on success, so after an error this method
            // leaves the caller's values unchanged.
            if (__ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
            UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // For example, a cutVer of 0 or 7 becomes 1 here.
            if (cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
            }
            __ret = destBuf.writeUInt8(this.bID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // Length-prefix pattern: note where the 4-byte slot starts (oBeforeLen0), reserve it,
            // note where the string starts (oBeforeLen1), write the string, then write the
            // string's byte count back into the slot.
            int oBeforeLen0 = destBuf.getUsedSize();
            __ret = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int oBeforeLen1 = destBuf.getUsedSize();
            int originNum0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName);
            // A cstrlen of 32 or more means there is no zero byte within the first 31, which would
            // leave no room for the terminator, so the field is rejected as overflowing.
            if (32 <= originNum0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }
            __ret = destBuf.writeCString(this.szName, originNum0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // The terminator is written separately because only the originNum0 bytes before it
            // were written above.
            __ret = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // Example: szName holding "abc" gives a cstrlen of 3; three bytes plus the terminator
            // make 4, which goes into the slot at oBeforeLen0. An empty name gives 1.
            int iCurUsedSize = destBuf.getUsedSize() - oBeforeLen1;
            __ret = destBuf.writeUInt32((UInt32)iCurUsedSize, oBeforeLen0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // szIcon repeats the same slot-then-string pattern, also limited to 31 bytes plus the
            // terminator.
            int oBeforeLen2 = destBuf.getUsedSize();
            __ret = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int oBeforeLen3 = destBuf.getUsedSize();
            int originNum1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);
            if (32 <= originNum1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }
            __ret = destBuf.writeCString(this.szIcon, originNum1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int iCurUsedSize1 = destBuf.getUsedSize() - oBeforeLen3;
            __ret = destBuf.writeUInt32((UInt32)iCurUsedSize1, oBeforeLen2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // szDesc uses the same pattern with the 128-byte limit, so the slot can hold up to
            // 128.
            int oBeforeLen4 = destBuf.getUsedSize();
            __ret = destBuf.reserve(4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int oBeforeLen5 = destBuf.getUsedSize();
            int originNum2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDesc);
            if (128 <= originNum2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }
            __ret = destBuf.writeCString(this.szDesc, originNum2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            __ret = destBuf.writeUInt8(0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int iCurUsedSize2 = destBuf.getUsedSize() - oBeforeLen5;
            __ret = destBuf.writeUInt32((UInt32)iCurUsedSize2, oBeforeLen4);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}

            // Any earlier failure returns at once, leaving the fields written before it already in
            // destBuf.
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking fails, reporting how far the read got.
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }

        /// <summary>
        /// Reads the layout pack writes: bID, then for each string a 4-byte byte count followed by
        /// that many bytes, including the terminator. Fields are read straight into this object, so
        /// on failure the fields before the failing one already hold new values.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
            }
            __ret = srcBuf.readUInt8(ref this.bID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            UInt32 cSize0 = 0;
            __ret = srcBuf.readUInt32(ref cSize0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // The checks run in this order: the count must fit in what is left of the buffer, must
            // not exceed the array length, and must be at least 1 so there is room for a
            // terminator.
            if ((Int32)cSize0 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_LESS_THAN_CUR_INFO;
            }
            if ((Int32)cSize0 > szName.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }
            if (1U > cSize0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN;
            }
            // cSize0 has already been bounded by the array length, so all of the bytes read fit in
            // szName.
            __ret = srcBuf.readCString(ref szName,(int)cSize0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // The last byte read must be the terminator.
            if (0 != this.szName[cSize0-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_CSTR_EOF;
            }
            // Rejects a zero byte before the last position. For a count of 4 with bytes a,0,b,0,
            // cstrlen is 1, so 2 differs from 4 and the field fails even though it ends in zero; a
            // count of 4 holding "abc" and a zero passes.
            int cslen0 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szName) + 1;
            if (cSize0 != cslen0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_CSTR_EOF;
            }
            // szIcon and szDesc repeat the same checks against their own array lengths, 32 and
            // 128.
            UInt32 cSize1 = 0;
            __ret = srcBuf.readUInt32(ref cSize1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            if ((Int32)cSize1 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_LESS_THAN_CUR_INFO;
            }
            if ((Int32)cSize1 > szIcon.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }
            if (1U > cSize1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN;
            }
            __ret = srcBuf.readCString(ref szIcon,(int)cSize1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            if (0 != this.szIcon[cSize1-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_CSTR_EOF;
            }
            int cslen1 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1;
            if (cSize1 != cslen1)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_CSTR_EOF;
            }
            UInt32 cSize2 = 0;
            __ret = srcBuf.readUInt32(ref cSize2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            if ((Int32)cSize2 > srcBuf.getLeftSize())
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_BUFF_LESS_THAN_CUR_INFO;
            }
            if ((Int32)cSize2 > szDesc.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARRAY_OVERFLOW;
            }
            if (1U > cSize2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_LESS_THAN_MIN;
            }
            __ret = srcBuf.readCString(ref szDesc,(int)cSize2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            if (0 != this.szDesc[cSize2-1])
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_CSTR_EOF;
            }
            int cslen2 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szDesc) + 1;
            if (cSize2 != cslen2)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NO_CSTR_EOF;
            }

            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            // Reads through the load overload below, which expects the fixed-width layout rather
            // than the length-prefixed one.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.load(ref srcBuf, cutVer);
            // As with unpack, usedSize is reported whether or not loading succeeded.
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }

        /// <summary>
        /// Reads a fixed layout with no length prefixes: one byte for bID, then exactly 32, 32 and
        /// 128 bytes into the three arrays, 193 bytes in all. Unlike unpack, it does not check
        /// counts or terminators.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
            UInt32 cutVer)
        {
            // disableEndian is called on the read buffer before any field is read, so every read
            // below uses the buffer in that mode.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // The version is adjusted and checked the same way as in pack before any bytes are
            // read.
            if (cutVer == 0U || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SET_VERSION_FAILED;
            }
            __ret = srcBuf.readUInt8(ref this.bID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            // Each count equals the array's allocated length, so the arrays are filled completely;
            // any bytes after a terminator are kept as read.
            int count0 = 32;
            __ret = srcBuf.readCString(ref szName,count0);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int count1 = 32;
            __ret = srcBuf.readCString(ref szIcon,count1);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}
            int count2 = 128;
            __ret = srcBuf.readCString(ref szDesc,count2);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {return  __ret;}

            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            Char separator)
        {
            // A fresh TdrVisualBuf is used on each call, so buffer receives only this object's
            // text.
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.visualize(ref visualBuf, indent, separator);
            // buffer is assigned even when an error stopped the output partway, so it can hold
            // partial text.
            buffer = visualBuf.getVisualBuf();
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
            int indent,
            Char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // bID is shown as two hex digits, for example 5 as 0x05. The three strings follow in
            // field order, each labelled with its field name, and the first error ends the output.
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,
                                                             indent,
                                                             separator,
                                                             "[bID]",
                                                             "0x{0:x2}", this.bID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent,
                                                           separator, "[szName]",
                                                           szName);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent,
                                                           separator, "[szIcon]",
                                                           szIcon);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            __ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent,
                                                           separator, "[szDesc]",
                                                           szDesc);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return  __ret;
            }
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,
                                                                 Int32 size,
                                                                 ref UInt32 sizeInfo)
        {
            // Checks the buffer like the other wrappers, then always gets the not-supported result
            // from the overload below unless this check fails first.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_USER_BUFF_NOT_ENOUGH;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,
                                                                                  size);
            tsf4g_tdr_csharp.TdrError.ErrorType __ret = this.getSizeInfo(srcBuf,
                                                                       ref sizeInfo);
            return __ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                                                                 ref UInt32 sizeInfo)
        {
            // Returns TDR_ERROR_NOT_SUPPORT_SIZEINFO for every input, without reading srcBuf or
            // changing sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_SIZEINFO;
        }
    }//!PvP连胜排名奖励配置表
}
