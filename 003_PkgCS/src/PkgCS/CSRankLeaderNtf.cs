/*
 * Carries a list of up to ten leader detail records, a 16-bit count of how many are in use, and a
 * trailing end byte. It converts these to and from a byte buffer and to readable text. The
 * byte-array entry points check the buffer, wrap it, and pass it to buffer-level overloads that
 * process wLevelCount, then the records, then bEnd. pack and unpack move only the first
 * wLevelCount records, so the position of bEnd in the stream depends on the count, while load
 * always reads all ten. Every path clamps the requested version to CURRVERSION before touching any
 * field.
 */
using System;
namespace PkgCS
{
    public class CSRankLeaderNtf : tsf4g_csharp_interface
    {
        //定义与元数据描述一致的struct成员
        public UInt16 wLevelCount;
        /// <summary>
        /// Always has ten slots. wLevelCount says how many leading slots are in use, and the rest
        /// may keep contents from an earlier decode.
        /// </summary>
        public CSRankLeaderDetail[] astLevelDetail=new CSRankLeaderDetail[10];//展示的人列表
        /// <summary>
        /// Comes after the used records in every path, so it is the last field in the stream.
        /// </summary>
        public Byte bEnd;

        public CSRankLeaderNtf()
        {
            // Fills all ten slots so the loops below can call into any index under 10 without
            // meeting a null element.
            for (int i = 0; i < 10;i++ )
                astLevelDetail[i] = new CSRankLeaderDetail();
        }

        //构造函数
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Does no work and reports success; the fields are left unchanged.
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return terr;
        }

        /// <summary>
        /// Both bounds are 1, so after the clamp every pack, unpack and load call runs at version
        /// 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.pack(ref destBuf, cutVer);
            
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {            
                // The caller sees the new buffer and usedSize only on success; after an error
                // usedSize keeps its previous value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terr;
        }

        //打包函数
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

  
            // A request of 0, or any version above 1 such as 3, is treated as version 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }
                
            
            // The count is written first, as an unsigned 16-bit value, so a reader learns how many
            // records follow before it meets them.
            terr = destBuf.writeUInt16 (this.wLevelCount);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // The count is already in destBuf when this check fails; for example, a wLevelCount of
            // 11 returns an error after a partial record has been written.
            if(10 < this.wLevelCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_COUNT_ABOVE_HIGH_LIMIT;
            }            
	    	 
            // Only the used slots are packed; with wLevelCount 0 the count is followed straight by
            // bEnd.
            for (Int32 i0=0; i0<this.wLevelCount; ++i0)
            {
                terr = this.astLevelDetail[i0].pack(ref destBuf, cutVer);
                if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }

            // Because bEnd follows a variable number of records, a reader can find it only after
            // reading the count and every record before it.
            terr = destBuf.writeUInt8(this.bEnd);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }
	    

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Uses the same buffer checks as pack.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported even when unpacking fails partway.
            usedSize = srcBuf.getUsedSize();
            
            return terr;
        }
        
        //解包函数
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

  
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }
                
            
            // Fields are read into this object in place, so a failure leaves the earlier fields
            // already overwritten.
            terr = srcBuf.readUInt16 (ref this.wLevelCount);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // When this error is returned, wLevelCount still holds the value read from the buffer,
            // which is above 10.
            if(10 < this.wLevelCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_COUNT_ABOVE_HIGH_LIMIT;
            }            
	    
	 
            // Slots at or past wLevelCount are not read and keep their old contents.
            for (Int32 i0=0; i0<this.wLevelCount; ++i0)
            {
                terr = this.astLevelDetail[i0].unpack(ref srcBuf, cutVer);
                if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }

            // This byte's offset depends on the count just read; a count that does not match the
            // records that were packed makes this read the wrong byte.
            terr = srcBuf.readUInt8 (ref this.bEnd);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return terr;
        }

        //从网络序解包
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Switches off endian handling on srcBuf before reading, and each nested record is
            // read through its own load.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }


            // No upper limit is checked on this path; the count is kept as read.
            terr = srcBuf.readUInt16(ref this.wLevelCount);
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // All ten slots are read whatever wLevelCount holds, so load expects the count, ten
            // full records, then bEnd.
            for (Int32 i0 = 0; i0 < 10; ++i0)
            {
                terr = this.astLevelDetail[i0].load(ref srcBuf, cutVer);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }

            // Here bEnd always follows the tenth record, unlike unpack, where it follows the last
            // used record.
            terr = srcBuf.readUInt8(ref this.bEnd);
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }



            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.visualize(ref visualBuf, indent, separator);

            // The text is handed back even when the inner call fails, so it may be incomplete.
            buffer = visualBuf.getVisualBuf();

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                // The count is printed in decimal; for example, a wLevelCount of 7 prints as 7.
                terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevelCount]", "{0:d}", this.wLevelCount);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                // The limit is tested after the count line is printed, so an out-of-range count
                // appears in the text before the error.
                if(10 < this.wLevelCount)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_COUNT_ABOVE_HIGH_LIMIT;
                }
                for (Int32 i0=0; i0<this.wLevelCount; ++i0)
                {
                
                // Null slots are skipped silently, leaving gaps in the printed indexes.
                if (null == this.astLevelDetail[i0])
                    {
                        continue;
                    }

                    terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLevelDetail]", i0, true);
                    if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return terr;
                        }                  
                    // Nested records go one level deeper unless indent is negative, in which case
                    // it is passed down unchanged.
                    if (0 > indent)
                    {
                        terr = this.astLevelDetail[i0].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        terr = this.astLevelDetail[i0].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return terr;
                        }
                }

                // bEnd is printed as two hex digits; for example, 1 prints as 0x01.
                terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEnd]", "0x{0:x2}", this.bEnd);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            // Makes only the length checks, then passes the request on.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return terr;
        }
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Always returns the not-supported code and leaves sizeInfo unchanged.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_TO_GETSIZEINFO_FOR_VARIABLE_DATA;
        }
        
           
    }//CSRankLeaderNtf
}
