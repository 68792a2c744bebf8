/*
 * Holds one detail record for the player and up to three more for others, with a byte count of how
 * many of those three are in use. It converts this to and from a byte buffer and to readable text.
 * Each byte-array entry point checks the buffer, wraps it in a TDR read or write buffer, and
 * passes it to the matching buffer-level overload. Those overloads walk the fields in the fixed
 * order stSelf, bCount, array. pack and unpack carry only the first bCount records, while load
 * always reads all three slots, and every path clamps the requested version first.
 */
using System;
namespace PkgCS
{
    public class CSNtfRankExceed : tsf4g_csharp_interface
    {
        //定义与元数据描述一致的struct成员
        public detailinfo stSelf = new detailinfo();//自身信息
        public Byte bCount;//被超越的人数
        /// <summary>
        /// Always has three slots. bCount, not the array length, says how many leading slots hold
        /// data, so slots at or past bCount can keep contents from an earlier unpack or load.
        /// </summary>
        public detailinfo[] astExceedFriend=new detailinfo[3];

        public CSNtfRankExceed()
        {
            // Fills every slot up front, so the pack, unpack, load and visualize loops can call
            // into any index below 3 without meeting a null element.
            for (int i = 0; i < 3;i++ )
                astExceedFriend[i] = new detailinfo();
        }
        //构造函数
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            // Does no work and reports success, so the fields keep whatever the constructor or an
            // earlier decode left in them.
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return terr;
        }

        /// <summary>
        /// Both bounds are 1, so after the clamp in pack, unpack and load every call runs at
        /// version 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, and a size larger than the array; in that case
            // nothing is written and usedSize is left as the caller passed it.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_CSHAEP_ERR_BUFF_INVALID;
            }
            
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.pack(ref destBuf, cutVer);
            
            if (terr == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {            
                // buffer is reassigned and usedSize set only on success, so after a failure
                // usedSize keeps its old value even if some bytes were already written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return terr;
        }

        //打包函数
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

  
            // A version of 0 means the newest, and anything above CURRVERSION is cut down to it;
            // for example, cutVer 0 and cutVer 7 both become 1 here.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_VERSION_VIOLATE_FOR_VARIABLE_ARRAY;
            }
                
            
            // Fields are written in the same order that unpack reads them back, so moving these
            // blocks changes the wire layout for both sides.
            terr = this.stSelf.pack(ref destBuf, cutVer);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            terr = destBuf.writeUInt8(this.bCount);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // The count byte is already in destBuf when this limit fires, so a bCount of 4 returns
            // an error after a partial record has been written.
            if(3 < this.bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_COUNT_ABOVE_HIGH_LIMIT;
            }            
	    	 
            // Only the used slots are written, so the packed size varies: with bCount 2 the output
            // is stSelf, the count byte, then exactly two friend records.
            for (Int32 i0=0; i0<this.bCount; ++i0)
            {
                terr = this.astExceedFriend[i0].pack(ref destBuf, cutVer);
                if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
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
            // usedSize is set even when the inner unpack fails, reporting how far the read got
            // before the error.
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
                
            
            // Each field is overwritten in place as it is read, so a failure partway leaves the
            // earlier fields updated and the later ones as they were before the call.
            terr = this.stSelf.unpack(ref srcBuf, cutVer);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            terr = srcBuf.readUInt8 (ref this.bCount);
            if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // When this error is returned, bCount still holds the out-of-range value read from the
            // buffer, so callers should not use it after a failure.
            if(3 < this.bCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_COUNT_ABOVE_HIGH_LIMIT;
            }            
	    
	 
            // Slots from bCount up to index 2 are not read and keep what they held before.
            for (Int32 i0=0; i0<this.bCount; ++i0)
            {
                terr = this.astExceedFriend[i0].unpack(ref srcBuf, cutVer);
                if(terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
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
            // Endian handling on srcBuf is switched off before any field is read. The nested
            // record is then read through its own load rather than unpack.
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


            terr = this.stSelf.load(ref srcBuf, cutVer);
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }

            // Unlike unpack, this path sets no upper limit on bCount; the value is stored exactly
            // as read.
            terr = srcBuf.readUInt8(ref this.bCount);
            if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return terr;
            }


            // All three slots are read whatever bCount says, so load expects a fixed layout:
            // stSelf, one count byte, then three full records, even when bCount is 0.
            for (Int32 i0 = 0; i0 < 3; ++i0)
            {
                terr = this.astExceedFriend[i0].load(ref srcBuf, cutVer);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }
            }



            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf visualBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            // buffer receives the collected text even when the inner call stops early with an
            // error, so it may hold a partial dump.
            tsf4g_tdr_csharp.TdrError.ErrorType terr = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
        {
                tsf4g_tdr_csharp.TdrError.ErrorType terr = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

                terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSelf]", true);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }                  
                // A header line is printed at the current indent and the nested record one level
                // deeper. A negative indent is passed down unchanged instead of being increased.
                if (0 > indent)
                {
                    terr = this.stSelf.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    terr = this.stSelf.visualize(ref destBuf, indent + 1, separator);
                }
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                // The count is printed as two hex digits; for example, bCount 3 prints as 0x03.
                terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCount]", "0x{0:x2}", this.bCount);
                if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return terr;
                }

                // The limit is checked only after the count line is printed, so an out-of-range
                // count still appears in the text before the error.
                if(3 < this.bCount)
                {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_ARR_COUNT_ABOVE_HIGH_LIMIT;
                }
                for (Int32 i0=0; i0<this.bCount; ++i0)
                {
                
                // A null slot is skipped without printing anything, so the printed indexes can
                // have gaps.
                if (null == this.astExceedFriend[i0])
                    {
                        continue;
                    }

                    terr = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astExceedFriend]", i0, true);
                    if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return terr;
                        }                  
                    if (0 > indent)
                    {
                        terr = this.astExceedFriend[i0].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        terr = this.astExceedFriend[i0].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (terr != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                        {
                            return terr;
                        }
                }


            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            // Makes only the length checks here, then passes the request to the overload below.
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
            // Always reports that size info is not supported for this type, without reading srcBuf
            // or setting sizeInfo.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERROR_NOT_SUPPORT_TO_GETSIZEINFO_FOR_VARIABLE_DATA;
        }
        
           
    }//CSNtfRankExceed
}
