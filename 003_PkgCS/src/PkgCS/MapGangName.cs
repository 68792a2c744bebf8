/*
 * Serializes one fixed 32-byte, zero-terminated name buffer in three forms. pack writes a 4-byte
 * length prefix, then the string bytes and one zero byte. unpack reads that same layout back into
 * szGangName, checking the prefix against the remaining input, the array size and the terminator.
 * load instead reads a flat 32-byte block with no prefix. The byte[] overloads wrap the array in a
 * TDR buffer and delegate to the buffer overloads, and visualize renders the field as text.
 */
using System;
using tsf4g_tdr_csharp;

namespace PkgCS
{
    public class MapGangName : tsf4g_csharp_interface
    {
        //! 生成数据时保证最后一个字符为\0
        public byte[] szGangName;

        public MapGangName()
        {
            // pack, unpack and load all depend on this 32-byte length. pack accepts at most 31
            // characters, unpack rejects a prefix above the array length, and load reads 32 bytes.
            szGangName = new byte[32];
        }

        /// <summary>
        /// Returns success without touching szGangName, so any bytes already in the array stay as
        /// they were.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any byte is
            // written.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);

            // buffer and usedSize are updated only on success; on failure usedSize keeps the
            // caller's value.
            if ((TdrError.ErrorType.TDR_NO_ERROR == iRet))
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return iRet;

        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With BASEVERSION and CURRVERSION both 1, a cutVer of 0, 1 or anything above 1 ends
            // up as 1, so the base-version check below passes for every input. cutVer is not used
            // further in this method.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 记录基本类型数值传输大小
            int temp1 = destBuf.getUsedSize();
            // temp1 records where the 4-byte length prefix starts. reserve skips those bytes so
            // the string can be written first and the prefix filled in once its size is known.
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int temp2 = destBuf.getUsedSize();

            // 计算不大于szGangName最大长度
            int actualSzGangName = TdrTypeUtil.cstrlen(this.szGangName);

            // cstrlen counts the bytes before the first zero. A result of 32 means the array holds
            // no zero, which leaves no room for the terminator, so the longest accepted name is 31
            // bytes.
            if (!(actualSzGangName < 32))
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            iRet = destBuf.writeCString(this.szGangName, actualSzGangName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written separately because writeCString is given only
            // actualSzGangName bytes.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 实际传输基本类型数值传输大小
            int temp3 = destBuf.getUsedSize() - temp2; UInt32 realSize1 = (UInt32)temp3;
            // Backfills the prefix at temp1 with the number of bytes written after it, terminator
            // included. For "abc" that is 3 + 1 = 4, so the record is 4 prefix bytes plus 4 string
            // bytes, 8 in total.
            iRet = destBuf.writeUInt32(realSize1, temp1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpack fails, so it then reports how far reading got.
            usedSize = srcBuf.getUsedSize();

            return iRet;

        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // 读取基本类型数值传输大小
            UInt32 realSize1 = 0;
            iRet = srcBuf.readUInt32(ref realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // 检查是否超出可用的网络数据大小
            if ((int)realSize1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_LACK_BUF;
            }
            // The prefix must fit both in the unread input and in the 32-byte array, and must be
            // at least 1 so there is room for the terminator.
            int iTotalSize_szGangName = szGangName.GetLength(0);
            if ((int)realSize1 > iTotalSize_szGangName)
            {
                return TdrError.ErrorType.TDR_ERR_SIZEINFO_ERROR;
            }

            if (1 > realSize1)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_SIZEINFO;
            }

            iRet = srcBuf.readCString(ref this.szGangName, (int)realSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Two checks make the prefix agree with the content: the last byte read must be zero,
            // and the first zero must be that last byte. With prefix 4, "abc\0" passes (cstrlen 3
            // + 1 = 4), while "a\0c\0" fails because cstrlen gives 1 and 1 + 1 is 2.
            if (0 != szGangName[(realSize1 - 1)])
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }
            int check_sizeinfo_szGangName = TdrTypeUtil.cstrlen(this.szGangName) + 1;
            if (realSize1 != check_sizeinfo_szGangName)
            {
                return TdrError.ErrorType.TDR_ERR_VARIABLE_STRING_WITH_NO_ENDING;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_BASE_VERSION;
            }

            // load uses the fixed-width layout. It reads exactly 32 bytes into szGangName, with no
            // length prefix and none of unpack's terminator checks.
            int iTotalSzGangName = (int)32;
            iRet = srcBuf.readCString(ref this.szGangName, iTotalSzGangName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualbuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualbuf, indent, separator);
            buffer = visualbuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGangName]", this.szGangName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_NOT_VARIABLE_STRUCT without reading srcBuf, so neither overload yields a
        /// size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_NOT_VARIABLE_STRUCT;
        }

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    }


}
