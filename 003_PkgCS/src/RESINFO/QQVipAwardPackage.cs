/*
 * Holds a record of a VIP type, a package type and three unsigned 32-bit counts, and moves it
 * between these fields and a TDR byte stream. pack, unpack and load each accept a raw array, check
 * it, wrap it in a TdrWriteBuf or TdrReadBuf, and hand it to the overload of the same name. That
 * overload normalises cutVer and then processes bVipType, bPackageType, dwDiamondNum, dwConsumeId
 * and dwConsumeNum in that order. load reads the same layout as unpack after calling disableEndian
 * on the reader. visualize prints the fields as text, and getSizeInfo reports that this type has
 * no size information.
 */
namespace RESINFO
{
    // QQ相关信息
    public class QQVipAwardPackage: tsf4g_csharp_interface 
    {
        /// <summary>
        /// Lowest accepted version; a normalised cutVer under it fails with
        /// TDR_ERROR_UNKOWN_CUTVER_VALUE before anything is read or written.
        /// </summary>
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// Substituted for cutVer 0 and for any cutVer above it.
        /// </summary>
        public static readonly uint CURRVERSION=1;
        public byte bVipType;
        public byte bPackageType;
        public uint dwDiamondNum;
        public uint dwConsumeId;
        public uint dwConsumeNum;

        /// <summary>
        /// The constructor sets nothing, so every field starts at zero until unpack or load fills
        /// it.
        /// </summary>
        public QQVipAwardPackage()
        {
        }

        /// <summary>
        /// Reports TDR_NO_ERROR and leaves all fields as they are.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Fails for a null or zero-length array, or when size exceeds its length, for example
            // size 20 on a 16-byte array; a size at or below the length passes.
            if (null == buffer || 0 ==  buffer.GetLength(0) || size > buffer.GetLength(0))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destbuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destbuf, cutVer);

            // buffer and usedSize change only when the whole record was packed; any error leaves
            // both as passed in.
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
                // Normalises the version: with both constants at 1, cutVer 0 or 9 turns into 1,
                // and cutVer 1 is kept.
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_UNKOWN_CUTVER_VALUE;
            }

            // The two byte fields go first, then the three 32-bit ones, and the reading overloads
            // follow the same order. The first failing write ends the method with its error.
            ret = destBuf.writeUInt8(this.bVipType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(this.bPackageType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(this.dwDiamondNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(this.dwConsumeId);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt32(this.dwConsumeNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Reached only when all five writes succeeded, so ret is TDR_NO_ERROR here.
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

            // usedSize is assigned whether or not the inner unpack succeeded.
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
            // A failed read returns at once, leaving the fields before it updated and the ones
            // after it with their old values.
            ret = srcBuf.readUInt8(ref this.bVipType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bPackageType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.dwDiamondNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.dwConsumeId);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.dwConsumeNum);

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
            // Calling this on the reader before any read is the only step load adds over unpack.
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
        
            ret = srcBuf.readUInt8(ref this.bPackageType);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt32(ref this.dwDiamondNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt32(ref this.dwConsumeId);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt32(ref this.dwConsumeNum);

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

            // The text is assigned even if ret carries an error.
            buffer = visualBuf.getVisualBuf();
            return ret;        
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // The two byte fields print as two-digit hex, so bVipType 10 shows as 0x0a, while the
            // three uint fields below print in decimal.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bVipType]", "0x{0:x2}", this.bVipType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPackageType]", "0x{0:x2}", this.bPackageType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDiamondNum]", "{0:d}", this.dwDiamondNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConsumeId]", "{0:d}", this.dwConsumeId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwConsumeNum]", "{0:d}", this.dwConsumeNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            // Reached only after all five fields printed without error.
            return ret;
        }

        //!< 获取变长信息变量实际所占内存大小
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array is validated here; the outcome comes from the overload below.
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
            // This is the only result, so neither getSizeInfo overload ever writes sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_WITHIN_NOSIZEINFO_CLASS_ERR;      
        }
    }
}
