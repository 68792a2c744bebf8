/*
 * Holds a VIP type byte and a gold coin count, and converts them to and from a TDR byte stream.
 * The raw-array pack, unpack and load methods check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to overloads that normalise cutVer and then handle bVipType before
 * dwGoldCoinNum. load matches unpack except that it first calls disableEndian on the reader.
 * visualize prints both fields, and getSizeInfo reports that the type has no size information.
 */
namespace RESINFO
{
    // QQ相关信息
    public class QQVipLoginAward: tsf4g_csharp_interface 
    {
        /// <summary>
        /// A normalised cutVer under this value fails with TDR_ERROR_UNKOWN_CUTVER_VALUE before
        /// either field is handled.
        /// </summary>
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// Used in place of cutVer 0 and of any cutVer above it.
        /// </summary>
        public static readonly uint CURRVERSION=1;
        public byte bVipType;
        public uint dwGoldCoinNum;

        /// <summary>
        /// No field is set, so both start at zero until unpack or load fills them.
        /// </summary>
        public QQVipLoginAward()
        {
        }

        /// <summary>
        /// Returns TDR_NO_ERROR and changes nothing.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size beyond its length, for example size 8 on a
            // 4-byte array.
            if (null == buffer || 0 ==  buffer.GetLength(0) || size > buffer.GetLength(0))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destbuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destbuf, cutVer);

            // buffer and usedSize are updated only after both fields were packed without error.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==ret)
            {
                buffer = destbuf.getBeginPtr();
                usedSize = destbuf.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //!< 计算实际网络通讯协议
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                // With both version constants at 1, cutVer 0 or 3 becomes 1, and 1 stays 1.
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_UNKOWN_CUTVER_VALUE;
            }

            // The byte goes before the uint, and unpack and load read them back in this same
            // order; a failed write returns at once.
            ret = destBuf.writeUInt8(this.bVipType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(this.dwGoldCoinNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 ==  buffer.GetLength(0) || size > buffer.GetLength(0))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

            // usedSize is assigned even when the inner unpack returned an error.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //!< 计算实际网络通讯协议
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_UNKOWN_CUTVER_VALUE;
            }
            // If this read succeeds but the next fails, bVipType holds the new value while
            // dwGoldCoinNum keeps its old one.
            ret = srcBuf.readUInt8(ref this.bVipType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.dwGoldCoinNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 ==  buffer.GetLength(0) || size > buffer.GetLength(0))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf,  uint cutVer)
        {
            // This call on the reader is the only step load adds over unpack.
            srcBuf.disableEndian();  
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            //!< 计算实际网络通讯协议
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_UNKOWN_CUTVER_VALUE;
            }

            ret = srcBuf.readUInt8(ref this.bVipType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt32(ref this.dwGoldCoinNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();   
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);  

            // The text is assigned even when ret reports an error.
            buffer = visualBuf.getVisualBuf();
            return ret;        
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // bVipType prints as two-digit hex, so 255 shows as 0xff, while dwGoldCoinNum below
            // prints in decimal.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipType]", "0x{0:x2}", this.bVipType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGoldCoinNum]", "{0:d}", this.dwGoldCoinNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            return ret;
        }

        //!< 获取变长信息变量实际所占内存大小
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 ==  buffer.GetLength(0) || size > buffer.GetLength(0))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always this error, so getSizeInfo never writes sizeInfo for this type.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_WITHIN_NOSIZEINFO_CLASS_ERR;      
        }
    }
}
