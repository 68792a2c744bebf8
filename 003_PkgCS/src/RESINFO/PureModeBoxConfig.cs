/*
 * Holds one box reward record with six award items and converts it between its fields and a TDR
 * byte stream. Each raw-array entry point (pack, unpack, load) checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and delegates to the overload of the same name. That overload
 * normalises cutVer, then handles nAreaID, wBoxID, wStarNum and bAwardNum, followed by every
 * astAward slot, in that fixed order. unpack and load read the same layout, with load first
 * calling disableEndian on the reader. visualize renders the same fields as text, and getSizeInfo
 * reports that this type carries no size information.
 */
using System;

namespace RESINFO
{
    // 单机玩法宝箱奖励配置信息
    public class PureModeBoxConfig: tsf4g_csharp_interface 
    {
        /// <summary>
        /// Lowest cutVer accepted; a normalised version below it is rejected with
        /// TDR_ERROR_UNKOWN_CUTVER_VALUE before any field is touched.
        /// </summary>
        public static readonly uint BASEVERSION=1;
        /// <summary>
        /// Version used in place of cutVer 0 and in place of any cutVer above it.
        /// </summary>
        public static readonly uint CURRVERSION=1;
        public Int16 nAreaID;
        public UInt16 wBoxID;
        public UInt16 wStarNum;
        /// <summary>
        /// Carried as a plain value; pack, unpack, load and visualize all go through all six
        /// astAward slots whatever it holds.
        /// </summary>
        public byte bAwardNum;
        /// <summary>
        /// Sized to six entries by the constructor; pack, unpack and load index slots 0 to 5 and
        /// call into each, so the array must keep at least six non-null entries.
        /// </summary>
        public PkgCS.ItemBaseInfo[] astAward;

        public PureModeBoxConfig()
        {
            // Every slot is filled here so the serialisation loops can call into each entry
            // without a null check.
            astAward = new PkgCS.ItemBaseInfo[6];
            for( int i = 0; i < 6; i++ )
            {
                astAward[i] = new PkgCS.ItemBaseInfo();
            }
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array; for example a
            // 10-byte array with size 12 fails, while size 8 passes this check.
            if (null == buffer || 0 ==  buffer.GetLength(0) || size > buffer.GetLength(0))
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUF_LEN;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destbuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destbuf, cutVer);

            // Only a fully successful pack updates buffer and usedSize; on any error both keep the
            // values the caller passed in.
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
                // cutVer 0 or any value above CURRVERSION becomes CURRVERSION; with both constants
                // at 1, cutVer 0 and cutVer 7 each become 1, and 1 stays 1.
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
               return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_UNKOWN_CUTVER_VALUE;
            }

            // Fields go out in declaration order, and the first failing write ends the method with
            // its error, so nothing after it is written.
            ret = destBuf.writeInt16(this.nAreaID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(this.wBoxID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt16(this.wStarNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(this.bAwardNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // All six award slots are packed every time, independent of bAwardNum, and each
            // receives the already normalised cutVer.
            for( int i = 0; i < 6; i++ )
            {
                ret = this.astAward[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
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

            // usedSize is assigned even when ret reports an error from the inner unpack.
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
            // Reads in the same order pack writes. On an error, the fields read so far hold new
            // values and the rest keep their previous ones.
            ret = srcBuf.readInt16(ref this.nAreaID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref this.wBoxID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt16(ref this.wStarNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bAwardNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            for( int i = 0; i < 6; i++ )
            {
                // Each existing entry is filled in place, so the six objects made by the
                // constructor are reused rather than reallocated.
                ret = this.astAward[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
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
            // This call on the reader is the only step load adds over unpack; the nested astAward
            // entries are read through their own load as well.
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

            ret = srcBuf.readInt16(ref this.nAreaID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt16(ref this.wBoxID);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt16(ref this.wStarNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = srcBuf.readUInt8(ref this.bAwardNum);

            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            for( int i = 0; i < 6; i++ )
            {
                ret = this.astAward[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();   
            // buffer receives the text even when ret reports an error.
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);  

            buffer = visualBuf.getVisualBuf();
            return ret;        
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // The scalar fields print with the decimal format {0:d}; for example nAreaID -3
            // appears as -3.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nAreaID]", "{0:d}", this.nAreaID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBoxID]", "{0:d}", this.wBoxID);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wStarNum]", "{0:d}", this.wStarNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardNum]", "{0:d}", this.bAwardNum);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        
            for(int i = 0; i < 6; i++ )
            {
                // A slot that a caller set to null is skipped without printing its index label.
                if (null==this.astAward[i])
                {
                    continue;
                }

                     // The index label is printed first, then the entry's own fields beneath it.
                     ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAward]", (int)i, true);

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // A negative indent is passed through unchanged, while a non-negative one grows by
                // one for the nested entry, for example 2 becomes 3.
                if(0 > indent)
                {
                    ret = this.astAward[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astAward[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                } 
            }
            return ret;
        }

        //!< 获取变长信息变量实际所占内存大小
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the array length is checked here; whatever passes, the result comes from the
            // overload below.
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
            // Always returns this error, so getSizeInfo never yields a size for this type and
            // sizeInfo is left unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SIZEINFO_WITHIN_NOSIZEINFO_CLASS_ERR;      
        }
    }
}
