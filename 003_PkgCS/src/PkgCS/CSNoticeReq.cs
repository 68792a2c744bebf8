/*
 * Carries a request made of an int type and a one-byte language, and turns it into bytes, reads it
 * back from bytes, or prints it as text. The byte-array overloads check the array, wrap it in a
 * TDR buffer and call the buffer-based overloads. Those normalize cutVer and then handle iType
 * followed by bLanguage, the same field order in pack, unpack and load. The constructor leaves
 * both fields at zero, so construct must be called to get the defaults.
 */
namespace PkgCS
{
    public class CSNoticeReq : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1, so after normalization every cutVer passed in ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;

           public int iType;
           /// <summary>
           /// Written and read as one unsigned byte, so it holds 0 to 255.
           /// </summary>
           public byte bLanguage;    

        /// <summary>
        /// Leaves iType and bLanguage at 0; only construct sets bLanguage to 1.
        /// </summary>
        public CSNoticeReq()
        {
        }


        /// <summary>
        /// Sets the defaults of iType 0 and bLanguage 1 and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
        tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

               iType = 0;
               bLanguage = 1;
            return ret;

        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
        )
        {
            // A null or empty array fails, and so does a size larger than the array: a 16-byte
            // array passes with size 8 and fails with size 20.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType errno = pack(ref destBuf, cutVer);

            // On an error the caller's buffer and usedSize are not reassigned.
            if (errno == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return errno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
                    ref tsf4g_tdr_csharp.TdrWriteBuf destBuf,
                    uint cutVer
            )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means the newest version, and anything above CURRVERSION is lowered to
            // it, so 0 and 9 both become 1.
            if (cutVer==0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;
 
            // iType goes first and bLanguage second; unpack and load read them in the same order,
            // so changing one order without the others misaligns every later byte.
            ret = destBuf.writeInt32(iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // If this write fails, iType is already in destBuf when the error is returned.
            ret = destBuf.writeUInt8(bLanguage);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;

        }
        
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
            )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

             tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

             tsf4g_tdr_csharp.TdrError.ErrorType errno = unpack(ref srcBuf, cutVer);
             // usedSize is set even when unpack fails, unlike pack, which leaves it alone on
             // error.
             usedSize = srcBuf.getUsedSize();
             return errno;
         }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    uint cutVer
            )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
           if (cutVer==0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;

            // If the following byte read fails, iType already holds the newly read value.
            ret = srcBuf.readInt32(ref  iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref  bLanguage);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;

        }
        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref byte[] buffer,
                    int size,
                    ref int usedSize,
                    uint cutVer
        )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType errno = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return errno;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(
                    ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,
                    uint cutVer
        )
        {
            // load calls disableEndian on the read buffer before reading; unpack does not.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

             if (cutVer==0 || CURRVERSION < cutVer)
                cutVer = CURRVERSION;

            if (cutVer < BASEVERSION)
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_LESS_THAN_MIN;

            // Same field order as unpack; load differs only in the disableEndian call above.
            ret = srcBuf.readInt32(ref  iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref  bLanguage);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;

        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                ref string buffer,
                int indent,
                char separator
        )
        {
            // The text is built in a new TdrVisualBuf and copied to buffer whether or not an error
            // occurred.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
                ref tsf4g_tdr_csharp.TdrVisualBuf destBuf,
                int indent,
                char separator
        )
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The "{0:d}" format prints iType in decimal, so -3 prints as -3.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                                                                                            "[iType]", 
                                                                                                            "{0:d}", 
                                                                                                            iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The "0x{0:x2}" format prints two lowercase hex digits, so bLanguage 1 prints as 0x01
            // and 255 as 0xff.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                                                                                            "[bLanguage]", 
                                                                                                            "0x{0:x2}", 
                                                                                                            bLanguage);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;

        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Passing these checks leads to the overload below, which only returns
            // TDR_ERR_NEED_MANUAL_CODE_FOR_CUSTOM; sizeInfo is never assigned on either path.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_PARAMETER;

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            ret = getSizeInfo(srcBuf,ref sizeInfo);
            return ret;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_NEED_MANUAL_CODE_FOR_CUSTOM;

        }


    } // @end class/struct CSNoticeReq

} // @end namespace PkgCS
